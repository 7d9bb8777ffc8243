// Stand-in for the hardware at the far end of the serial lines: simulated instruments and the GSM
// modem. It sits on the other end of a socat pty pair (socat pty,raw,echo=0,link=COM1
// pty,raw,echo=0,link=/tmp/dev1) and answers what MainFrame writes.
//
//   Simulator.exe instrument <pty> <type>:<addr>[:<reg>=<value>,...] [more instruments on this line]
//   Simulator.exe modem <pty>
//   Simulator.exe portal <port>
//
// The modem answers AT, AT+CREG?, AT+CMGF=1 and AT+CMGS="number" (then the text up to Ctrl-Z) and
// prints each SMS it is given. The portal is the web server the program uploads its live values to:
// pointed to by http_proxy, it prints the Name and Url values of each request it receives.
//
// <type> is the DriverType: 0 Modbus RTU (function 3/4 reads, function 6 writes, CRC checked);
// 3, 4, 5, 6 the AIBUS-like types (0x52 read and 0x43 write frames with their checksum, 0x10 read
// for type 5), whose replies carry the registers as little-endian words: type 3 answers 6 bytes
// (reg 0, reg 1, the asked register), type 6 8 bytes (reg 0-2, the asked register), type 4 the
// first 9 registers and type 5 the first 17.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Mono.Unix;
using Mono.Unix.Native;

namespace Simulator
{
    class Instrument
    {
        public int Type;
        public int Addr;
        public readonly Dictionary<int, short> Regs = new Dictionary<int, short>();

        public short Reg(int i)
        {
            short v;
            return Regs.TryGetValue(i, out v) ? v : (short)0;
        }

        /// <summary>The reply to one frame, or null when the frame is not for this instrument.</summary>
        public byte[] Answer(byte[] f)
        {
            return Type == 0 ? Modbus(f) : Aibus(f);
        }

        byte[] Modbus(byte[] f)
        {
            if (f.Length != 8 || f[0] != Addr || Crc(f, 6) != (f[6] | f[7] << 8)) return null;
            int reg = f[2] << 8 | f[3];
            if (f[1] == 6)
            {
                Regs[reg] = (short)(f[4] << 8 | f[5]);
                Console.WriteLine("instrument {0}: register {1} = {2}", Addr, reg, Regs[reg]);
                return f;
            }
            if (f[1] != 3 && f[1] != 4) return null;
            int n = f[5];
            byte[] r = new byte[5 + 2 * n];
            r[0] = f[0]; r[1] = f[1]; r[2] = (byte)(2 * n);
            for (int i = 0; i < n; i++)
            {
                r[3 + 2 * i] = (byte)(Reg(reg + i) >> 8);
                r[4 + 2 * i] = (byte)Reg(reg + i);
            }
            int crc = Crc(r, r.Length - 2);
            r[r.Length - 2] = (byte)crc;
            r[r.Length - 1] = (byte)(crc >> 8);
            return r;
        }

        byte[] Aibus(byte[] f)
        {
            if (f.Length < 3 || f[0] != 0x80 + Addr || f[1] != f[0]) return null;
            int param = 0;
            if (Type == 5 && f.Length == 3 && f[2] == 0x10)
            {
                param = 0;
            }
            else if (f.Length == 8 && f[2] == 0x52 && f[6] == (byte)(Addr + 0x52) && f[7] == f[3])
            {
                param = f[3];
            }
            else if (f.Length == 8 && f[2] == 0x43)
            {
                param = f[3];
                short v = (short)(f[4] | f[5] << 8);
                if ((short)(f[6] | f[7] << 8) != (short)(v + 0x43 + Addr + param * 0x100)) return null;
                Regs[param] = v;
                Console.WriteLine("instrument {0}: register {1} = {2}", Addr, param, v);
            }
            else
            {
                return null;
            }
            int[] words;
            switch (Type)
            {
                case 3: words = new[] { 0, 1, param }; break;
                case 6: words = new[] { 0, 1, 2, param }; break;
                case 4: words = new[] { 0, 1, 2, 3, 4, 5, 6, 7, 8 }; break;
                default: words = new[] { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15, 16 }; break;
            }
            byte[] r = new byte[2 * words.Length];
            for (int i = 0; i < words.Length; i++)
            {
                r[2 * i] = (byte)Reg(words[i]);
                r[2 * i + 1] = (byte)(Reg(words[i]) >> 8);
            }
            return r;
        }

        /// <summary>Modbus CRC-16 (polynomial 0xA001, start 0xFFFF), low byte first on the wire.</summary>
        public static int Crc(byte[] b, int n)
        {
            int crc = 0xFFFF;
            for (int i = 0; i < n; i++)
            {
                crc ^= b[i];
                for (int k = 0; k < 8; k++) crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xA001 : crc >> 1;
            }
            return crc;
        }
    }

    class Modem
    {
        readonly List<byte> line = new List<byte>();
        string number;
        int sent;

