// Stand-in for OpenNETCF.IO.Ports, the OpenNETCF serial port library (not to be had here): the
// members the engine's serial threads call, handing on to System.IO.Ports.SerialPort. Mono's
// SerialPort raises no DataReceived event, so a reader thread polls the port and raises
// ReceivedEvent while bytes wait. Mono's SerialPort can't open a pseudo-terminal (the Omni device
// stand-in's port; it fails setting the DTR line, which a pty lacks), so /dev/pts/ names go
// through PseudoTerminal instead.
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;

namespace OpenNETCF.IO.Ports
{
    /// <summary>
    /// Values as in System.IO.Ports.Parity.
    /// </summary>
    public enum Parity
    {
        None = 0
    }

    /// <summary>
    /// Values as in System.IO.Ports.StopBits.
    /// </summary>
    public enum StopBits
    {
        One = 1
    }

    public class SerialReceivedEventArgs : EventArgs
    {
    }

    public delegate void SerialReceivedEventHandler(object sender, SerialReceivedEventArgs e);

    public class SerialPort
    {
        /// <summary>
        /// Milliseconds the reader thread waits between looks at the port.
        /// </summary>
        private const int PollInterval = 5;

        private readonly string portName;
        private readonly System.IO.Ports.SerialPort port;
        /// <summary>
        /// Set by Open when the name is a pseudo-terminal; port is then unused.
        /// </summary>
        private PseudoTerminal pty;
        private volatile bool isOpen;

        /// <summary>
        /// Raised on the reader thread while bytes wait to be read.
        /// </summary>
        public event SerialReceivedEventHandler ReceivedEvent;

        /// <summary>
        /// A name with the Win32 device prefix (\\.\COM5) names the same port as without it.
        /// </summary>
        public SerialPort(string portName, int baudRate, Parity parity, int dataBits, StopBits stopBits)
        {
            if (portName.StartsWith(@"\\.\"))
                portName = portName.Substring(4);
            this.portName = portName;
            port = new System.IO.Ports.SerialPort(portName, baudRate, (System.IO.Ports.Parity)parity, dataBits, (System.IO.Ports.StopBits)stopBits);
        }

        public int ReadBufferSize
        {
            get { return port.ReadBufferSize; }
            set { port.ReadBufferSize = value; }
        }

        public void Open()
        {
            if (portName.StartsWith("/dev/pts/"))
                pty = new PseudoTerminal(portName);
            else
                port.Open();
            isOpen = true;
            new Thread(ReadLoop) { IsBackground = true, Name = "SerialPort reader " + portName }.Start();
        }

        /// <summary>
        /// The reader thread ends once the port is closed.
        /// </summary>
        public void Close()
        {
            isOpen = false;
            if (pty != null)
                pty.Close();
            else
                port.Close();
        }

        public void DiscardInBuffer()
        {
            if (pty != null)
                pty.Discard(PseudoTerminal.TCIFLUSH);
            else
                port.DiscardInBuffer();
        }

        public void DiscardOutBuffer()
        {
            if (pty != null)
                pty.Discard(PseudoTerminal.TCOFLUSH);
            else
                port.DiscardOutBuffer();
        }

        public void Write(byte[] buffer, int offset, int count)
        {
            if (pty != null)
                pty.Write(buffer, offset, count);
            else
                port.Write(buffer, offset, count);
        }

        /// <summary>
        /// Returns the next byte, or -1 when none is waiting (never blocks).
        /// </summary>
        public int ReadByte()
        {
            if (BytesToRead == 0)
                return -1;
            return pty != null ? pty.ReadByte() : port.ReadByte();
        }

        private int BytesToRead
        {
            get { return pty != null ? pty.BytesToRead : port.BytesToRead; }
        }

        private void ReadLoop()
        {
            try
            {
                while (isOpen)
                {
                    if (BytesToRead > 0)
                        ReceivedEvent?.Invoke(this, new SerialReceivedEventArgs());
                    Thread.Sleep(PollInterval);
                }
            }
            catch (Exception)
            {
                // The port was closed or went away while the thread looked at it.
            }
        }
    }

    /// <summary>
    /// A pseudo-terminal's slave side opened through libc and set raw, as a serial port is.
    /// </summary>
    internal class PseudoTerminal
    {
        internal const int TCIFLUSH = 0, TCOFLUSH = 1;
        private const int O_RDWR = 2, O_NOCTTY = 0x100, TCSANOW = 0;
        private const ulong FIONREAD = 0x541B;

        [DllImport("libc", SetLastError = true)] private static extern int open(string path, int flags);
        [DllImport("libc")] private static extern int close(int fd);
        [DllImport("libc")] private static extern int tcgetattr(int fd, byte[] termios);
        [DllImport("libc")] private static extern void cfmakeraw(byte[] termios);
        [DllImport("libc")] private static extern int tcsetattr(int fd, int when, byte[] termios);
        [DllImport("libc")] private static extern int tcflush(int fd, int queue);
        [DllImport("libc", SetLastError = true)] private static extern int ioctl(int fd, ulong request, out int count);
        [DllImport("libc")] private static extern IntPtr read(int fd, byte[] buffer, IntPtr count);
        [DllImport("libc", SetLastError = true)] private static extern IntPtr write(int fd, byte[] buffer, IntPtr count);

        private readonly string path;
        private readonly int fd;

        internal PseudoTerminal(string path)
        {
            this.path = path;
            fd = open(path, O_RDWR | O_NOCTTY);
            if (fd == -1)
                throw Error("open");
            // struct termios is 60 bytes on Linux.
            byte[] termios = new byte[64];
            tcgetattr(fd, termios);
            cfmakeraw(termios);
            tcsetattr(fd, TCSANOW, termios);
        }

        internal int BytesToRead
        {
            get
            {
                int count;
                if (ioctl(fd, FIONREAD, out count) == -1)
                    throw Error("ioctl");
                return count;
            }
        }

        internal int ReadByte()
        {
            byte[] b = new byte[1];
            return (long)read(fd, b, (IntPtr)1) == 1 ? b[0] : -1;
        }

        internal void Write(byte[] buffer, int offset, int count)
        {
            byte[] data = new byte[count];
            Array.Copy(buffer, offset, data, 0, count);
            if ((long)write(fd, data, (IntPtr)count) != count)
                throw Error("write");
        }

        internal void Discard(int queue)
        {
            tcflush(fd, queue);
        }

        internal void Close()
        {
            close(fd);
        }

        private IOException Error(string call)
        {
            return new IOException(string.Format("{0} {1}: errno {2}", call, path, Marshal.GetLastWin32Error()));
        }
    }
}
