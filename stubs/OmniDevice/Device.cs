// Part of the stand-in for the Omni device (see Program.cs): one board, the Omni or a wired pod,
// on its pseudo-terminal, answering the engine's frames from the state it keeps.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using OmniCommon;
using OmniCommon.Messages;

namespace OmniDevice
{
    /// <summary>
    /// Where a board's frames go, and what it streams there (set by that channel's own set
    /// motion/raw data requests).
    /// </summary>
    public class Channel
    {
        public readonly string Name;
        public readonly Action<byte[]> Send;
        public MotionDataSelection Motion = MotionDataSelection.AllOff();
        public byte[] Raw = RawDataSelection.AllOff().ToBytes();

        public Channel(string name, Action<byte[]> send)
        {
            Name = name;
            Send = send;
        }
    }

    /// <summary>
    /// One radio board: the Omni (its controller and radio) or a pod. A board with a pty reads
    /// its frames there; the Omni also answers, on pipes 1 to N, for the wireless pods it relays.
    /// Settings sent are kept and answered back on later reads.
    /// </summary>
    public class Device
    {
        /// <summary>
        /// Milliseconds between streamed frames, and ticks of the walk per step.
        /// </summary>
        private const int StreamInterval = 50, TicksPerStep = 10;
        /// <summary>
        /// Degrees the ring turns per tick while walking.
        /// </summary>
        private const float TurnPerTick = 1.5f;
        /// <summary>
        /// Bootloader mode ends when no firmware sentence came for this many milliseconds.
        /// </summary>
        private const int BootloaderIdle = 5000;
        private const byte BootloaderDelimiter = 0xC0;
        private const int MaxPayload = 92;
        /// <summary>
        /// The Omni answers on pipe 0 and on its USB radio's pipe; pipes 1 to 7 are the radio
        /// pods', and nothing answers on a pipe without one.
        /// </summary>
        private const int OmniRadioPipe = 8;

        private readonly string name;
        private readonly bool isPod;
        private readonly PseudoTerminal pty;
        private readonly Dictionary<int, Device> wireless = new Dictionary<int, Device>();
        private readonly DateTime started = DateTime.Now;
        private Timer streamTimer, bootloaderTimer;
        public readonly List<Channel> Channels = new List<Channel>();

        // Board state. Versions are major, minor; addresses and the radio configuration are as on
        // the wire (OmniRaftConfigurationMessage's layout).
        private byte[] version = { 0x00, 0x16, 0x01, 0x00 };
        private string buildDate = "2024-01-15";
        private string serialNumber, aggSerialNumber;
        private byte[] boardVersions;
        private byte[] mac;
        private byte location;
        private uint address0 = 0xE7E7E7E7, address1 = 0xC2C2C2C2;
        private byte[] radioConfig = { 0, 0xE8, 0x03, 4, 3, 0, 0, 2, 100, 0 };
        private byte gamepadMode = (byte)OmniMode.OmniGamepad;
        private byte bluetooth = (byte)BluetoothState.BluetoothDisconnected;
        private byte battery = 85;
        private float sensitivity;
        private bool keyProgrammed, movementEnabled = true;
        private byte[] challengeKey;

        // Walk and bootloader progress.
        private uint ticks, steps, frameNumber;
        private float ringAngle;
        private bool bootloaderMode;
        private List<byte> sentence = new List<byte>();
        private readonly List<byte> firmware = new List<byte>();
        private int acks;

        /// <summary>
        /// Opens the board's pty. number tells the boards apart (MAC, serial number; a pod's
        /// number also gives its side: odd left, even right). With keyProgrammed the Omni starts
        /// with movement disabled until the movement challenges succeed.
        /// </summary>
        public Device(string name, bool isPod, int number = 0, int wirelessPods = 0, bool keyProgrammed = false)
            : this(name, number, isPod)
        {
            this.keyProgrammed = keyProgrammed;
            movementEnabled = !keyProgrammed;
            for (int pipe = 1; pipe <= wirelessPods; pipe++)
                wireless[pipe] = new Device(name + "/pipe" + pipe, 0x10 + pipe, true);
            pty = new PseudoTerminal();
            Channels.Add(new Channel(name, pty.Write));
            new Thread(ReadLoop) { IsBackground = true, Name = name + " reader" }.Start();
            streamTimer = new Timer(Stream, null, StreamInterval, StreamInterval);
        }

