// Stand-in for System.IO.Ports.SerialPort: Mono's never raises DataReceived and cannot open a pty.
// Only the members the program calls. It opens PortName as a file - a relative name in the current
// folder, so a socat pty linked as COM1 there is port COM1 - and raises DataReceived from a reader
// thread. Baud rate, parity and the other line settings are kept but have no effect on a pty.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Text;
using System.Threading;
using Mono.Unix;
using Mono.Unix.Native;

namespace System.IO.Ports
{
    public class SerialPort : Component
    {
        private readonly Queue<byte> received = new Queue<byte>();
        private UnixStream stream;
        private Thread reader;
        private volatile bool open;
        private string portName = "COM1";

        public SerialPort()
        {
        }

        public SerialPort(IContainer container)
        {
            container.Add(this);
        }

        public event SerialDataReceivedEventHandler DataReceived;

        public string PortName
        {
            get { return portName; }
            set
            {
                if (open) throw new InvalidOperationException("The port is open.");
                portName = value;
            }
        }

        public int BaudRate { get; set; }
        public int DataBits { get; set; }
        public Parity Parity { get; set; }
        public StopBits StopBits { get; set; }
        public Handshake Handshake { get; set; }
        public int ReadBufferSize { get; set; }
        public int WriteBufferSize { get; set; }
        public int ReadTimeout { get; set; }
        public int WriteTimeout { get; set; }
        public int ReceivedBytesThreshold { get; set; }
        public bool DtrEnable { get; set; }
        public bool RtsEnable { get; set; }
        public bool DiscardNull { get; set; }

        public bool IsOpen
        {
            get { return open; }
        }

        public int BytesToRead
        {
            get { lock (received) return received.Count; }
        }

        public void Open()
        {
            if (open) throw new InvalidOperationException("The port is already open.");
            string path = Path.Combine(Environment.CurrentDirectory, portName);
            int fd = Syscall.open(path, OpenFlags.O_RDWR | OpenFlags.O_NOCTTY | OpenFlags.O_NONBLOCK);
            if (fd < 0) throw new IOException("The port '" + portName + "' does not exist.");
            stream = new UnixStream(fd, true);
            lock (received) received.Clear();
            open = true;
            reader = new Thread(ReadLoop) { IsBackground = true };
            reader.Start();
        }

        public void Close()
        {
            if (!open) return;
            open = false;
            reader.Join(500);
            stream.Close();
        }

        protected override void Dispose(bool disposing)
        {
            Close();
            base.Dispose(disposing);
        }

        public void Write(byte[] buffer, int offset, int count)
        {
            if (!open) throw new InvalidOperationException("The port is closed.");
            stream.Write(buffer, offset, count);
        }

        public void Write(string text)
        {
            byte[] bytes = Encoding.ASCII.GetBytes(text);
            Write(bytes, 0, bytes.Length);
        }

        /// <summary>
        /// An empty buffer gives -1 at once in this stub, unlike .NET, which waits up to
        /// ReadTimeout and then throws TimeoutException.
        /// </summary>
        public int ReadByte()
        {
            lock (received) return received.Count > 0 ? received.Dequeue() : -1;
        }

        public void DiscardInBuffer()
        {
            lock (received) received.Clear();
        }

        /// <summary>
        /// Does nothing in this stub, unlike .NET, which empties the output buffer and throws when
        /// the port is closed.
        /// </summary>
        public void DiscardOutBuffer()
        {
        }

        private void ReadLoop()
        {
            byte[] buffer = new byte[256];
            Pollfd[] fds = { new Pollfd { fd = stream.Handle, events = PollEvents.POLLIN } };
            while (open)
            {
                if (Syscall.poll(fds, 1, 50) <= 0 || (fds[0].revents & PollEvents.POLLIN) == 0)
                {
                    // No data, or the other end of the pty is gone for now (POLLHUP): wait and retry.
                    if (fds[0].revents != 0) Thread.Sleep(50);
                    continue;
                }
                int n = stream.Read(buffer, 0, buffer.Length);
                if (n <= 0 || !open) continue;
                lock (received)
                {
                    for (int i = 0; i < n; i++) received.Enqueue(buffer[i]);
                }
                SerialDataReceivedEventHandler handler = DataReceived;
                // The handler gets null for its event arguments and is raised after each read
                // whatever ReceivedBytesThreshold is, unlike .NET, which passes a
                // SerialDataReceivedEventArgs.
                if (handler != null) handler(this, null);
            }
        }
    }
}
