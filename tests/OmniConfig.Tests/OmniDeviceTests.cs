using System.Collections.Generic;
using System.Threading;
using OmniCommon;
using OmniCommon.Messages;
using OpenNETCF.IO.Ports;
using Xunit;

namespace OmniConfig.Tests
{
    public class OmniDeviceTests
    {
        [Fact]
        public void AnswersAVersionRequestWithAVersionReply()
        {
            var device = new OmniDevice.Device("omni", false);
            var port = new SerialPort(device.Path, 115200, Parity.None, 8, StopBits.One);
            var frame = new List<byte>();
            var gotReply = new ManualResetEventSlim();
            port.ReceivedEvent += (s, e) =>
            {
                int b;
                while ((b = port.ReadByte()) != -1)
                    frame.Add((byte)b);
                if (frame.Count > 1 && frame.Count >= frame[1])
                    gotReply.Set();
            };
            port.Open();
            try
            {
                byte[] request = OmniPacketBuilder.buildPacket((byte)MessageType.Msg_GetVersionInfo, new byte[0], 0);
                port.Write(request, 0, request.Length);
                Assert.True(gotReply.Wait(5000));

                OmniBaseMessage reply = OmniPacketBuilder.decodePacket(frame.ToArray(), frame[1]);
                Assert.Equal(MessageType.Msg_GetVersionInfo, reply.MsgType);
                Assert.Equal("00.16", new OmniVersionInfoMessage(reply).GetInfo().FirmwareVersion);
            }
            finally
            {
                port.Close();
                device.Close();
            }
        }
    }
}
