/*
 * Turns Modbus register words into display text for one analog signal, choosing the method by the
 * parse type of its AnalogSignalType. decode picks a word order and signedness, then either looks
 * the raw number up in the enum table or scales and formats it, storing the text as pending. The
 * pending text becomes the public val only when flip runs, so a caller can decode several signals
 * and publish them together; reset puts val back to "0".
 */
using System;
using Model;
using Monitor.Base;

namespace Monitor
{
    public class AnalogSignal : Signal
    {
        public AnalogSignalType signal{get;private set;}
        public String val{get;private set;}
        /// <summary>
        /// Pending text written by the decode paths and copied into val by flip.
        /// </summary>
        private String val_tmp { get; set; }

        internal AnalogSignal(int functionCode, AnalogSignalType signal) : base(functionCode)
        {
            this.signal = signal;
            // val reads "0" until the first flip.
            reset();
        }

        /// <summary>
        /// Writes only the pending text; val changes only when flip runs. modbus_ex_float and modbus_ex_double leave
        /// the pending text as it was.
        /// </summary>
        internal void decode(UInt16[] data, int offset)
        {
            switch (signal.parse)
            {
                case SolarType.ParseType.modbus_uint16:
                    decodeUInt16(data, offset);
                    break;
                case SolarType.ParseType.modbus_int16:
                    decodeInt16(data, offset);
                    break;
                case SolarType.ParseType.modbus_uint32:
                    decodeUInt32(data, offset);
                    break;
                case SolarType.ParseType.modbus_int32:
                    decodeInt32(data, offset);
                    break;
                case SolarType.ParseType.modbus_uint32_swap:
                    decodeUInt32Swap(data,offset);
                    break;
                case SolarType.ParseType.modbus_ex_float:
                    break;
                case SolarType.ParseType.modbus_ex_double:
                    break;
            }
        }

        private void decodeUInt16(UInt16[] data, int offset)
        {
            // Only this unsigned 16-bit path consults the enum table; the other parse types always
            // format a number.
            int result = data[offset];
            if (signal.isEnum)
                translateEnum(result);
            else
            {
                // A FactorMult of 0 or 1 means no multiplication, just as a factor of 0 or 1 means
                // no division below.
                if (signal.FactorMult != 0 && signal.FactorMult != 1)
                    result = result * signal.FactorMult;
                // With digit 2 and factor 100, a raw 1234 gives "12.34"; when digit is 0 the
                // number is printed without dividing by factor.
                if (signal.digit > 0 && signal.factor != 0 && signal.factor != 1)
                    val_tmp = String.Format("{0:F" + signal.digit + "}", (double)result / signal.factor);
                else
                    val_tmp = result.ToString();
            }
        }

        private void decodeInt16(UInt16[] data, int offset)
        {
            // The cast reads the word as two's complement, so 0xFFFF becomes -1.
            int result = (Int16)data[offset];
            if (signal.FactorMult != 0 && signal.FactorMult != 1)
                result = result * signal.FactorMult;
            if (signal.digit > 0 && signal.factor != 0 && signal.factor != 1)
                val_tmp = String.Format("{0:F" + signal.digit + "}", (double)result / signal.factor);
            else
                val_tmp = result.ToString();
        }

        private void decodeUInt32(UInt16[] data, int offset)
        {
            // The word at offset is the high half, so words 0x0001 then 0x0002 give 65538.
            UInt32 result = ((UInt32)data[offset] << 16 | data[offset + 1]);
            if (signal.FactorMult != 0 && signal.FactorMult != 1)
                result = result * (UInt32)signal.FactorMult;
            if (signal.digit > 0 && signal.factor != 0 && signal.factor != 1)
                val_tmp = String.Format("{0:F" + signal.digit + "}", (double)result / signal.factor);
            else
                val_tmp = result.ToString();
        }

        private void decodeInt32(UInt16[] data, int offset)
        {
            // The int shift carries the high word's top bit into the sign, so words 0xFFFF then
            // 0xFFFF give -1.
            int result = data[offset] << 16 | data[offset + 1];
            if (signal.FactorMult != 0 && signal.FactorMult != 1)
                result = result * signal.FactorMult;
            if (signal.digit > 0 && signal.factor != 0 && signal.factor != 1)
                val_tmp = String.Format("{0:F" + signal.digit + "}", (double)result / signal.factor);
            else
                val_tmp = result.ToString();
        }

        private void decodeUInt32Swap(UInt16[] data, int offset)
        {
            // Word order is reversed from decodeUInt32: the word at offset+1 is the high half, so
            // 0x0001 then 0x0002 gives 131073.
            UInt32 result = ((UInt32)data[offset+1] << 16 | data[offset]);
            if (signal.FactorMult != 0 && signal.FactorMult != 1)
                result = result * (UInt32)signal.FactorMult;
            if (signal.digit > 0 && signal.factor != 0 && signal.factor != 1)
                val_tmp = String.Format("{0:F" + signal.digit + "}", (double)result / signal.factor);
            else
                val_tmp = result.ToString();
        }

        private void translateEnum(int value)
        {
            String r;
            // A value missing from enumList is logged and shown as a fixed error text instead of
            // the number.
            if (signal.enumList.TryGetValue(value,out r))
                val_tmp = r;
            else
            {
                log.Error(R.iString.decode_error);
                val_tmp = "解码错误";
            }
        }
        internal override void reset()
        {
           // Only val is reset; pending text from an earlier decode stays and is published by the
           // next flip.
           val= "0";
        }

        internal override void flip()
        {
           val=val_tmp;
        }
    }
}
