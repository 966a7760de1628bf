using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;
using OpenNETCF.IO.Ports;
using Xunit;

namespace OmniConfig.Tests
{
    public class SerialPortTests
    {
        const int O_RDWR = 2, O_NOCTTY = 0x100;
        [DllImport("libc")] static extern int posix_openpt(int flags);
        [DllImport("libc")] static extern int grantpt(int fd);
        [DllImport("libc")] static extern int unlockpt(int fd);
        [DllImport("libc")] static extern IntPtr ptsname(int fd);
        [DllImport("libc")] static extern IntPtr read(int fd, byte[] buf, IntPtr count);
        [DllImport("libc")] static extern IntPtr write(int fd, byte[] buf, IntPtr count);
        [DllImport("libc")] static extern int close(int fd);

        [Fact]
        public void CarriesBytesBothWaysOverAPseudoTerminal()
        {
            int master = posix_openpt(O_RDWR | O_NOCTTY);
            grantpt(master);
            unlockpt(master);
            var port = new SerialPort(@"\\.\" + Marshal.PtrToStringAnsi(ptsname(master)), 115200, Parity.None, 8, StopBits.One);
            var received = new List<byte>();
            var gotAll = new ManualResetEventSlim();
            // Reads until ReadByte reports nothing waiting, as the engine's handlers do.
            port.ReceivedEvent += (s, e) =>
            {
                int b;
                while ((b = port.ReadByte()) != -1)
                    received.Add((byte)b);
                if (received.Count >= 3)
                    gotAll.Set();
            };
            port.Open();
            try
            {
                write(master, new byte[] { 0xEF, 0x08, 0xBE }, (IntPtr)3);
                Assert.True(gotAll.Wait(5000));
                Assert.Equal(new byte[] { 0xEF, 0x08, 0xBE }, received.ToArray());

                port.Write(new byte[] { 0x01, 0x02, 0x03 }, 0, 3);
                var buffer = new byte[3];
                Assert.True(Task.Run(() => read(master, buffer, (IntPtr)3)).Wait(5000));
                Assert.Equal(new byte[] { 0x01, 0x02, 0x03 }, buffer);
            }
            finally
            {
                port.Close();
                close(master);
            }
        }
    }
}
