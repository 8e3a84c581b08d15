/*
 * Turns a byte array, or its leading slice, into hex text: each byte becomes two lowercase digits
 * and a space, so {0x0A, 0xFF} gives "0a ff ".
 */
using System;
using System.Text;

namespace Util
{
    public class ByteUtil
    {
        //字节数组
        public static string ByteArrayToString(byte[] baa)
        {
            StringBuilder hex_string = new StringBuilder(baa.Length * 2);
            foreach (byte b in baa)
                hex_string.AppendFormat("{0:x2} ", b);
            return hex_string.ToString();
        }
        
         public static string ByteArrayToString(byte[] baa ,int length)
        {
            // Takes only the first length bytes; Array.Copy throws when length exceeds baa.Length.
            byte[] b = new byte[length];

            Array.Copy(baa, b, length);
           StringBuilder hex_string = new StringBuilder(b.Length * 2);
            foreach (byte ba in b)
                hex_string.AppendFormat("{0:x2} ", ba);
            return hex_string.ToString();
        }
    }
}
