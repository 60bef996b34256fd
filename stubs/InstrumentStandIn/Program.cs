// Plain stand-in for the temperature/humidity instruments, so the program can run without them.
// It reads requests from standard input and writes replies to standard output, answering as one
// or more units on the same line in protocol 0, 2 or 3 (see ShinkoComm_V203/Framing.cs).
// Usage: InstrumentStandIn.exe --protocol 0|2|3 --unit N[:locked] [--unit M ...] [--state DIR]
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ShinkoComm_V203;

namespace InstrumentStandIn
{
    // One instrument: a register table of items 1..12, optionally kept in DIR/unit<N>.txt.
    class Unit
    {
        // Limits of the writable items 1..6 (index = item).
        static readonly int[] Min = { 0, 0, 0, 0, 0, 1, 0 };
        static readonly int[] Max = { 0, 2, 95, 2, 5, 2, 250 };

        public readonly int Address;
        readonly bool _locked;
        readonly int[] _values;
        readonly string _file;
        DateTime _stamp;

        public Unit(int address, bool locked, int protocol, string dir)
        {
            Address = address;
            _locked = locked;
            _values = new[] { 0, protocol == 0 ? 0 : protocol == 2 ? 1 : 2, address, 0, 3, 1, 10, 253, 655, 500, 0, 301, 420 };
            if (dir == null) return;
            Directory.CreateDirectory(dir);
            _file = Path.Combine(dir, "unit" + address + ".txt");
            if (File.Exists(_file)) Load();
            else Save();
        }

        // Reloads the state file when it was changed since it was last read or written.
        public void Refresh()
        {
            if (_file != null && File.Exists(_file) && File.GetLastWriteTimeUtc(_file) != _stamp) Load();
        }

        // Reads count registers from item on; returns an error number (0 = OK, 2 = unknown item,
        // 3 = out of range).
        public int Read(int item, int count, List<int> words)
        {
            if (count < 1) return 3;
            if (item < 1 || item + count - 1 > 12) return 2;
            for (int i = 0; i < count; i++) words.Add(_values[item + i] & 0xFFFF);
            return 0;
        }

        // Writes words to consecutive registers from item on; returns an error number (0 = OK,
        // 2 = unknown or read-only item, 3 = out of range, 5 = key lock).
        public int Write(int item, int[] words)
        {
            if (_locked) return 5;
            if (words.Length < 1) return 3;
            for (int i = 0; i < words.Length; i++)
            {
                int k = item + i;
                if (k < 1 || k > 6) return 2;
                short v = (short)words[i];
                if (v < Min[k] || v > Max[k]) return 3;
            }
            for (int i = 0; i < words.Length; i++) _values[item + i] = (short)words[i];
            if (_file != null) Save();
            return 0;
        }

        void Load()
        {
            foreach (string line in File.ReadAllLines(_file))
            {
                string[] kv = line.Split('=');
                int k, v;
                if (kv.Length == 2 && int.TryParse(kv[0].Trim(), out k) && int.TryParse(kv[1].Trim(), out v) && k >= 1 && k <= 12)
                    _values[k] = v;
            }
            _stamp = File.GetLastWriteTimeUtc(_file);
        }

        void Save()
        {
            File.WriteAllLines(_file, Enumerable.Range(1, 12).Select(k => k + "=" + _values[k]));
            _stamp = File.GetLastWriteTimeUtc(_file);
        }
    }

    static class Program
    {
        // Modbus exception codes for error numbers 1..5.
        static readonly byte[] ModbusCode = { 0, 0x01, 0x02, 0x03, 0x11, 0x12 };

        static int Main(string[] args)
        {
            int protocol = -1;
            string dir = null;
            var units = new List<Unit>();
            var unitArgs = new List<string>();
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                if (args[i] == "--protocol") protocol = int.Parse(args[i + 1]);
                else if (args[i] == "--unit") unitArgs.Add(args[i + 1]);
                else if (args[i] == "--state") dir = args[i + 1];
                else protocol = -1;
            }
            if ((protocol != 0 && protocol != 2 && protocol != 3) || unitArgs.Count == 0 || args.Length % 2 != 0)
            {
                Console.Error.WriteLine("usage: InstrumentStandIn.exe --protocol 0|2|3 --unit N[:locked] [--unit M ...] [--state DIR]");
                return 2;
            }
            foreach (string u in unitArgs)
            {
                string[] p = u.Split(':');
                units.Add(new Unit(int.Parse(p[0]), p.Length > 1 && p[1] == "locked", protocol, dir));
            }

