// Stand-in replacement for the vendor's serial communication library (ShinkoComm_V203), which
// cannot be had. It has only the members the program calls, and speaks the project's framings
// (see Framing.cs). The port's device file is opened directly with a FileStream, because Mono's
// SerialPort cannot open a pseudo-terminal; line settings are kept as plain properties.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using System.Runtime.InteropServices;
using System.Threading;

namespace ShinkoComm_V203
{
    public class STDComm
    {
        public short SelectProtocol { get; set; }
        public Parity Parity { get; set; } = Parity.None;
        public string BaudRate { get; set; } = "9600";
        public string DataBit { get; set; } = "8";
        public StopBits StopBit { get; set; } = StopBits.One;
        public int TimeOut { get; set; } = 1000;
        public int Sendwait { get; set; }
        public string Port { get; set; } = "";
        public bool EventsCheck { get; set; }

        FileStream _stream;
        Thread _reader;
        volatile bool _running;
        readonly List<byte> _recv = new List<byte>();
        string _lastReply = "";

        [StructLayout(LayoutKind.Sequential)]
        struct PollFd { public int fd; public short events; public short revents; }

        [DllImport("libc", SetLastError = true)]
        static extern int poll(ref PollFd fds, uint nfds, int timeout);

        public bool PortOpen()
        {
            if (_stream != null) return true;
            try
            {
                _stream = new FileStream(Port, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite, 1);
            }
            catch (Exception)
            {
                return false;
            }
            _running = true;
            _reader = new Thread(ReadLoop) { IsBackground = true };
            _reader.Start();
            return true;
        }

        public void PortClose()
        {
            if (_stream == null) return;
            _running = false;
            try
            {
                _reader.Join();
                _stream.Close();
            }
            catch (Exception)
            {
            }
            _stream = null;
            _reader = null;
        }

        public void RecvBufClear()
        {
            lock (_recv) _recv.Clear();
        }

        // Sending is synchronous, so nothing is ever left waiting to be sent.
        public void SendBufClear()
        {
        }

        public string RWcomm(string addr, string sub, string cmd, string item, string data,
                             short retry, string dataNum, string byteNum)
        {
            if (_stream == null) throw new InvalidOperationException("The port is not open.");
            int protocol = SelectProtocol;
            byte[] msg;
            if (protocol == 0)
            {
                string body = addr + sub + cmd + item.ToUpper() + (cmd == "P" ? (data ?? "").ToUpper() : "");
                msg = Framing.Latin1.GetBytes((char)Framing.STX + body);
            }
            else
            {
                int func = Framing.Hex(cmd, 0);
                int item16 = Framing.Hex(item, 0);
                int value = func == 3 ? Framing.Hex(dataNum, 1) : Framing.Hex(data, 0);
                msg = new byte[] { (byte)Framing.Hex(addr, 0), (byte)func,
                                   (byte)(item16 >> 8), (byte)item16, (byte)(value >> 8), (byte)value };
            }
            byte[] frame = Framing.Encode(protocol, msg);

            for (int attempt = 0; attempt < Math.Max(1, (int)retry); attempt++)
            {
                RecvBufClear();
                if (Sendwait > 0) Thread.Sleep(Sendwait);
                lock (_stream)
                {
                    _stream.Write(frame, 0, frame.Length);
                    _stream.Flush();
                }
                string reply = WaitReply(protocol, msg);
                if (reply != null)
                {
                    _lastReply = reply;
                    return reply;
                }
            }
            _lastReply = "";
            return "";
        }

        public string GetNData(string reply, int n)
        {
            string s = reply ?? _lastReply;
            int p = SelectProtocol;
            int start = p == 0 ? 6 : p == 2 ? 7 : 3;
            int width = p == 3 ? 2 : 4;
            int tail = p == 0 ? 3 : p == 2 ? 4 : 2;
            int pos = start + (n - 1) * width;
            if (n < 1 || pos + width > s.Length - tail) return "0000";
            if (p == 3) return ((s[pos] & 0xFF) << 8 | (s[pos + 1] & 0xFF)).ToString("X4");
            return s.Substring(pos, 4).ToUpper();
        }

        // Waits up to TimeOut ms for a complete, valid reply frame to this request; null when none
        // came. A late reply to an earlier attempt or request is passed over.
        string WaitReply(int protocol, byte[] request)
        {
            DateTime deadline = DateTime.UtcNow.AddMilliseconds(TimeOut);
            lock (_recv)
            {
                while (true)
                {
                    while (_recv.Count > 0 && !Framing.IsStart(protocol, _recv[0], true)) _recv.RemoveAt(0);
                    int len = Framing.FrameLength(protocol, _recv, true);
                    if (len > 0)
                    {
                        byte[] frame = _recv.GetRange(0, len).ToArray();
                        _recv.RemoveRange(0, len);
                        byte[] m = Framing.Decode(protocol, frame);
                        if (m != null && Answers(protocol, request, m)) return Framing.Latin1.GetString(frame);
                        continue;
                    }
                    int left = (int)(deadline - DateTime.UtcNow).TotalMilliseconds;
                    if (left <= 0) return null;
                    Monitor.Wait(_recv, left);
                }
            }
        }

        // Whether the decoded reply m answers the request: same address, and in protocol 0 data
        // exactly for a read; in Modbus the same function (or its exception).
        static bool Answers(int protocol, byte[] request, byte[] m)
        {
            if (protocol == 0)
            {
                return m.Length > 1 && m[1] == request[1] && (m[0] == Framing.NAK || (m.Length > 6) == (request[3] == 0x20));
            }
            return m.Length > 1 && m[0] == request[0] && (m[1] & 0x7F) == request[1];
        }

        // Background reader: polls the device so that it can stop soon after PortClose.
        void ReadLoop()
        {
            var pfd = new PollFd { fd = (int)_stream.SafeFileHandle.DangerousGetHandle(), events = 1 };
            var buf = new byte[256];
            try
            {
                while (_running)
                {
                    pfd.revents = 0;
                    if (poll(ref pfd, 1, 100) <= 0) continue;
                    int n;
                    lock (_stream) n = _stream.Read(buf, 0, buf.Length);
                    if (n <= 0)
                    {
                        Thread.Sleep(100);
                        continue;
                    }
                    lock (_recv)
                    {
                        for (int i = 0; i < n; i++) _recv.Add(buf[i]);
                        Monitor.PulseAll(_recv);
                    }
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