        /// <summary>
        /// The board's state alone, without a pty: a wireless pod the Omni answers for.
        /// </summary>
        private Device(string name, int number, bool isPod)
        {
            this.name = name;
            this.isPod = isPod;
            mac = new byte[] { 0x02, 0x4F, 0x4D, 0x4E, 0x49, (byte)number };
            location = (byte)(number % 2 == 1 ? pod_types.pod_type_left_pod : pod_types.pod_type_right_pod);
            serialNumber = (isPod ? "POD" : "OMNI") + number.ToString("D6");
            aggSerialNumber = "AGG" + number.ToString("D6");
            if (isPod)
                version = new byte[] { 0x00, 0x10, 0x01, 0x00 };
            boardVersions = new byte[] { version[0], version[1], version[2], version[3], 0x01, 0x02, 0x00, 0x01 };
        }

        public string Path
        {
            get { return pty.Path; }
        }

        /// <summary>
        /// What the program last set, for tests: the Bluetooth state, the gamepad (forward-only)
        /// mode byte, the radio's 0-based Omni selection and output power, the sensitivity, and
        /// whether movement is enabled.
        /// </summary>
        public byte Bluetooth { get { return bluetooth; } }
        public byte GamepadMode { get { return gamepadMode; } }
        public byte Selection { get { return radioConfig[0]; } }
        public byte PowerLevel { get { return radioConfig[6]; } }
        public float Sensitivity { get { return sensitivity; } }
        public bool MovementEnabled { get { return movementEnabled; } }

        /// <summary>
        /// False while the radio pods are switched off (as a user does before a firmware update,
        /// which refuses wireless pods): they answer nothing and report no signal, and the Omni,
        /// which tracks through them, streams no motion data.
        /// </summary>
        public bool RadioPodsOn = true;

        /// <summary>
        /// When the program last sent a frame, for tests.
        /// </summary>
        public DateTime LastFrame { get; private set; }

        public void Close()
        {
            streamTimer.Dispose();
            pty.Close();
        }

        private void ReadLoop()
        {
            byte[] chunk = new byte[256];
            List<byte> frame = new List<byte>();
            int n;
            while ((n = pty.Read(chunk)) > 0)
            {
                for (int i = 0; i < n; i++)
                {
                    byte b = chunk[i];
                    if (bootloaderMode)
                        TakeBootloaderByte(b);
                    else if (frame.Count == 0 ? b == consts.SOP : frame.Count > 1 || (b >= 8 && b <= MaxPayload + 8))
                    {
                        frame.Add(b);
                        if (frame.Count > 1 && frame.Count == frame[1])
                        {
                            Receive(frame.ToArray(), Channels[0]);
                            frame.Clear();
                        }
                    }
                    else
                        frame.Clear();
                }
            }
        }

        /// <summary>
        /// Takes one frame from a channel and sends the replies back on it.
        /// </summary>
        public void Receive(byte[] frame, Channel channel)
        {
            LastFrame = DateTime.Now;
            OmniBaseMessage request;
            try
            {
                request = OmniPacketBuilder.decodePacket(frame, frame.Length);
            }
            catch (IndexOutOfRangeException)
            {
                // decodePacket reads every board info frame as a reply, and a request has no
                // payload to read.
                request = new OmniResponseMessage((MessageType)frame[2]) { Pipe = frame[4] & 0x7F };
            }
            if (request == null)
            {
                Log.Line(channel.Name, "<-", "bad frame " + Log.Hex(frame));
                return;
            }
            Log.Line(channel.Name, "<-", Describe(request));
            List<OmniBaseMessage> replies = new List<OmniBaseMessage>();
            lock (this)
                if (request.Pipe == 0 || request.Pipe == OmniRadioPipe)
                    replies = Answer(request, channel);
                else if (RadioPodsOn && wireless.ContainsKey(request.Pipe))
                    replies = wireless[request.Pipe].Answer(request, channel);
            if (replies.Count == 0)
                Log.Line(channel.Name, "--", "no answer");
            foreach (OmniBaseMessage reply in replies)
            {
                channel.Send(reply.Encode());
                Log.Line(channel.Name, "->", Describe(reply));
            }
        }

        private static string Describe(OmniBaseMessage msg)
        {
            return string.Format("{0} pipe {1} [{2}]", (MessageType)msg.SerialCmd, msg.Pipe, Log.Hex(msg.Payload));
        }

        /// <summary>
        /// The USB radio answers as the Omni (pipe 0): the engine follows the radio configuration
        /// chain only on pipe 0 replies, whichever radio it asked.
        /// </summary>
        private OmniBaseMessage Reply(OmniBaseMessage request, byte[] payload)
        {
            return new OmniResponseMessage((MessageType)request.SerialCmd) { Pipe = request.Pipe == OmniRadioPipe ? 0 : request.Pipe, IsResponse = true, Payload = payload };
        }

