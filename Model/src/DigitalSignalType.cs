/*
 * Defines one on/off device signal: its Modbus function code, which can be set only in the
 * constructor, its address, the strings v0 and v1 for its two states, an initial value, and
 * reserve and alert flags.
 */
using System;


namespace Model
{
    public class DigitalSignalType
    {
        public int FunctionCode { get; private set; }
        public string name;
        public UInt16 address;
        public string v0;
        public string v1;
        public Int32 init;
        public bool isReserve = false;

        // Extend
        public bool isAlert = false;

        public DigitalSignalType(int functionCode)
        {
            FunctionCode = functionCode;
        }

        public override string ToString()
        {
            return name;
        }
    }
}
