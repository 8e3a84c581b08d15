/*
 * Describes one Modbus request as a function code, set only by the constructor, plus a start
 * address and a count.
 */
using System;


namespace Model
{
    public class ModbusMessage
    {
        public int functionCode { get; private set; }
        public UInt16 startAddress;
        public UInt16 count;

        public ModbusMessage(int functionCode)
        {
            this.functionCode = functionCode;
        }
    }
}