        /// <summary>
        /// The replies to one request; none to a command this board doesn't know.
        /// </summary>
        private List<OmniBaseMessage> Answer(OmniBaseMessage request, Channel channel)
        {
            byte[] p = request.Payload;
            byte[] reply = null;
            switch ((MessageType)request.SerialCmd)
            {
                // Radio board requests (the Omni and pods).
                case MessageType.OmniBoardInfoMessageResponse:
                    reply = boardVersions.Concat(mac).Concat(new[] { location })
                        .Concat(BitConverter.GetBytes(address0)).Concat(BitConverter.GetBytes(address1)).ToArray();
                    break;
                case MessageType.OmniSetRaftConfigurationMessageResponse:
                    // A set request carries the 1-based Omni selection where a reply has the
                    // 0-based definition.
                    radioConfig = (byte[])p.Clone();
                    radioConfig[0] = (byte)((byte)(p[0] - 1) % 13);
                    reply = radioConfig;
                    break;
                case MessageType.OmniGetRaftConfigurationMessageResponse:
                    reply = radioConfig;
                    break;
                case MessageType.OmniPodSetsRaftAddress:
                    address0 = BitConverter.ToUInt32(p, 0);
                    address1 = BitConverter.ToUInt32(p, 4);
                    reply = BitConverter.GetBytes(address0).Concat(BitConverter.GetBytes(address1)).ToArray();
                    break;
                case MessageType.OmniGetRaftAddressMessageResponse:
                    reply = BitConverter.GetBytes(address0).Concat(BitConverter.GetBytes(address1)).ToArray();
                    break;
                case MessageType.OmniResetRadioMessageResponse:
                    reply = p;
                    break;

                // Pod requests.
                case MessageType.OmniPodBatteryLifeMessageResponse:
                    reply = new byte[] { battery, 0 };
                    break;
                case MessageType.OmniPodGetSerialNumberMessageResponse:
                    reply = Encoding.ASCII.GetBytes(serialNumber);
                    break;
                case MessageType.PodBootloaderMode:
                    StartBootloader();
                    reply = new byte[0];
                    break;

                // Omni requests.
                case MessageType.Msg_GetVersionInfo:
                    // The controller runs the image last flashed into the DFU stand-in's folder.
                    string dfu = Environment.GetEnvironmentVariable("OMNI_DFU_DIR");
                    string flashed = dfu == null ? null : System.IO.Path.Combine(dfu, "tiva_firmware.bin");
                    reply = VersionOf(File.Exists(flashed) ? File.ReadAllBytes(flashed) : new byte[0], version).Concat(Encoding.ASCII.GetBytes(buildDate)).ToArray();
                    break;
                case MessageType.OmniGetSerialNumber:
                    reply = Encoding.ASCII.GetBytes(serialNumber);
                    break;
                case MessageType.OmniGetAggSerialNumber:
                    reply = Encoding.ASCII.GetBytes(aggSerialNumber);
                    break;
                case MessageType.OmniSetMotionData:
                    channel.Motion = new MotionDataSelection(p[0]);
                    reply = p;
                    break;
                case MessageType.OmniSetRawData:
                    channel.Raw = p;
                    reply = p;
                    break;
                case MessageType.OmniMaxSensitivity:
                    sensitivity = BitConverter.ToSingle(p, 0);
                    reply = p;
                    break;
                case MessageType.Msg_GetGamepadMode:
                    reply = new[] { gamepadMode };
                    break;
                case MessageType.Msg_ChangeGamepadMode:
                    gamepadMode = p[0];
                    reply = new[] { gamepadMode };
                    break;
                case MessageType.OmniBluetoothMessageResponse:
                    if (p[0] == (byte)BluetoothGetOrSet.SET)
                        bluetooth = p[1];
                    reply = new[] { bluetooth };
                    break;
                case MessageType.OmniGetRSSIMessageResponse:
                    // -45 dBm (0xD3) for each wireless pod present, 0 for an empty pipe.
                    reply = new byte[3];
                    for (int pipe = 1; pipe <= 3; pipe++)
                        reply[pipe - 1] = RadioPodsOn && wireless.ContainsKey(pipe) ? (byte)0xD3 : (byte)0;
                    break;
                case MessageType.OmniGetKeyState:
                    reply = new[] { (byte)(keyProgrammed ? 1 : 0) };
                    break;
                case MessageType.OmniSecureAuthenticationProtocolDeactivatedMovementResponse:
                    movementEnabled = false;
                    reply = new byte[0];
                    break;
                case MessageType.Msg_Board_EnableChallenge1:
                    // The device's answer is SHA-256 of the host's key, then its own random key;
                    // the second challenge succeeds with SHA-256 of that key (little-endian).
                    challengeKey = new byte[4];
                    new Random().NextBytes(challengeKey);
                    using (SHA256 sha = SHA256.Create())
                        reply = sha.ComputeHash(p).Concat(challengeKey).ToArray();
                    break;
                case MessageType.Msg_Board_EnableChallenge2:
                    using (SHA256 sha = SHA256.Create())
                        if (challengeKey != null && sha.ComputeHash(challengeKey).SequenceEqual(p))
                            movementEnabled = true;
                    reply = new[] { (byte)(movementEnabled ? 1 : 0) };
                    break;
                case MessageType.Msg_EnableGamepad:
                    reply = new byte[0];
                    break;
                case MessageType.Msg_SetFCCTestMode:
                    reply = p;
                    break;
                case MessageType.BootloaderPayload:
                    // The radio upgrade is answered by the notice that bootloader mode started.
                    StartBootloader();
                    return new List<OmniBaseMessage> { new OmniResponseMessage(MessageType.OmniEnableBootloaderModeMessage) { Pipe = request.Pipe, Payload = p } };
            }
            return reply == null ? new List<OmniBaseMessage>() : new List<OmniBaseMessage> { Reply(request, reply) };
        }

