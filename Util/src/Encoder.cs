/*
 * Hashes trimmed text to uppercase MD5 hex and computes a 16-bit CRC over bytes.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace Util
{
    public class Encoder
    {
        public static string MD5(string item)
        {
            byte[] inputBuff = Encoding.Default.GetBytes((item.Trim()));
            MD5 md5 = new MD5CryptoServiceProvider();
            byte[] outputBuff = md5.ComputeHash(inputBuff);
            // BitConverter，.net中将byte[]转换成16进制String的方法。
            return BitConverter.ToString(outputBuff).Replace("-", "");
        }
        public static byte[] CRC_16(byte[] tmp)
        {
            // Starts at 0xFFFF; each byte is XORed into the low end, then eight right shifts XOR
            // in 0xA001 whenever a 1 bit drops out.
            ushort result = 0xffff;
            for (int i = 0; i < tmp.Length; i++)
            {
                result ^= tmp[i];
                for (int j = 0; j < 8; j++)
                {
                    ushort otp = (ushort)(result & 0x0001);
                    result >>= 1;
                    if (otp == 1)
                    {
                        result ^= 0xA001;
                    }
                }
            }
            // Bytes come out in host order, low byte first on little-endian machines.
            return BitConverter.GetBytes((Int16)result);
        }
    }
}
