// Frame helpers for the project's three protocols (0 text, 2 Modbus ASCII, 3 Modbus RTU).
// Shared by the STDComm stand-in and by the instrument stand-in (stubs/InstrumentStandIn).
using System.Collections.Generic;
using System.Text;

namespace ShinkoComm_V203
{
    internal static class Framing
    {
        public const byte STX = 0x02, ETX = 0x03, ACK = 0x06, NAK = 0x15;

        // One byte per char, as ISO-8859-1.
        public static readonly Encoding Latin1 = Encoding.GetEncoding(28591);

        // Parses hex text; an empty string gives the default.
        public static int Hex(string s, int empty)
        {
            return string.IsNullOrEmpty(s) ? empty : System.Convert.ToInt32(s, 16);
        }

        // Whether b can be the first byte of a request (reply == false) or of a reply.
        public static bool IsStart(int protocol, byte b, bool reply)
        {
            if (protocol == 0) return reply ? (b == ACK || b == NAK) : b == STX;
            if (protocol == 2) return b == (byte)':';
            return true;
        }

        // Length of the complete frame at the start of buf, or 0 while it is not complete.
        public static int FrameLength(int protocol, List<byte> buf, bool reply)
        {
            if (protocol == 0)
            {
                int i = buf.Count > 1 ? buf.IndexOf(ETX, 1) : -1;
                return (i > 0 && buf.Count >= i + 3) ? i + 3 : 0;
            }
            if (protocol == 2)
            {
                int i = buf.IndexOf((byte)'\n');
                return i > 0 ? i + 1 : 0;
            }
            // Protocol 3: requests are always 8 bytes; replies depend on the function code.
            int len = 8;
            if (reply)
            {
                if (buf.Count < 3) return 0;
                if ((buf[1] & 0x80) != 0) len = 5;
                else if (buf[1] == 0x03) len = 5 + buf[2];
            }
            return buf.Count >= len ? len : 0;
        }

        // Builds a frame. Protocol 0: msg is the lead byte and the text up to (not including) ETX.
        // Protocols 2 and 3: msg is the Modbus message (address, function, data) in bytes.
        public static byte[] Encode(int protocol, byte[] msg)
        {
            var f = new List<byte>();
            if (protocol == 0)
            {
                f.AddRange(msg);
                f.Add(ETX);
                f.AddRange(Latin1.GetBytes(Sum(f, 1, f.Count).ToString("X2")));
            }
            else if (protocol == 2)
            {
                var sb = new StringBuilder(":");
                foreach (byte b in msg) sb.Append(b.ToString("X2"));
                var m = new List<byte>(msg);
                sb.Append(((256 - Sum(m, 0, m.Count)) & 0xFF).ToString("X2")).Append("\r\n");
                f.AddRange(Latin1.GetBytes(sb.ToString()));
            }
            else
            {
                f.AddRange(msg);
                int crc = Crc16(f, f.Count);
                f.Add((byte)(crc & 0xFF));
                f.Add((byte)(crc >> 8));
            }
            return f.ToArray();
        }

        // Reverse of Encode: the message, or null when the checksum, LRC or CRC is wrong.
        public static byte[] Decode(int protocol, byte[] frame)
        {
            var f = new List<byte>(frame);
            int n = frame.Length;
            if (protocol == 0)
            {
                if (n < 4) return null;
                string cs = Latin1.GetString(frame, n - 2, 2);
                return cs == Sum(f, 1, n - 2).ToString("X2") ? f.GetRange(0, n - 3).ToArray() : null;
            }
            if (protocol == 2)
            {
                string hex = Latin1.GetString(frame, 1, n - 1).TrimEnd('\r', '\n');
                if (hex.Length < 4 || hex.Length % 2 != 0) return null;
                var m = new List<byte>();
                for (int i = 0; i < hex.Length; i += 2)
                {
                    int v;
                    if (!int.TryParse(hex.Substring(i, 2), System.Globalization.NumberStyles.HexNumber, null, out v)) return null;
                    m.Add((byte)v);
                }
                return Sum(m, 0, m.Count) == 0 ? m.GetRange(0, m.Count - 1).ToArray() : null;
            }
            if (n < 4 || Crc16(f, n - 2) != (frame[n - 2] | frame[n - 1] << 8)) return null;
            return f.GetRange(0, n - 2).ToArray();
        }

        // Byte sum of b[from..to-1], mod 256.
        static int Sum(List<byte> b, int from, int to)
        {
            int s = 0;
            for (int i = from; i < to; i++) s += b[i];
            return s & 0xFF;
        }

        // Modbus CRC-16 (poly 0xA001, init 0xFFFF) of the first n bytes.
        static int Crc16(List<byte> b, int n)
        {
            int crc = 0xFFFF;
            for (int i = 0; i < n; i++)
            {
                crc ^= b[i];
                for (int k = 0; k < 8; k++)
                    crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xA001 : crc >> 1;
            }
            return crc;
        }
    }
}
