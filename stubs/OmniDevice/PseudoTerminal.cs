// Part of the stand-in for the Omni device (see Program.cs): the pseudo-terminal that stands for a
// board's serial port.
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;

namespace OmniDevice
{
    /// <summary>
    /// The master side of a new pseudo-terminal, opened through libc. The slave side (Path) is set
    /// raw so bytes pass unchanged, and is held open here so the pty does not hang up while the
    /// program has it closed. The master is non-blocking: Read waits by polling, and Write drops
    /// what the slave's full buffer can't take (no reader).
    /// </summary>
    public class PseudoTerminal
    {
        private const int O_RDWR = 2, O_NOCTTY = 0x100, O_NONBLOCK = 0x800, F_SETFL = 4, TCSANOW = 0;
        /// <summary>
        /// Milliseconds Read waits between looks at the master.
        /// </summary>
        private const int PollInterval = 2;

        [DllImport("libc", SetLastError = true)] private static extern int posix_openpt(int flags);
        [DllImport("libc")] private static extern int grantpt(int fd);
        [DllImport("libc")] private static extern int unlockpt(int fd);
        [DllImport("libc")] private static extern IntPtr ptsname(int fd);
        [DllImport("libc", SetLastError = true)] private static extern int open(string path, int flags);
        [DllImport("libc")] private static extern int close(int fd);
        [DllImport("libc")] private static extern int fcntl(int fd, int cmd, int arg);
        [DllImport("libc")] private static extern int tcgetattr(int fd, byte[] termios);
        [DllImport("libc")] private static extern void cfmakeraw(byte[] termios);
        [DllImport("libc")] private static extern int tcsetattr(int fd, int when, byte[] termios);
        [DllImport("libc")] private static extern IntPtr read(int fd, byte[] buffer, IntPtr count);
        [DllImport("libc")] private static extern IntPtr write(int fd, byte[] buffer, IntPtr count);

        private readonly int master, slave;
        private volatile bool closed;

        public readonly string Path;

        public PseudoTerminal()
        {
            master = posix_openpt(O_RDWR | O_NOCTTY);
            if (master == -1 || grantpt(master) != 0 || unlockpt(master) != 0)
                throw new IOException("posix_openpt: errno " + Marshal.GetLastWin32Error());
            Path = Marshal.PtrToStringAnsi(ptsname(master));
            slave = open(Path, O_RDWR | O_NOCTTY);
            // struct termios is 60 bytes on Linux.
            byte[] termios = new byte[64];
            tcgetattr(slave, termios);
            cfmakeraw(termios);
            tcsetattr(slave, TCSANOW, termios);
            fcntl(master, F_SETFL, O_RDWR | O_NONBLOCK);
        }

        /// <summary>
        /// Waits for bytes and returns how many were put in buffer; 0 once closed.
        /// </summary>
        public int Read(byte[] buffer)
        {
            while (!closed)
            {
                long n = (long)read(master, buffer, (IntPtr)buffer.Length);
                if (n > 0)
                    return (int)n;
                Thread.Sleep(PollInterval);
            }
            return 0;
        }

        public void Write(byte[] data)
        {
            lock (this)
                write(master, data, (IntPtr)data.Length);
        }

        public void Close()
        {
            closed = true;
            close(slave);
            close(master);
        }
    }
}
