using System;
using System.Text;
using System.Text.RegularExpressions;

namespace DTU_win7_debugger
{
    /// <summary>
    /// String and byte conversions shared by the windows and the boot loader. Text goes through
    /// Encoding.Default; "spaced" hex is pairs split by single spaces ("01 0A FF"), unspaced hex
    /// is "010AFF". The one-argument forms are the unspaced ones.
    /// </summary>
    public class App_string
    {
        public bool DetectHex(string str, bool spaced)
        {
            if (str == null)
                return false;
            return Regex.IsMatch(str, spaced ? "^[0-9A-Fa-f]{2}( [0-9A-Fa-f]{2})*$" : "^([0-9A-Fa-f]{2})+$");
        }

        public bool DetectHex(string str)
        {
            return DetectHex(str, false);
        }

        public byte[] HexStringToBytes(string str, bool spaced)
        {
            if (spaced)
                str = str.Replace(" ", "");
            byte[] bytes = new byte[str.Length / 2];
            for (int i = 0; i < bytes.Length; i++)
            {
                bytes[i] = Convert.ToByte(str.Substring(i * 2, 2), 16);
            }
            return bytes;
        }

        public string BytesToHexString(byte[] bytes, int cnt, bool spaced)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < cnt; i++)
            {
                sb.Append(bytes[i].ToString("X2"));
                if (spaced)
                    sb.Append(' ');
            }
            return sb.ToString();
        }

        public string ASCIIStringToHexString(string str, bool spaced)
        {
            byte[] bytes = Encoding.Default.GetBytes(str);
            return BytesToHexString(bytes, bytes.Length, spaced).TrimEnd(' ');
        }

        public string ASCIIStringToHexString(string str)
        {
            return ASCIIStringToHexString(str, false);
        }

        /// <summary>
        /// Text that is not hex of the given form comes back unchanged.
        /// </summary>
        public string HexStringToASCIIString(string str, bool spaced)
        {
            if (!DetectHex(str, spaced))
                return str;
            return Encoding.Default.GetString(HexStringToBytes(str, spaced));
        }

        public string HexStringToASCIIString(string str)
        {
            return HexStringToASCIIString(str, false);
        }

        /// <summary>
        /// dst[0..len) gets src[srcOffset..srcOffset+len).
        /// </summary>
        public void bytesCopy(byte[] dst, byte[] src, int srcOffset, int len)
        {
            Array.Copy(src, srcOffset, dst, 0, len);
        }

        /// <summary>
        /// CRC-16/MODBUS over data[0..len): start 0xFFFF, reflected polynomial 0xA001.
        /// </summary>
        public ushort CRC16(byte[] data, ushort len)
        {
            ushort crc = 0xFFFF;
            for (int i = 0; i < len; i++)
            {
                crc ^= data[i];
                for (int j = 0; j < 8; j++)
                {
                    crc = (crc & 1) != 0 ? (ushort)((crc >> 1) ^ 0xA001) : (ushort)(crc >> 1);
                }
            }
            return crc;
        }
    }
}