        /// <summary>
        /// The file in the temp folder that tells the pod USB bridge stand-in (PodUSBComms) that
        /// this wired pod sits in its bootloader.
        /// </summary>
        private string BootloaderMarker
        {
            get { return System.IO.Path.Combine(System.IO.Path.GetTempPath(), "omni_pod_bootloader_" + System.IO.Path.GetFileName(pty.Path)); }
        }

        /// <summary>
        /// A firmware image names its version in the text "FW-VERSION XX.YY" (hex); versions with
        /// their first two bytes (major, minor) set to it, or as they are when it names none.
        /// </summary>
        private static byte[] VersionOf(byte[] image, byte[] versions)
        {
            Match m = Regex.Match(Encoding.ASCII.GetString(image), @"FW-VERSION ([0-9A-F]{2})\.([0-9A-F]{2})");
            if (!m.Success)
                return versions;
            byte[] named = (byte[])versions.Clone();
            named[0] = Convert.ToByte(m.Groups[1].Value, 16);
            named[1] = Convert.ToByte(m.Groups[2].Value, 16);
            return named;
        }

        private void StartBootloader()
        {
            bootloaderMode = true;
            sentence.Clear();
            firmware.Clear();
            acks = 0;
            if (isPod && pty != null)
                File.WriteAllText(BootloaderMarker, "");
            bootloaderTimer = new Timer(EndBootloader, null, BootloaderIdle, Timeout.Infinite);
        }

        /// <summary>
        /// Gathers a firmware sentence (0xC0 ... 0xC0) and acknowledges it with a reply whose
        /// header byte holds the ack number, one more (mod 8) each time.
        /// </summary>
        private void TakeBootloaderByte(byte b)
        {
            if (b != BootloaderDelimiter)
            {
                if (sentence.Count > 0)
                    sentence.Add(b);
                return;
            }
            sentence.Add(b);
            if (sentence.Count == 1)
                return;
            Log.Line(name, "<-", "firmware sentence " + Log.Hex(sentence.ToArray()));
            firmware.AddRange(sentence);
            sentence.Clear();
            acks = (acks + 1) % 8;
            byte[] ack = { BootloaderDelimiter, (byte)(acks << 3), BootloaderDelimiter };
            pty.Write(ack);
            Log.Line(name, "->", "firmware ack " + Log.Hex(ack));
            bootloaderTimer.Change(BootloaderIdle, Timeout.Infinite);
        }

        /// <summary>
        /// The firmware stopped coming: back to frames, running the version the firmware names.
        /// The Omni tells that its radio restarts.
        /// </summary>
        private void EndBootloader(object state)
        {
            if (!bootloaderMode)
                return;
            bootloaderMode = false;
            boardVersions = VersionOf(firmware.ToArray(), boardVersions);
            if (isPod && pty != null)
                File.Delete(BootloaderMarker);
            Log.Line(name, "--", string.Format("bootloader mode ended, firmware {0:X2}.{1:X2}", boardVersions[0], boardVersions[1]));
            if (!isPod)
            {
                OmniBaseMessage notice = new OmniResponseMessage(MessageType.OmniDisableBootloaderModeMessageResponse);
                pty.Write(notice.Encode());
                Log.Line(name, "->", Describe(notice));
            }
        }

