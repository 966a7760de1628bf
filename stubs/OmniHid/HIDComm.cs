// Stand-in for OmniHid, the HID channel library (the Omni's HID interfaces and the virtual
// gamepad/keyboard driver), which can't be had here. HIDComm talks to the Omni device stand-in
// over UDP on 127.0.0.1, port from env var OMNI_HID_PORT (default 5155). Each HIDComm has its own
// socket; the device answers to the address a datagram came from. Each datagram starts with one
// ASCII type byte:
//   'H' + "vid,pathFilter,index"  HIDComm -> device: hello, sent by Init (ASCII, e.g.
//                                 "H10731,mi_04,0"; "hid#hidclass" is the virtual driver).
//   'A'                           device -> HIDComm: answer to a hello. Init succeeds when it
//                                 arrives within 500 ms.
//   'R' + report                  HIDComm -> device: SendRaw's output report, `length` bytes:
//                                 report id 0, then the data, zero-padded or cut to length
//                                 (the software motion reports: 0, mode, byte1, byte2, counter).
//   'M' + frame                   either way: one framed message as on the serial line
//                                 (OmniBaseMessage.Encode(), SOT ... EOT). HIDComm sends
//                                 SendMessage's messages; the device sends the frames of its HID
//                                 channel (motion and raw data) to the addresses that said hello,
//                                 and ReadMessage decodes them.
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using OmniCommon;
using OmniCommon.Messages;

namespace OmniHid
{
    public class HIDComm
    {
        private const int DefaultPort = 5155;
        private const int HelloTimeout = 500;

        private readonly int vid;
        private readonly string pathFilter;
        private readonly int index;
        private UdpClient client;

        public HIDComm(int vid, string pathFilter, int index)
        {
            this.vid = vid;
            this.pathFilter = pathFilter;
            this.index = index;
        }

        /// <summary>
        /// Opens the channel; false when the device stand-in does not answer.
        /// </summary>
        public bool Init()
        {
            int port;
            if (!int.TryParse(Environment.GetEnvironmentVariable("OMNI_HID_PORT"), out port))
                port = DefaultPort;
            try
            {
                client = new UdpClient();
                client.Connect(IPAddress.Loopback, port);
                client.Client.ReceiveTimeout = HelloTimeout;
                Send('H', Encoding.ASCII.GetBytes(string.Format("{0},{1},{2}", vid, pathFilter, index)));
                IPEndPoint from = null;
                byte[] answer = client.Receive(ref from);
                return answer.Length > 0 && answer[0] == 'A';
            }
            catch (SocketException)
            {
                return false;
            }
        }

        /// <summary>
        /// Sends an output report of length bytes: report id 0, then data.
        /// </summary>
        public bool SendRaw(byte[] data, int length)
        {
            byte[] report = new byte[length];
            Array.Copy(data, 0, report, 1, Math.Min(data.Length, length - 1));
            return Send('R', report);
        }

        public bool SendMessage(OmniBaseMessage msg)
        {
            return Send('M', msg.Encode());
        }

        /// <summary>
        /// Returns the next message the device sent, or null when none is waiting.
        /// </summary>
        public OmniBaseMessage ReadMessage()
        {
            try
            {
                if (client.Available == 0)
                    return null;
                IPEndPoint from = null;
                byte[] datagram = client.Receive(ref from);
                if (datagram.Length < 2 || datagram[0] != 'M')
                    return null;
                byte[] frame = new byte[datagram.Length - 1];
                Array.Copy(datagram, 1, frame, 0, frame.Length);
                return OmniPacketBuilder.decodePacket(frame, frame.Length);
            }
            catch (SocketException)
            {
                return null;
            }
        }

        private bool Send(char type, byte[] payload)
        {
            byte[] datagram = new byte[payload.Length + 1];
            datagram[0] = (byte)type;
            payload.CopyTo(datagram, 1);
            try
            {
                client.Send(datagram, datagram.Length);
                return true;
            }
            catch (SocketException)
            {
                return false;
            }
        }
    }
}
