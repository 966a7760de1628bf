// Stand-in for the Omni device (the motion platform's controller board with its radios, and its
// radio pods), which can't be had here. It opens a pseudo-terminal for the Omni and prints its
// path on the first line of stdout; with `--pods N` it opens N more for wired pods and prints
// theirs on the following lines. Point the program at them with OMNI_DEVICE_PORT and
// OMNI_POD_PORTS (read by the USBClass stand-in). `--wireless N` puts N radio pods on the Omni's
// pipes 1 to N (answered through the Omni's port); `--key` makes the Omni's movement key
// programmed, so it starts with movement disabled until the movement challenges succeed. It answers the engine's frames from the state it
// keeps (settings it is sent are answered back on later reads), streams motion and raw data while
// asked, takes firmware updates (and then runs the version they name, "FW-VERSION XX.YY"), and
// serves the HID channel of the OmniHid stand-in (UDP, see HidChannel). Each request and reply is
// logged on one line to stderr, or to the file given by `--log FILE`.
//   mono OmniDevice.exe [--pods N] [--wireless N] [--key] [--log FILE]
using System;
using System.IO;
using System.Threading;

namespace OmniDevice
{
    class Program
    {
        static void Main(string[] args)
        {
            int pods = 0, wireless = 0;
            for (int i = 0; i < args.Length; i++)
            {
                if (args[i] == "--pods")
                    pods = int.Parse(args[++i]);
                else if (args[i] == "--wireless")
                    wireless = int.Parse(args[++i]);
                else if (args[i] == "--log")
                    Log.Writer = new StreamWriter(args[++i], true) { AutoFlush = true };
            }

            Device omni = new Device("omni", false, 0, wireless, Array.IndexOf(args, "--key") >= 0);
            Console.WriteLine(omni.Path);
            for (int n = 1; n <= pods; n++)
                Console.WriteLine(new Device("pod" + n, true, n).Path);
            Console.Out.Flush();
            try
            {
                new HidChannel(omni);
            }
            catch (System.Net.Sockets.SocketException ex)
            {
                Log.Line("hid", "--", "no HID channel: " + ex.Message);
            }
            Thread.Sleep(Timeout.Infinite);
        }
    }

    /// <summary>
    /// One line per event: time, device, direction (<- received, -> sent), what.
    /// e.g. "10:42:07.120 omni <- OmniVersionInfo pipe 0 []".
    /// </summary>
    public static class Log
    {
        public static TextWriter Writer = Console.Error;

        public static void Line(string device, string direction, string text)
        {
            lock (Writer)
                Writer.WriteLine("{0:HH:mm:ss.fff} {1} {2} {3}", DateTime.Now, device, direction, text);
        }

        public static string Hex(byte[] bytes)
        {
            return BitConverter.ToString(bytes).Replace("-", "");
        }
    }
}
