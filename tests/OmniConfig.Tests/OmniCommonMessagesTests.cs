using System;
using System.Linq;
using System.Text;
using OmniCommon;
using OmniCommon.Messages;
using Xunit;

namespace OmniConfig.Tests
{
    public class OmniCommonMessagesTests
    {
        /// <summary>
        /// A reply frame as the device sends it, read the way the serial threads read it.
        /// </summary>
        static OmniBaseMessage Reply(MessageType type, byte[] payload, int pipe = 0)
        {
            byte[] frame = OmniPacketBuilder.buildPacket((byte)type, payload, (byte)(0x80 | pipe));
            return OmniPacketBuilder.decodePacket(frame, frame.Length);
        }

        [Fact]
        public void AFrameDecodesBackToItsCommandPipeAndPayload()
        {
            byte[] frame = new OmniSetRawDataMessage(new RawDataSelection(new byte[] { 0x21, 0xFF })) { Pipe = 3 }.Encode();

            OmniBaseMessage msg = OmniPacketBuilder.decodePacket(frame, frame.Length);

            Assert.Equal(new byte[] { consts.SOP, 10 }, frame.Take(2));
            Assert.Equal(consts.EOP, frame.Last());
            Assert.Equal(MessageType.OmniSetRawData, msg.MsgType);
            Assert.Equal(3, msg.Pipe);
            Assert.False(msg.IsResponse);
            Assert.Equal(new byte[] { 0x21, 0xFF }, msg.Payload);
        }

        [Theory]
        [InlineData(5)]     // payload byte
        [InlineData(7)]     // check byte
        [InlineData(9)]     // end byte
        [InlineData(1)]     // length byte
        public void ABrokenFrameIsRefused(int index)
        {
            byte[] frame = OmniPacketBuilder.buildPacket(0x94, new byte[] { 1, 2 }, 0x80);
            frame[index] ^= 0x01;

            Assert.Null(OmniPacketBuilder.decodePacket(frame, frame.Length));
        }

        [Fact]
        public void VersionAndSerialRepliesDecode()
        {
            byte[] version = new byte[] { 0x00, 0x14, 0x01, 0x02 }.Concat(Encoding.ASCII.GetBytes("2016-05-01")).ToArray();
            OmniVersionInfo info = new OmniVersionInfoMessage(Reply(MessageType.Msg_GetVersionInfo, version)).GetInfo();
            OmniGetSerialNumberMessage serial = new OmniGetSerialNumberMessage(Reply(MessageType.OmniGetSerialNumber, Encoding.ASCII.GetBytes("OMNI000000001234")));

            Assert.Equal("00.14", info.FirmwareVersion);
            Assert.Equal("01.02", info.HardwareVersion);
            Assert.Equal("2016-05-01", info.BuildDate);
            Assert.Equal("OMNI000000001234", serial.SerialNumber);
        }

        [Fact]
        public void BoardInfoReplyDecodesAsBoardInfoMessage()
        {
            byte[] payload = { 0x00, 0x0C, 0x01, 0x00, 0x02, 0x03, 0x04, 0x05, 0xAA, 0xBB, 0xCC, 0xDD, 0xEE, 0xFF, 0x01,
                               0x78, 0x56, 0x34, 0x12, 0x21, 0x43, 0x65, 0x87 };

            OmniBoardInfoMessage msg = Assert.IsType<OmniBoardInfoMessage>(Reply(MessageType.OmniBoardInfoMessageResponse, payload, 2));
            BoardInfo info = msg.GetInfo();

            Assert.Equal(2, msg.Pipe);
            Assert.Equal("00.0C", msg.FirmwareVersion);
            Assert.Equal("AA:BB:CC:DD:EE:FF", msg.MACAddress);
            Assert.Equal("12345678", msg.RFBaseAddress0);
            Assert.Equal("87654321", msg.RFBaseAddress1);
            Assert.Equal("01.00", info.HardwareVersion);
            Assert.Equal("02.03", info.RadioSiliconFirmwareVersion);
            Assert.Equal(pod_types.pod_type_right_pod.ToString(), info.LocationAssignment);
            Assert.Equal("FF", new OmniBoardInfoMessage(Reply(MessageType.OmniBoardInfoMessageResponse, new byte[] { 0xFF }, 1)).FirmwareVersion);
        }

        [Fact]
        public void RaftAddressReadBackIsWrittenUnchanged()
        {
            byte[] payload = { 0x78, 0x56, 0x34, 0x12, 0x21, 0x43, 0x65, 0x87 };
            OmniGetRaftAddressMessage read = new OmniGetRaftAddressMessage(Reply(MessageType.OmniGetRaftAddressMessageResponse, payload));

            byte[] frame = new OmniSetRaftAddressMessage() { BaseAddressP0 = read.GetInfo().BaseAddress0, BaseAddressP1 = read.BaseAddressP1 }.Encode();

            Assert.Equal("12345678", read.BaseAddressP0);
            Assert.Equal(payload, OmniPacketBuilder.decodePacket(frame, frame.Length).Payload);
        }