        /// <summary>
        /// One tick of the walk (stopped while movement is disabled), then the selected motion and
        /// raw data to each channel that asked for them.
        /// </summary>
        private void Stream(object state)
        {
            lock (this)
            {
                if (bootloaderMode)
                    return;
                bool stepped = false;
                if (movementEnabled)
                {
                    ticks++;
                    ringAngle = (ringAngle + TurnPerTick) % 360;
                    stepped = ticks % TicksPerStep == 0;
                    if (stepped)
                        steps++;
                }
                frameNumber++;
                foreach (Channel channel in Channels)
                {
                    if (channel.Motion.ToByte() != 0 && RadioPodsOn)
                        channel.Send(new OmniResponseMessage(MessageType.OmniMotionData) { Payload = MotionPayload(channel.Motion, stepped) }.Encode());
                    if (channel.Raw[0] != 0)
                        channel.Send(new OmniResponseMessage(MessageType.OmniRawData) { Payload = RawPayload(channel.Raw) }.Encode());
                }
            }
        }

        /// <summary>
        /// OmniMotionDataMessage's layout: the selection, then the selected fields.
        /// </summary>
        private byte[] MotionPayload(MotionDataSelection selection, bool stepped)
        {
            MemoryStream stream = new MemoryStream();
            BinaryWriter w = new BinaryWriter(stream);
            w.Write(selection.ToByte());
            if (selection.Timestamp) w.Write((uint)(DateTime.Now - started).TotalMilliseconds);
            if (selection.StepCount) w.Write(steps);
            if (selection.RingAngle) w.Write(ringAngle);
            if (selection.RingDelta) w.Write(movementEnabled ? TurnPerTick : 0f);
            if (selection.GamePadData) { w.Write((byte)127); w.Write((byte)(movementEnabled ? 0 : 127)); }
            if (selection.GunButtonData) w.Write((byte)0);
            if (selection.StepTrigger) w.Write((byte)(stepped ? 1 : 0));
            return stream.ToArray();
        }

        /// <summary>
        /// OmniRawDataMessage's layout. Pods are left out from the last while their data would
        /// not fit in a frame.
        /// </summary>
        private byte[] RawPayload(byte[] selection)
        {
            int count = selection[0] >> 4;
            bool timestamp = (selection[0] & 0x01) != 0;
            Func<int, int> flags = i => 1 + i / 2 < selection.Length ? (i % 2 == 0 ? selection[1 + i / 2] >> 4 : selection[1 + i / 2] & 0x0F) : 0;
            Func<int, int> size = c => 1 + (c + 1) / 2 + (timestamp ? 4 : 0) + Enumerable.Range(0, c).Sum(i =>
                ((flags(i) & 1) != 0 ? 2 : 0) + ((flags(i) & 2) != 0 ? 16 : 0) + ((flags(i) & 4) != 0 ? 12 : 0) + ((flags(i) & 8) != 0 ? 12 : 0));
            while (size(count) > MaxPayload)
                count--;

            MemoryStream stream = new MemoryStream();
            BinaryWriter w = new BinaryWriter(stream);
            w.Write((byte)((count << 4) | (timestamp ? 1 : 0)));
            for (int i = 0; i < count; i += 2)
                w.Write((byte)((flags(i) << 4) | (i + 1 < count ? flags(i + 1) : 0)));
            if (timestamp) w.Write((uint)(DateTime.Now - started).TotalMilliseconds);
            double half = ringAngle * Math.PI / 360;
            for (int i = 0; i < count; i++)
            {
                int f = flags(i);
                if ((f & 1) != 0) w.Write((ushort)frameNumber);
                if ((f & 2) != 0) foreach (float v in new[] { (float)Math.Cos(half), 0f, 0f, (float)Math.Sin(half) }) w.Write(v);
                if ((f & 4) != 0) foreach (float v in new[] { 0f, 0f, 1f }) w.Write(v);
                if ((f & 8) != 0) foreach (float v in new[] { 0f, 0f, movementEnabled ? TurnPerTick * 1000 / StreamInterval : 0f }) w.Write(v);
            }
            return stream.ToArray();
        }
    }
}
