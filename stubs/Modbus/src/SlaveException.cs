// Stand-in for the NModbus4 library (not served here), written from the callers in Monitor and QualeRo.
using System;

namespace Modbus
{
    /// <summary>
    /// Thrown only when the slave answers with an exception reply (function code | 0x80).
    /// Timeouts and bad frames throw IOException or TimeoutException instead.
    /// </summary>
    public class SlaveException : Exception
    {
        public SlaveException(byte slaveAddress, byte functionCode, byte exceptionCode)
            : base(string.Format("Slave {0} answered function {1} with exception code {2}", slaveAddress, functionCode & 0x7F, exceptionCode))
        {
        }
    }
}