            Stream input = Console.OpenStandardInput();
            Stream output = Console.OpenStandardOutput();
            var buf = new List<byte>();
            var chunk = new byte[512];
            int n;
            while ((n = input.Read(chunk, 0, chunk.Length)) > 0)
            {
                for (int i = 0; i < n; i++) buf.Add(chunk[i]);
                while (true)
                {
                    while (buf.Count > 0 && !Framing.IsStart(protocol, buf[0], false)) buf.RemoveAt(0);
                    int len = Framing.FrameLength(protocol, buf, false);
                    if (len == 0) break;
                    byte[] msg = Framing.Decode(protocol, buf.GetRange(0, len).ToArray());
                    // A bad frame loses only its first byte, so the next frame can still be found.
                    buf.RemoveRange(0, msg == null ? 1 : len);
                    byte[] reply = msg == null ? null : Answer(protocol, msg, units);
                    if (reply == null) continue;
                    output.Write(reply, 0, reply.Length);
                    output.Flush();
                }
            }
            return 0;
        }

        // The reply frame for one request message, or null when no unit has its address.
        static byte[] Answer(int protocol, byte[] msg, List<Unit> units)
        {
            if (protocol == 0)
            {
                // STX, address, sub, command, item (4 hex), data (4 hex per word).
                string s = Framing.Latin1.GetString(msg);
                if (s.Length < 8) return null;
                Unit unit = units.FirstOrDefault(u => u.Address == s[1] - 32);
                if (unit == null) return null;
                unit.Refresh();
                string item = s.Substring(4, 4);
                int reg = HexOrZero(item);
                var words = new List<int>();
                int err = 1;
                if (s[3] == ' ')
                {
                    err = unit.Read(reg, 1, words);
                }
                else if (s[3] == 'P')
                {
                    string data = s.Substring(8);
                    int[] w = Enumerable.Range(0, data.Length / 4).Select(i => HexOrZero(data.Substring(i * 4, 4))).ToArray();
                    err = data.Length % 4 != 0 ? 3 : unit.Write(reg, w);
                }
                string text = err != 0
                    ? (char)Framing.NAK + s.Substring(1, 1) + err
                    : (char)Framing.ACK + s.Substring(1, 1) + item + string.Concat(words.Select(v => v.ToString("X4")));
                return Framing.Encode(0, Framing.Latin1.GetBytes(text));
            }
            else
            {
                // Address, function, register hi/lo, count or value hi/lo.
                if (msg.Length != 6) return null;
                Unit unit = units.FirstOrDefault(u => u.Address == msg[0]);
                if (unit == null) return null;
                unit.Refresh();
                int reg = msg[2] << 8 | msg[3];
                int value = msg[4] << 8 | msg[5];
                var words = new List<int>();
                int err = 1;
                if (msg[1] == 0x03) err = unit.Read(reg, value, words);
                else if (msg[1] == 0x06) err = unit.Write(reg, new[] { value });
                byte[] r;
                if (err != 0) r = new[] { msg[0], (byte)(msg[1] | 0x80), ModbusCode[err] };
                else if (msg[1] == 0x06) r = msg;
                else
                {
                    var l = new List<byte> { msg[0], 0x03, (byte)(words.Count * 2) };
                    foreach (int v in words) { l.Add((byte)(v >> 8)); l.Add((byte)v); }
                    r = l.ToArray();
                }
                return Framing.Encode(protocol, r);
            }
        }

        // Parses 4 hex digits; anything else gives 0 (an unknown item).
        static int HexOrZero(string s)
        {
            int v;
            return int.TryParse(s, System.Globalization.NumberStyles.HexNumber, null, out v) ? v : 0;
        }
    }
}
