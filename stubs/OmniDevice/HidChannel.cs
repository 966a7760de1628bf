// Part of the stand-in for the Omni device (see Program.cs): the Omni's HID channel, which the
// OmniHid stand-in reaches over UDP on 127.0.0.1.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace OmniDevice
{
    /// <summary>
    /// The Omni's HID interfaces as the OmniHid stand-in reaches them: UDP on 127.0.0.1, port from
    /// env var OMNI_HID_PORT (default 5155). 'H'+hello is answered 'A' and its sender kept; 'R'
    /// reports (the software driver's gamepad/keyboard output) are logged; 'M'+frame is a request
    /// answered on the same channel, and the channel's streamed frames go to every sender kept.
    /// </summary>
    public class HidChannel
    {
        private const int DefaultPort = 5155;

        private readonly UdpClient socket;
        private readonly List<IPEndPoint> clients = new List<IPEndPoint>();
        private readonly Device device;
        private string lastReport;
        /// <summary>
        /// What this channel streams, set by its own set motion/raw data requests.
        /// </summary>
        public readonly Channel Channel;

        /// <summary>
        /// The software driver's last report without its counter, e.g. "00-01-00-1A", for tests.
        /// </summary>
        public string LastReport
        {
            get { return lastReport; }
        }

        public HidChannel(Device device)
        {
            this.device = device;
            int port;
            if (!int.TryParse(Environment.GetEnvironmentVariable("OMNI_HID_PORT"), out port))
                port = DefaultPort;
            socket = new UdpClient(new IPEndPoint(IPAddress.Loopback, port));
            Channel = new Channel("hid", Send);
            lock (device)
                device.Channels.Add(Channel);
            new System.Threading.Thread(ReceiveLoop) { IsBackground = true, Name = "HID channel" }.Start();
        }

        private void ReceiveLoop()
        {
            while (true)
            {
                IPEndPoint from = null;
                byte[] datagram;
                try
                {
                    datagram = socket.Receive(ref from);
                }
                catch (SocketException)
                {
                    // A client went away (ICMP port unreachable on a send); keep serving.
                    continue;
                }
                if (datagram.Length == 0)
                    continue;
                byte[] body = new byte[datagram.Length - 1];
                Array.Copy(datagram, 1, body, 0, body.Length);
                switch ((char)datagram[0])
                {
                    case 'H':
                        Log.Line("hid", "<-", "hello " + Encoding.ASCII.GetString(body) + " from " + from);
                        lock (clients)
                            if (!clients.Contains(from))
                                clients.Add(from);
                        socket.Send(new[] { (byte)'A' }, 1, from);
                        break;
                    case 'R':
                        // The driver sends its report every few milliseconds; one is logged when
                        // it differs from the last, the counter (its last byte) aside.
                        string report = BitConverter.ToString(body, 0, Math.Max(body.Length - 1, 0));
                        if (report != lastReport)
                            Log.Line("hid", "<-", "report " + Log.Hex(body));
                        lastReport = report;
                        break;
                    case 'M':
                        device.Receive(body, Channel);
                        break;
                }
            }
        }

        private void Send(byte[] frame)
        {
            byte[] datagram = new byte[frame.Length + 1];
            datagram[0] = (byte)'M';
            frame.CopyTo(datagram, 1);
            lock (clients)
                foreach (IPEndPoint client in clients)
                    socket.Send(datagram, datagram.Length, client);
        }
    }
}