        /// <summary>Takes the bytes the program wrote; returns the modem's answers to them.</summary>
        public byte[] Feed(byte[] data)
        {
            string reply = "";
            foreach (byte b in data)
            {
                if (number != null)
                {
                    if (b != 0x1A)
                    {
                        line.Add(b);
                        continue;
                    }
                    Console.WriteLine("SMS to {0}: {1}", number, System.Text.Encoding.ASCII.GetString(line.ToArray()).Trim());
                    reply += "\r\n+CMGS: " + ++sent + "\r\n\r\nOK\r\n";
                    number = null;
                    line.Clear();
                }
                else if (b == '\r' || b == '\n')
                {
                    string cmd = System.Text.Encoding.ASCII.GetString(line.ToArray()).Trim();
                    line.Clear();
                    if (cmd.Length == 0) continue;
                    if (cmd == "AT" || cmd == "AT+CMGF=1") reply += "\r\nOK\r\n";
                    else if (cmd == "AT+CREG?") reply += "\r\n+CREG: 0,1\r\n\r\nOK\r\n";
                    else if (cmd.StartsWith("AT+CMGS=\"") && cmd.EndsWith("\""))
                    {
                        number = cmd.Substring(9, cmd.Length - 10);
                        reply += "\r\n> ";
                    }
                    else reply += "\r\nERROR\r\n";
                }
                else
                {
                    line.Add(b);
                }
            }
            return reply.Length == 0 ? null : System.Text.Encoding.ASCII.GetBytes(reply);
        }
    }

    static class Program
    {
        static int Main(string[] args)
        {
            if (args.Length >= 3 && args[0] == "instrument")
            {
                List<Instrument> bus = new List<Instrument>();
                for (int i = 2; i < args.Length; i++) bus.Add(Parse(args[i]));
                Serve(args[1], frame =>
                {
                    foreach (Instrument ins in bus)
                    {
                        byte[] r = ins.Answer(frame);
                        if (r != null) return r;
                    }
                    return null;
                });
                return 0;
            }
            if (args.Length == 2 && args[0] == "modem")
            {
                Serve(args[1], new Modem().Feed);
                return 0;
            }
            if (args.Length == 2 && args[0] == "portal")
            {
                Portal(int.Parse(args[1]));
                return 0;
            }
            Console.Error.WriteLine("usage: Simulator.exe instrument <pty> <type>:<addr>[:<reg>=<value>,...] ...");
            Console.Error.WriteLine("       Simulator.exe modem <pty>");
            Console.Error.WriteLine("       Simulator.exe portal <port>");
            return 1;
        }

        /// <summary>Answers each proxied request with 200 OK after printing its query values.</summary>
        static void Portal(int port)
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Console.WriteLine("portal on port " + port);
            while (true)
            {
                using (TcpClient client = listener.AcceptTcpClient())
                {
                    NetworkStream stream = client.GetStream();
                    StreamReader reader = new StreamReader(stream);
                    string[] request = (reader.ReadLine() ?? "").Split(' ');
                    while (!string.IsNullOrEmpty(reader.ReadLine()))
                    {
                    }
                    string query = request.Length > 1 && request[1].Contains("?") ? request[1].Substring(request[1].IndexOf('?') + 1) : "";
                    List<string> values = new List<string>();
                    foreach (string kv in query.Split('&'))
                    {
                        values.Add(Uri.UnescapeDataString(kv.Replace('+', ' ')).Replace("\r", "").Replace("\n", " "));
                    }
                    Console.WriteLine("upload " + string.Join(" ", values.ToArray()));
                    byte[] ok = System.Text.Encoding.ASCII.GetBytes("HTTP/1.0 200 OK\r\nContent-Length: 2\r\n\r\nOK");
                    stream.Write(ok, 0, ok.Length);
                }
            }
        }

        static Instrument Parse(string spec)
        {
            string[] p = spec.Split(':');
            Instrument ins = new Instrument { Type = int.Parse(p[0]), Addr = int.Parse(p[1]) };
            if (p.Length > 2)
            {
                foreach (string kv in p[2].Split(','))
                {
                    string[] r = kv.Split('=');
                    ins.Regs[int.Parse(r[0])] = short.Parse(r[1]);
                }
            }
            return ins;
        }

        /// <summary>
        /// Reads the pty and cuts frames at a silence of 30 ms, as Modbus RTU does; each frame's
        /// answer, if any, is written back.
        /// </summary>
        static void Serve(string path, Func<byte[], byte[]> answer)
        {
            int fd = Syscall.open(path, OpenFlags.O_RDWR | OpenFlags.O_NOCTTY);
            if (fd < 0) throw new IOException("cannot open " + path);
            UnixStream stream = new UnixStream(fd, true);
            Pollfd[] fds = { new Pollfd { fd = fd, events = PollEvents.POLLIN } };
            List<byte> frame = new List<byte>();
            byte[] buffer = new byte[256];
            Console.WriteLine("listening on " + path);
            while (true)
            {
                if (Syscall.poll(fds, 1, 30) > 0 && (fds[0].revents & PollEvents.POLLIN) != 0)
                {
                    int n = stream.Read(buffer, 0, buffer.Length);
                    for (int i = 0; i < n; i++) frame.Add(buffer[i]);
                    continue;
                }
                if (fds[0].revents != 0) Thread.Sleep(30);
                if (frame.Count == 0) continue;
                byte[] reply = answer(frame.ToArray());
                frame.Clear();
                if (reply != null) stream.Write(reply, 0, reply.Length);
            }
        }
    }
}