        [Fact]
        public void RaftConfigurationReplyDecodesAndAChangeIsSentOnTheSamePipe()
        {
            byte[] payload = { 4, 0x10, 0x27, 3, 5, 1, 2, 1, 0xE8, 0x03 };
            OmniBaseMessage reply = Reply(MessageType.OmniGetRaftConfigurationMessageResponse, payload, 8);
            RaftUnivProtocolInfo info = new OmniGetRaftConfigurationMessage(reply).GetInfo();

            OmniSetRaftConfigurationMessage set = new OmniSetRaftConfigurationMessage(reply,
                new RaftUnivProtocolConfigurationChange() { UpdateType = RaftUnivProtocolConfigFields.OutputPower, OutputPower = nrf_raft_tx_power_t.nrf_raft_tx_power__n_20_dbm });
            byte[] frame = set.Encode();

            Assert.Equal(4, info.OmniDefinition);
            Assert.Equal(10000, info.TimeslotPeriod);
            Assert.Equal(3, info.TimeslotsPerChannel);
            Assert.Equal(nrf_raft_tx_power_t.nrf_raft_tx_power__n_4_dbm, info.OutputPower);
            Assert.Equal(1000, info.SyncLife);
            // Sent as a request on pipe 8; the channel goes out as its Omni selection (definition + 1).
            Assert.Equal(8, frame[4]);
            Assert.Equal(new byte[] { 5, 0x10, 0x27, 3, 5, 1, 6, 1, 0xE8, 0x03 }, OmniPacketBuilder.decodePacket(frame, frame.Length).Payload);
        }

        [Fact]
        public void SensitivityIsSentAsAFloat()
        {
            byte[] frame = new OmniSetSensitivityMessage(1.5f).Encode();
            OmniBaseMessage msg = OmniPacketBuilder.decodePacket(frame, frame.Length);

            Assert.Equal(MessageType.OmniMaxSensitivity, msg.MsgType);
            Assert.Equal(1.5f, BitConverter.ToSingle(msg.Payload, 0));
        }

        [Fact]
        public void MotionDataDecodesTheSelectedFields()
        {
            byte[] payload = new byte[] { 0x7F }
                .Concat(BitConverter.GetBytes(1200u)).Concat(BitConverter.GetBytes(42u))
                .Concat(BitConverter.GetBytes(90.5f)).Concat(BitConverter.GetBytes(-1.25f))
                .Concat(new byte[] { 127, 0, 3, 1 }).ToArray();

            OmniMotionData all = new OmniMotionDataMessage(Reply(MessageType.OmniMotionData, payload)).GetMotionData();
            OmniMotionData gamepadOnly = new OmniMotionDataMessage(Reply(MessageType.OmniMotionData, new byte[] { 0x10, 10, 20 })).GetMotionData();

            Assert.True(all.EnableTimestamp && all.EnableStepTrigger);
            Assert.Equal(1200u, all.Timestamp);
            Assert.Equal(42u, all.StepCount);
            Assert.Equal(90.5f, all.RingAngle);
            Assert.Equal(-1.25f, all.RingDelta);
            Assert.Equal(new byte[] { 127, 0, 3 }, new[] { all.GamePad_X, all.GamePad_Y, all.GunButtonData });
            Assert.Equal(1, all.StepTrigger);
            Assert.False(gamepadOnly.EnableTimestamp || gamepadOnly.EnableRingAngle || gamepadOnly.EnableStepTrigger);
            Assert.Equal(new byte[] { 10, 20 }, new[] { gamepadOnly.GamePad_X, gamepadOnly.GamePad_Y });
        }

        [Fact]
        public void RawDataDecodesEachPodsSelectedValues()
        {
            byte[] payload = new byte[] { 0x20, 0x5C }                                   // 2 pods: frame+accel, gyro+accel
                .Concat(BitConverter.GetBytes((ushort)7))
                .Concat(new[] { 0f, 0f, 1f, 2f, 3f, 4f, 5f, 6f, 7f }.SelectMany(BitConverter.GetBytes)).ToArray();

            OmniRawData data = new OmniRawDataMessage(Reply(MessageType.OmniRawData, payload)).GetRawData();

            Assert.Equal(2, data.Count);
            Assert.True(data.Pods[0].FrameNumber && data.Pods[0].Accelerometer && !data.Pods[0].Gyroscope);
            Assert.Equal(7, data.PodData[0].FrameNumber);
            Assert.Equal(new[] { 0f, 0f, 1f }, data.PodData[0].Accelerometer);
            Assert.False(data.Pods[1].FrameNumber);
            Assert.Equal(new[] { 2f, 3f, 4f }, data.PodData[1].Accelerometer);
            Assert.Equal(new[] { 5f, 6f, 7f }, data.PodData[1].Gyroscope);
        }

        [Fact]
        public void ABootloaderReplyCarriesItsAckNumber()
        {
            Assert.Equal(3, new OmniFirmwareDataMessage(new byte[] { 0xC0, 0x1A, 0x00, 0xC0 }).ack);
        }
    }
}
