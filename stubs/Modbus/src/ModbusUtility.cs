// Stand-in for the NModbus4 library (not served here), written from the callers in Monitor and QualeRo.
// Callers only import this namespace; it holds the CRC used by the RTU framing.
namespace Modbus.Utility
{
    internal static class ModbusUtility
    {
        /// <summary>
        /// CRC-16 of an RTU frame, low byte first as it goes on the wire.
        /// </summary>
        internal static byte[] CalculateCrc(byte[] data)
        {
            // Util.Encoder.CRC_16 returns the bytes in machine order, which is low byte first on
            // the little-endian machines this runs on.
            return Util.Encoder.CRC_16(data);
        }
    }
}
