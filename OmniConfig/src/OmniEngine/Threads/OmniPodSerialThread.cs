/*
 * Connects one serial port to the message system: bytes read from the port become messages passed
 * to the sendMsg callback, and messages given to MessageHandler are encoded and written to the
 * port. Nothing is read or written until a MSG_ONSS message opens the port and attaches the
 * receive event. StopSerial or OmniPodDisconnected closes the port again. Received bytes are
 * parsed one of two ways, chosen when the port opens: bootloader frames bounded by 0xC0 bytes, or
 * packets framed by SOP, a length byte and EOP. Packet state lives in buffer and bufferUsedLength,
 * so a packet cut short by an empty read resumes on the next receive event.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Diagnostics;
using OpenNETCF.IO.Ports;
using OmniCommon;
using OmniCommon.Messages;
using System.IO;

namespace OmniEngine.Threads
{
    class OmniPodSerialThread
    {
        /// <summary>
        /// Log file path for every WriteToFile variant. It is also the lock object for appends, and
        /// because string literals are interned, that lock is shared by all instances of this
        /// class.
        /// </summary>
        private const string fileName = @"C:\Temp\data_serial_pod.txt";

        /// <summary>
        /// Bounds on the packet length byte. A length outside 8..100 makes the receiver drop the
        /// bytes and look for the next SOP. MessageMaxLength also sizes buffer, so the largest
        /// accepted packet exactly fills it.
        /// </summary>
        private const int MessageMinLength = 8;
        private const int MessageMaxLength = 100;

        private const byte BootloaderFrameEnd = 0xC0;

        internal readonly string ThreadName;
        /// <summary>
        /// Second underscore-separated part of ThreadName, e.g. "Pod_COM12" gives "COM12". A name
        /// without an underscore makes the index throw, and the getter then returns an empty
        /// string.
        /// </summary>
        internal string ComPort
        {
            get
            {
                try
                {
                    string[] s = ThreadName.Split('_');
                    return s[1];
                }
                catch
                {
                    return "";
                }
            }
        }
        private Action<OmniBaseMessage> sendMsg;

        private SerialPort serialPort;
        /// <summary>
        /// Chooses the receive parser. It is assigned only when the port opens, so switching
        /// between bootloader and packet parsing means reopening the port.
        /// </summary>
        private bool isBootloaderMode = false;
        private bool outputToFile = false;

        /// <summary>
        /// writeLock serializes port writes from concurrent MessageHandler calls. readLock lets
        /// only one receive event drain the port at a time.
        /// </summary>
        private object writeLock = new object();
        private object readLock = new object();

        /// <summary>
        /// Bytes of the bootloader frame in progress; an empty list means no frame has started.
        /// </summary>
        private List<byte> bootloaderResponse = new List<byte>();

        /// <summary>
        /// Packet being assembled. bufferUsedLength counts the stored bytes and is kept between
        /// receive events, so ProcessNormalMessage can resume where a read ran dry.
        /// </summary>
        private byte[] buffer = new byte[MessageMaxLength];
        private int bufferUsedLength = 0;

        /// <summary>
        /// No port is opened here; logData only turns on file logging.
        /// </summary>
        internal OmniPodSerialThread(string threadName, Action<OmniBaseMessage> sMsg, bool logData = false)
        {
            ThreadName = threadName;
            sendMsg = sMsg;
            outputToFile = logData;
        }

        /// <summary>
        /// Collects bootloader replies between two BootloaderFrameEnd bytes. While no frame is
        /// open, other bytes are dropped. The first 0xC0 opens a frame and the next one closes it.
        /// The whole frame, both delimiters included, is logged and sent as an
        /// OmniFirmwareDataMessage. Example: C0 05 A1 C0 yields a 4-byte message. The closing byte
        /// resets the list, so a following C0 opens the next frame.
        /// </summary>
        private void CaptureBootloaderResponses(byte byte_in)
        {
            if (byte_in == BootloaderFrameEnd)
            {
                if (bootloaderResponse.Count == 0)
                {
                    bootloaderResponse.Add(byte_in);
                }
                else
                {
                    bootloaderResponse.Add(byte_in);  // append end

                    WriteToFile(bootloaderResponse.ToArray(), true, true);

                    OmniFirmwareDataMessage msg = new OmniFirmwareDataMessage(bootloaderResponse.ToArray())
                    {
                        ComPort = this.ComPort,
                        Thread = this.ThreadName
                    };
                    sendMsg(msg);

                    bootloaderResponse = new List<byte>();
                }
            }
            else
            {
                if (bootloaderResponse.Count != 0)
                    bootloaderResponse.Add(byte_in);
            }
        }

        /// <summary>
        /// Reads one packet, resuming from the saved buffer state. bufferUsedLength picks the
        /// stage: 0 means searching for SOP, 1 means SOP is stored and the length byte is next, and
        /// anything higher means the body is partly read. The length byte is the total packet size,
        /// counting SOP and itself, so buffer[1] - 2 more bytes follow those two. A read of -1
        /// counts as no data: the method returns true and keeps the partial packet.
        /// </summary>
        private bool ProcessNormalMessage() // false if message was successfully processed
                                            // true if not (read issue) // keep reading
        {
            int i;

            switch (bufferUsedLength)
            {
                case 0:
                    i = serialPort.ReadByte();
                    if (i == -1) return true;

                    WriteToFile((byte)i); // debug: output

                    // A byte that is not SOP is discarded. The method then returns false, so the
                    // caller reads again.
                    if ((byte)i == consts.SOP)
                    {
                        AddToBuffer(consts.SOP);

                        i = serialPort.ReadByte();
                        if (i == -1) return true;

                        WriteToFile((byte)i); // debug: output
                        // A bad length means the SOP byte did not start a real packet. The stored
                        // SOP is dropped and the search restarts with the next byte.
                        if (i < MessageMinLength || i > MessageMaxLength)
                        {
                            ClearBuffer(); // Not a message, reset everything, abort.
                            return false;
                        }
                        AddToBuffer((byte)i);

                        bool hasReadIssue = false;
                        for (int j = 0; j < (buffer[1] - 2); j++)
                        {
                            i = serialPort.ReadByte();

                            if (i == -1)
                            {
                                hasReadIssue = true;
                                break;
                            }

                            AddToBuffer((byte)i);
                        }

                        WriteToFile(buffer); // debug

                        if (hasReadIssue) return true;

                        // A complete packet must end in EOP before it is decoded. Whether it is
                        // sent or rejected, the buffer is reset afterward.
                        if (buffer[bufferUsedLength - 1] == consts.EOP)
                        {
                            OmniBaseMessage msg = OmniCommon.OmniPacketBuilder.decodePacket(buffer, bufferUsedLength);
                            // A null result from decodePacket is logged as a CRC failure, and the
                            // packet is dropped.
                            if (msg != null)
                            {
                                msg.Thread = ThreadName;
                                msg.ComPort = ComPort;
                                sendMsg(msg);
                            }
                            else
                            {
                                WriteToFile_FailedCRC();
                            }
                        } else
                        {
                            WriteToFile_EOPFailure();
                        }

                        ClearBuffer();
                    }

                    break;

                // Reached when a read ran dry right after SOP in an earlier call. It continues
                // from the length byte exactly as case 0 does.
                case 1:
                    i = serialPort.ReadByte();
                    if (i == -1) return true;

                    WriteToFile((byte)i); // debug: output

                    if (i < MessageMinLength || i > MessageMaxLength)
                    {
                        ClearBuffer(); // Not a message, reset everything, abort.
                        return false;
                    }
                    AddToBuffer((byte)i);

                    bool hasReadIssue2 = false;
                    for (int j = 0; j < (buffer[1] - 2); j++)
                    {
                        i = serialPort.ReadByte();

                        if (i == -1)
                        {
                            hasReadIssue2 = true;
                            break;
                        }

                        AddToBuffer((byte)i);
                    }

                    WriteToFile(buffer); // debug

                    if (hasReadIssue2) return true;

                    if (buffer[bufferUsedLength - 1] == consts.EOP)
                    {
                        OmniBaseMessage msg = OmniCommon.OmniPacketBuilder.decodePacket(buffer, bufferUsedLength);
                        if (msg != null)
                        {
                            msg.Thread = ThreadName;
                            msg.ComPort = ComPort;
                            sendMsg(msg);
                        }
                        else
                        {
                            WriteToFile_FailedCRC();
                        }
                    }
                    else
                    {
                        WriteToFile_EOPFailure();
                    }

                    ClearBuffer();

                    break;

                default:
                    bool hasReadIssue3 = false;

                    // bufferUsedLength - 2 body bytes are already stored, so counting resumes
                    // there. Example: length 10 with 5 bytes stored runs j from 3 to 7, five more
                    // reads, ending with 10 bytes.
                    for (int j = bufferUsedLength - 2; j < (buffer[1] - 2); j++)
                    {
                        i = serialPort.ReadByte();

                        if (i == -1)
                        {
                            hasReadIssue3 = true;
                            break;
                        }

                        AddToBuffer((byte)i);
                    }

                    WriteToFile(buffer); // debug

                    if (hasReadIssue3) return true;
                    if (buffer[bufferUsedLength - 1] == consts.EOP)
                    {
                        OmniBaseMessage msg = OmniCommon.OmniPacketBuilder.decodePacket(buffer, bufferUsedLength);
                        if (msg != null)
                        {
                            msg.Thread = ThreadName;
                            msg.ComPort = ComPort;
                            sendMsg(msg);
                        }
                        else
                        {
                            WriteToFile_FailedCRC();
                        }
                    }
                    else
                    {
                        WriteToFile_EOPFailure();
                    }

                    ClearBuffer();

                    break;
            }
            return false;
        }

        /// <summary>
        /// Callers never store more bytes than the length byte allows, which is at most
        /// MessageMaxLength, so the index stays inside buffer.
        /// </summary>
        private void AddToBuffer(byte b)
        {
            buffer[bufferUsedLength] = b;
            bufferUsedLength++;
        }

        /// <summary>
        /// Allocates a fresh array and returns the parser to the SOP search stage.
        /// </summary>
        private void ClearBuffer()
        {
            buffer = new byte[MessageMaxLength];
            bufferUsedLength = 0;
        }

        /// <summary>
        /// Drains the port until a read returns -1. TryEnter waits at most 1 ms. An event that
        /// cannot get readLock returns without reading and leaves the new bytes to the loop already
        /// holding the lock.
        /// </summary>
        private void serialPort_ReceivedEvent(object sender, SerialReceivedEventArgs e)
        {
            if (Monitor.TryEnter(readLock, 1))
            {
                bool processMessages = true;
                while (processMessages)
                {
                    if (isBootloaderMode)
                    {
                        int bootloaderResponseBytes = serialPort.ReadByte();
                        if (bootloaderResponseBytes != -1)
                        {
                            WriteToFile((byte)bootloaderResponseBytes);
                            CaptureBootloaderResponses((byte)bootloaderResponseBytes);
                        }
                        else
                        {
                            processMessages = false;
                        }
                    }
                    else
                    {
                        bool hasReadIssue = ProcessNormalMessage();
                        // Logs the point where a packet was cut short. A -1 read with an empty
                        // buffer is an ordinary idle read and is not logged.
                        if (hasReadIssue && bufferUsedLength != 0)
                        {
                            WriteToFile_FailedAtIndex(bufferUsedLength);
                        }
                        processMessages = !hasReadIssue;
                    }
                }

                Monitor.Exit(readLock);
            }
        }

        /// <summary>
        /// Handles messages from the rest of the engine. Port setup and teardown happen inline.
        /// Response messages put their bytes in data, and the end of the method writes those bytes
        /// to the port. Types with an empty case, and types not listed, send nothing.
        /// </summary>
        internal void MessageHandler(OmniBaseMessage msg)
        {
            byte[] data = null;
            switch (msg.MsgType)
            {
                case MessageType.MSG_ONSS: // Power Up  (or from release)
                    OmniPodStartSerialPortMessage m = (OmniPodStartSerialPortMessage)msg;

                    try
                    {
                        // The \\.\ prefix is the Win32 device namespace, which port names above
                        // COM9 require.
                        string port = @"\\.\" + m.Port; //"COM12"

                        serialPort = new SerialPort(port, m.Baud, Parity.None, 8, OpenNETCF.IO.Ports.StopBits.One);
                        serialPort.Open();
                        serialPort.DiscardInBuffer(); //clear out any stale data
                        serialPort.DiscardOutBuffer(); //clear out any stale data
                        isBootloaderMode = m.isBootloaderMode;

                        // The receive handler is attached only after stale data is discarded, so
                        // parsing starts on an empty input buffer.
                        serialPort.ReceivedEvent += new SerialReceivedEventHandler(this.serialPort_ReceivedEvent);

                        msg = new OmniPodSerialPortOpenedMessage()
                        {
                            Thread = ThreadName,
                            ComPort = ComPort
                        };
                        sendMsg(msg);
                    }
                    catch (Exception e)
                    {
                        Debug.Print(e.Message);

                        // The failure message carries the requested port name, not ComPort.
                        OmniPodSerialPortFailedMessage ret = new OmniPodSerialPortFailedMessage()
                        {
                            ComPort = m.Port
                        };
                        sendMsg(ret);
                    }
                    break;

                case MessageType.OmniPodBatteryLifeMessageResponse:
                case MessageType.OmniSetRaftConfigurationMessageResponse:
                case MessageType.OmniPodSetsRaftAddress:
                case MessageType.OmniPodGetSerialNumberMessageResponse:
                case MessageType.OmniGetRaftAddressMessageResponse:
                case MessageType.OmniGetRaftConfigurationMessageResponse:
                case MessageType.PodBootloaderMode:
                    data = msg.Encode();
                    break;

                case MessageType.OmniBoardInfoMessageResponse:
                    data = msg.Encode();
                    break;

                case MessageType.OmniFirmwareDataMessageResponse: // receive a converted sentence ready to be handle as a firmware payload
                    // Sends the already converted firmware bytes unchanged. It also drops any
                    // partly captured bootloader frame, so the reply to this write is framed from
                    // its first byte.
                    data = ((OmniFirmwareDataMessage)msg).Sentence.data_converted.ToArray();
                    bootloaderResponse.Clear();
                    break;

                case MessageType.GENERIC_RESPONSE_DATA_PAYLOAD:
                    GenericMessage m2 = (GenericMessage)msg;
                    data = OmniPacketBuilder.buildPacket(m2.CommandToUse, m2.Payload, m2.PipeStatusByte);
                    break;

                case MessageType.StopSerial:
                case MessageType.OmniPodDisconnected:
                    try
                    {
                        // The port is closed even when discarding its buffers fails. Close errors
                        // are swallowed and serialPort is nulled in every case. A later write then
                        // throws inside the send try and reports a port failure.
                        if (serialPort != null)
                        {
                            try
                            {
                                serialPort.DiscardInBuffer(); //clear out any stale data
                                serialPort.DiscardOutBuffer(); //clear out any stale data
                            }
                            finally
                            {
                                serialPort.Close();
                            }
                        }
                    }
                    catch { }

                    serialPort = null;
                    // Only a disconnect is forwarded, tagged with this thread's name and port;
                    // StopSerial ends without sending anything.
                    if (msg.MsgType == MessageType.OmniPodDisconnected)
                    {
                        msg.ComPort = ComPort;
                        msg.Thread = ThreadName;
                        sendMsg(msg);
                    }

                    break;

                case MessageType.MSG_ONFD_INCOMING: // Send discovery prompts
                    break;

                case MessageType.MSG_OSPS:
                    break;

                case MessageType.MSG_FE:
                    break;

                case MessageType.MSG_OCS:
                    break;
            }

            // Data of four bytes or fewer is never written. The bytes are logged before the write,
            // so the log shows every attempt, including ones that fail.
            if (data != null && data.Length > 4)
            {
                try
                {
                    WriteToFile(data, false); // debug: output
                    lock (writeLock)
                    {
                        serialPort.Write(data, 0, data.Length);
                    }
                }
                catch (Exception e)
                {
                    Debug.Print(e.Message);

                    OmniPodSerialPortFailedMessage ret = new OmniPodSerialPortFailedMessage()
                    {
                        ComPort = ComPort
                    };
                    sendMsg(ret);
                }
            }
        }

        /// <summary>
        /// Logs one received byte as a timestamped hex line, with the millisecond field padded to
        /// three digits.
        /// </summary>
        private void WriteToFile(byte b)
        {
            if (outputToFile) // debug
            {
                DateTime now = DateTime.Now;
                string dataline = string.Format("{0} ({1:D3} ms) - R - {2:X2}", now.ToString(), now.Millisecond, b);
                lock (fileName)
                {
                    using (StreamWriter sw = File.AppendText(fileName))
                    {
                        sw.WriteLine(dataline);
                        sw.Flush();
                    }
                }
            }
        }

        private void WriteToFile(byte[] bytes, bool reading = true, bool bootloader = false)
        {
            if (outputToFile) // debug
            {
                DateTime now = DateTime.Now;
                // Sets how many bytes to dump: for received packets only the filled part of the
                // 100-byte buffer, and for bootloader frames and writes the whole array.
                int e = ((bootloader) ? bytes.Length : ((reading) ? bufferUsedLength : bytes.Length));
                string dataline = string.Format("{0} ({1:D3} ms) - {2} - ",
                    now.ToString(), now.Millisecond,
                    (reading) ? "R" : "W");
                for (int i = 0; i < e; i++)
                    dataline += string.Format("x{0:X2}", bytes[i]);
                lock (fileName)
                {
                    using (StreamWriter sw = File.AppendText(fileName))
                    {
                        sw.WriteLine(dataline);
                        sw.Flush();
                    }
                }
            }
        }

        /// <summary>
        /// Logs that a packet ending in EOP failed to decode.
        /// </summary>
        private void WriteToFile_FailedCRC()
        {
            if (outputToFile) // debug
            {
                DateTime now = DateTime.Now;
                string dataline = string.Format("{0} ({1:D3} ms) - R - Failed to pass CRC", now.ToString(), now.Millisecond);
                lock (fileName)
                {
                    using (StreamWriter sw = File.AppendText(fileName))
                    {
                        sw.WriteLine(dataline);
                        sw.Flush();
                    }
                }
            }
        }

        /// <summary>
        /// Logs that a packet's final byte was not EOP.
        /// </summary>
        private void WriteToFile_EOPFailure()
        {
            if (outputToFile) // debug
            {
                DateTime now = DateTime.Now;
                string dataline = string.Format("{0} ({1:D3} ms) - R - EOP failure", now.ToString(), now.Millisecond);
                lock (fileName)
                {
                    using (StreamWriter sw = File.AppendText(fileName))
                    {
                        sw.WriteLine(dataline);
                        sw.Flush();
                    }
                }
            }
        }

        /// <summary>
        /// Logs how many bytes of a packet were stored when a read returned no data.
        /// </summary>
        private void WriteToFile_FailedAtIndex(int index)
        {
            if (outputToFile) // debug
            {
                DateTime now = DateTime.Now;
                string dataline = string.Format("{0} ({1:D3} ms) - R - failed to read; index is {2}", now.ToString(), now.Millisecond, index);
                lock (fileName)
                {
                    using (StreamWriter sw = File.AppendText(fileName))
                    {
                        sw.WriteLine(dataline);
                        sw.Flush();
                    }
                }
            }
        }

    }
}
