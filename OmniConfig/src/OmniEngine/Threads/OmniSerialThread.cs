#define DEBUG

using OmniCommon;
using OmniCommon.Messages;
using OpenNETCF.IO.Ports;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Threading;

namespace OmniEngine.Threads {
	/// <summary>
	/// Reads framed packets from a serial port and forwards decoded messages through sendMsg. In
	/// bootloader mode it gathers 192-delimited replies instead. writeLock serializes writes and
	/// readLock serializes reads.
	/// </summary>
	class OmniSerialThread {
		/// <summary>
		/// Also used as the lock object for logging. A string constant is interned, so every
		/// instance shares this lock and this file.
		/// </summary>
		const string fileName = @"C:\Temp\data_serial.txt";
		/// <summary>
		/// Bounds for the packet length byte, which counts the whole packet including SOT and the
		/// length byte itself. MessageMaxLength also sizes buffer, so an accepted length never
		/// overruns it.
		/// </summary>
		const int MessageMinLength = 8;
		const int MessageMaxLength = 100;

		internal readonly string ThreadName;
		/// <summary>
		/// Static, so every instance uses the callback passed to the most recent constructor.
		/// </summary>
		private static Action<OmniBaseMessage> sendMsg;

		// The serial port to use:
		System.IO.Ports.SerialPort W10_serialPort;
		OpenNETCF.IO.Ports.SerialPort W8_serialPort;
		StreamWriter streamWriter;

		/// <summary>
		/// Selects the System.IO.Ports port on Windows 10 and the OpenNETCF port otherwise. Only
		/// the matching port field is ever set.
		/// </summary>
		bool windows10 = false;

		/// <summary>
		/// Set when a WBLPayload message is decoded and cleared by SwitchToNormalMode. While set,
		/// incoming bytes skip packet framing.
		/// </summary>
		bool isBootloaderMode = false;

		// Log data?
		bool outputToFile = false;

		// Thread locks
		object writeLock = new object();
		object readLock = new object();




		// Bootloader:
		List<byte> bootloaderResponse = new List<byte>();



		// Buffer to track the input
		byte[] buffer = new byte[MessageMaxLength];
		/// <summary>
		/// Count of bytes of the current packet received so far. It survives between receive
		/// events, so a packet split across reads resumes where it stopped.
		/// </summary>
		int bufferUsedLength = 0;




		internal OmniSerialThread(string threadName, Action<OmniBaseMessage> sMsg, bool logData = false) {
			ThreadName = threadName;
			sendMsg = sMsg;
			outputToFile = logData;

			// Check the OS version:
			OperatingSystemDetector osd = new OperatingSystemDetector();
			windows10 = (osd.Version == WindowsVersions.W_10);
		}
		/// <summary>
		/// A 192 byte with nothing collected opens a reply, and the next 192 closes it. The whole
		/// reply, both delimiters included, is logged and sent as an OmniFirmwareDataMessage. Bytes
		/// outside a reply are dropped.
		/// </summary>
		void CaptureBootloaderResponses(byte byte_in) {

			// It is either the ending char, or not:
			if (byte_in == 192) {

				// Nothing yet?
				if (bootloaderResponse.Count == 0) {
					bootloaderResponse.Add(byte_in);

					// Send it on:
				} else {
					bootloaderResponse.Add(byte_in);

					WriteToFile(bootloaderResponse.ToArray(), true, true);

					OmniFirmwareDataMessage rspMsg = new OmniFirmwareDataMessage(bootloaderResponse.ToArray());
					rspMsg.Thread = ThreadName;
					sendMsg(rspMsg);

					bootloaderResponse = new List<byte>();

				}
			} else {
				if (bootloaderResponse.Count == 0) {
					// Ignore it
				} else {
					bootloaderResponse.Add(byte_in);
				}
			}
		}




		/// <summary>
		/// Returns a boolean indicating whether or not the port has closed:
		/// </summary>
		const byte EOT = 190;
		const byte SOT = 239;
		/// <summary>
		/// Reads at most one packet. Returns true when a read finds no byte, leaving any partial
		/// packet in buffer for the next event; false means the caller keeps reading. The switch
		/// resumes by what is already held: 0 waits for SOT, 1 needs the length byte, more needs
		/// the rest.
		/// </summary>
		bool W8_ProcessNormalMessage() {

			int cin;
			bool failed;
			int x;
			OmniBaseMessage msg;

			switch (bufferUsedLength) {
				case 0:


					cin = W8_serialPort.ReadByte();
					if (cin == -1)
						return true;
					WriteToFile((byte)cin);

					// We are at zero length; this might be a new message
					// It also might not be ...
					if (((byte)cin) == SOT) {
						AddToBuffer(SOT);

						// Looks like there are many alternatives that we will have to deal with:



						// Next byte should be a length:
						cin = W8_serialPort.ReadByte();
						if (cin == -1)
							return true;
						WriteToFile((byte)cin);

						// Can be a range ...
						if (cin < OmniSerialThread.MessageMinLength || cin > OmniSerialThread.MessageMaxLength) {
							ClearBuffer();
							return false;
						}
						AddToBuffer((byte)cin);

						//We are ready to start reading until we have enough to make a new message
						failed = false;
						// buffer[1] is the total packet length and two bytes are already stored.
						// Example: length 8 reads 6 more, leaving bufferUsedLength 8 with EOT
						// expected at buffer[7].
						for (x = 0; x < (buffer[1] - 2); x++) {
							cin = W8_serialPort.ReadByte();
							if (cin == -1) {
								failed = true;
								break;
							}
							AddToBuffer((byte)cin);
						}

						// Logs only the bufferUsedLength bytes received, even when the read
						// stopped partway.
						WriteToFile(buffer);
						if (failed)
							return true;

						// Check the end of the packet
						if (buffer[bufferUsedLength - 1] == EOT) {
							msg = OmniPacketBuilder.decodePacket(buffer, bufferUsedLength);
							if (msg != null) {
								// From here on the receive handlers pass bytes to
								// CaptureBootloaderResponses instead of this method.
								if (msg.MsgType == MessageType.OmniEnableBootloaderModeMessage)
									isBootloaderMode = true;
								sendMsg(msg);
							} else
								WriteToFile_FailedCRC();
						} else
							WriteToFile_EOPFailure();
						ClearBuffer();
					}
					break;
				case 1:

					cin = W8_serialPort.ReadByte();
					if (cin == -1)
						return true;
					WriteToFile((byte)cin);

					// Can be a range ...
					if (cin < OmniSerialThread.MessageMinLength || cin > OmniSerialThread.MessageMaxLength) {
						ClearBuffer();
						return false;
					}
					AddToBuffer((byte)cin);

					//We are ready to start reading until we have enough to make a new message
					failed = false;
					for (x = 0; x < (buffer[1] - 2); x++) {
						cin = W8_serialPort.ReadByte();
						if (cin == -1) {
							failed = true;
							break;
						}
						AddToBuffer((byte)cin);
					}

					WriteToFile(buffer);
					if (failed)
						return true;

					// Check the end of the packet
					if (buffer[bufferUsedLength - 1] == EOT) {
						msg = OmniPacketBuilder.decodePacket(buffer, bufferUsedLength);
						if (msg != null) {
							if (msg.MsgType == MessageType.OmniEnableBootloaderModeMessage)
								isBootloaderMode = true;
							sendMsg(msg);
						} else
							WriteToFile_FailedCRC();
					} else
						WriteToFile_EOPFailure();
					ClearBuffer();

					break;
				default:
					//Read the remaining bytes ...
					failed = false;
					// Resumes the count. With bufferUsedLength 5 and length 8, x runs 3 to 5,
					// reading the last 3 bytes.
					for (x = bufferUsedLength - 2; x < (buffer[1] - 2); x++) {
						cin = W8_serialPort.ReadByte();
						if (cin == -1) {
							failed = true;
							break;
						}
						AddToBuffer((byte)cin);
					}
					WriteToFile(buffer);
					if (failed)
						return true;

					// Check the end of the packet
					if (buffer[bufferUsedLength - 1] == EOT) {
						msg = OmniPacketBuilder.decodePacket(buffer, bufferUsedLength);
						if (msg != null) {
							if (msg.MsgType == MessageType.OmniEnableBootloaderModeMessage)
								isBootloaderMode = true;
							sendMsg(msg);
						} else
							WriteToFile_FailedCRC();
					} else
						WriteToFile_EOPFailure();
					ClearBuffer();

					break;
			}
			return false;
		}



		/// <summary>
		/// Maps both "nothing queued" and a read timeout to -1, so this path reports end of data
		/// the way the W8 reads are checked, instead of blocking or throwing.
		/// </summary>
		int W10_ReadByte() {

			// Return -1 if there are no bytes available ...
			if (W10_serialPort.BytesToRead == 0)
				return -1;

			// Otherwise, try to read one ...
			try {
				return W10_serialPort.ReadByte();
			} catch (TimeoutException) {
				return -1;
			}
		}

		/// <summary>
		/// Same framing as W8_ProcessNormalMessage, reading through W10_ReadByte; keep the two in
		/// step.
		/// </summary>
		bool W10_ProcessNormalMessage() {

			int cin;
			bool failed;
			int x;
			OmniBaseMessage msg;

			switch (bufferUsedLength) {
				case 0:


					cin = W10_ReadByte();
					if (cin == -1)
						return true;
					WriteToFile((byte)cin);

					// We are at zero length; this might be a new message
					// It also might not be ...
					if (((byte)cin) == SOT) {
						AddToBuffer(SOT);

						// Looks like there are many alternatives that we will have to deal with:

						// Next byte should be a length:
						cin = W10_ReadByte();
						if (cin == -1)
							return true;
						WriteToFile((byte)cin);

						// Can be a range ...
						if (cin < OmniSerialThread.MessageMinLength || cin > OmniSerialThread.MessageMaxLength) {
							ClearBuffer();
							return false;
						}
						AddToBuffer((byte)cin);

						//We are ready to start reading until we have enough to make a new message
						failed = false;
						for (x = 0; x < (buffer[1] - 2); x++) {
							cin = W10_ReadByte();
							if (cin == -1) {
								failed = true;
								break;
							}
							AddToBuffer((byte)cin);
						}

						WriteToFile(buffer);
						if (failed)
							return true;

						// Check the end of the packet
						if (buffer[bufferUsedLength - 1] == EOT) {
							msg = OmniPacketBuilder.decodePacket(buffer, bufferUsedLength);
							if (msg != null) {
								if (msg.MsgType == MessageType.OmniEnableBootloaderModeMessage)
									isBootloaderMode = true;
								sendMsg(msg);
							} else
								WriteToFile_FailedCRC();
						} else
							WriteToFile_EOPFailure();
						ClearBuffer();
					}
					break;
				case 1:

					cin = W10_ReadByte();
					if (cin == -1)
						return true;
					WriteToFile((byte)cin);

					// Can be a range ...
					if (cin < OmniSerialThread.MessageMinLength || cin > OmniSerialThread.MessageMaxLength) {
						ClearBuffer();
						return false;
					}
					AddToBuffer((byte)cin);

					//We are ready to start reading until we have enough to make a new message
					failed = false;
					for (x = 0; x < (buffer[1] - 2); x++) {
						cin = W10_ReadByte();
						if (cin == -1) {
							failed = true;
							break;
						}
						AddToBuffer((byte)cin);
					}

					WriteToFile(buffer);
					if (failed)
						return true;

					// Check the end of the packet
					if (buffer[bufferUsedLength - 1] == EOT) {
						msg = OmniPacketBuilder.decodePacket(buffer, bufferUsedLength);
						if (msg != null) {
							if (msg.MsgType == MessageType.OmniEnableBootloaderModeMessage)
								isBootloaderMode = true;
							sendMsg(msg);
						} else
							WriteToFile_FailedCRC();
					} else
						WriteToFile_EOPFailure();
					ClearBuffer();

					break;
				default:
					//Read the remaining bytes ...
					failed = false;
					for (x = bufferUsedLength - 2; x < (buffer[1] - 2); x++) {
						cin = W10_ReadByte();
						if (cin == -1) {
							failed = true;
							break;
						}
						AddToBuffer((byte)cin);
					}
					WriteToFile(buffer);
					if (failed)
						return true;

					// Check the end of the packet
					if (buffer[bufferUsedLength - 1] == EOT) {
						msg = OmniPacketBuilder.decodePacket(buffer, bufferUsedLength);
						if (msg != null) {
							if (msg.MsgType == MessageType.OmniEnableBootloaderModeMessage)
								isBootloaderMode = true;
							sendMsg(msg);
						} else
							WriteToFile_FailedCRC();
					} else
						WriteToFile_EOPFailure();
					ClearBuffer();

					break;
			}
			return false;
		}



		/// <summary>
		/// No bounds check here; the 8 to 100 length check keeps bufferUsedLength within buffer.
		/// </summary>
		void AddToBuffer(byte b) {
			buffer[bufferUsedLength] = b;
			++bufferUsedLength;
		}

		void ClearBuffer() {
			buffer = new byte[MessageMaxLength];
			bufferUsedLength = 0;
		}



		void W10_serialPort_DataReceived(object sender, SerialDataReceivedEventArgs e) {

			// This only gets an event ...
			// 1. When the message is full
			// 2. After some unknown ammount of time on a timeout

			if (Monitor.TryEnter(readLock, 1)) {
				try {
					bool stayInLoop = true;
					while (stayInLoop) {

						if (isBootloaderMode) {
							int cin = W10_ReadByte();
							if (cin != -1) {
								WriteToFile((byte)cin);
								CaptureBootloaderResponses((byte)cin);
							} else
								stayInLoop = false;
						} else {
							bool failed = W10_ProcessNormalMessage();
							// A stop partway through a packet is logged with the count held; the
							// partial packet stays for the next event.
							if (failed && bufferUsedLength != 0)
								WriteToFile_FailedAtIndex(bufferUsedLength);
							stayInLoop = !failed;
						}
					}
				} catch { }
				Monitor.Exit(readLock);
			}

		}

		void W8_serialPort_ReceivedEvent(object sender, SerialReceivedEventArgs e) {

			// This only gets an event ...
			// 1. When the message is full
			// 2. After some unknown ammount of time on a timeout

			if (Monitor.TryEnter(readLock, 1)) {
				try {
					bool stayInLoop = true;
					while (stayInLoop) {

						if (isBootloaderMode) {
							int cin = W8_serialPort.ReadByte();
							if (cin != -1) {
								WriteToFile((byte)cin);
								CaptureBootloaderResponses((byte)cin);
							} else
								stayInLoop = false;
						} else {
							bool failed = W8_ProcessNormalMessage();
							if (failed && bufferUsedLength != 0)
								WriteToFile_FailedAtIndex(bufferUsedLength);
							stayInLoop = !failed;
						}
					}
				} catch { }
				Monitor.Exit(readLock);
			}

		}


		internal void MessageHandler(OmniBaseMessage msg) {

			byte[] buffer = null;

			switch (msg.MsgType) {
				case MessageType.StartSerial:

					try {

						// Need to figure out which com port to use ...
						OmniStartSerialPortMessage spMsg = (OmniStartSerialPortMessage)msg;

						// Start the comm port
						if (windows10) {
							// The port is opened and both buffers discarded before the handler is
							// attached, so stale bytes from before the connection are not framed.
							W10_serialPort = new System.IO.Ports.SerialPort(spMsg.Port, spMsg.Baud, System.IO.Ports.Parity.None, 8, System.IO.Ports.StopBits.One);

							// Configure the serial port bits
							W10_serialPort.ReadBufferSize = 1024;

							// Connect the serial port:
							W10_serialPort.Open();
							W10_serialPort.DiscardInBuffer();
							W10_serialPort.DiscardOutBuffer();

							// Hook it up to an event:
							W10_serialPort.DataReceived += W10_serialPort_DataReceived;
							// A ReadByte that races with BytesToRead times out after 1 ms instead
							// of blocking, and W10_ReadByte turns that timeout into -1.
							W10_serialPort.ReadTimeout = 1; // millisecond
						} else {

							// The \\.\ device namespace prefix lets Win32 open ports numbered
							// above COM9.
							string port = @"\\.\" + spMsg.Port;

							W8_serialPort = new OpenNETCF.IO.Ports.SerialPort(port, spMsg.Baud, OpenNETCF.IO.Ports.Parity.None, 8, OpenNETCF.IO.Ports.StopBits.One);

							// Configure the serial port bits
							W8_serialPort.ReadBufferSize = 1024;

							// Connect the serial port:
							W8_serialPort.Open();
							W8_serialPort.DiscardInBuffer();
							W8_serialPort.DiscardOutBuffer();

							// Hook it up to an event:
							W8_serialPort.ReceivedEvent += W8_serialPort_ReceivedEvent;
						}
						WriteToFile_Motion_Start();

						sendMsg(new OmniSerialPortOpenedMessage());

					} catch (Exception ex) {
						Debug.Print(ex.Message);
						OmniSerialPortFailedMessage failMsg = new OmniSerialPortFailedMessage();
						sendMsg(failMsg);
						W10_serialPort = null;
						W8_serialPort = null;
					}


					break;

				case MessageType.OmniGetRaftAddressMessageResponse:
				case MessageType.OmniPodBatteryLifeMessageResponse:
				case MessageType.Msg_GetGamepadMode:
				case MessageType.OmniSetMotionData:
				case MessageType.OmniSetRawData:
				case MessageType.FirmwareData:
				case MessageType.Firmware256:
				case MessageType.FirmwareInverted:
				case MessageType.BootloaderPayload:
				case MessageType.BootloaderPing:
				case MessageType.OmniGetRaftConfigurationMessageResponse:
				case MessageType.OmniSetRaftConfigurationMessageResponse:
				case MessageType.GetBootLoaderVersion:
				case MessageType.OmniBoardInfoMessageResponse:
				case MessageType.Msg_GetVersionInfo:
				case MessageType.OmniGetKeyState:
				case MessageType.OmniSecureAuthenticationProtocolDeactivatedMovementResponse:
				case MessageType.Msg_Board_EnableChallenge2:
				case MessageType.Msg_Board_EnableChallenge1:
				case MessageType.OmniGetRSSIMessageResponse:
				case MessageType.OmniBluetoothMessageResponse:
				case MessageType.Msg_EnableGamepad:
				case MessageType.Msg_SetFCCTestMode:
				case MessageType.OmniResetRadioMessageResponse:
				case MessageType.Msg_ChangeGamepadMode:
				case MessageType.OmniGetSerialNumber:
				case MessageType.OmniGetAggSerialNumber:
				case MessageType.OmniPodGetSerialNumberMessageResponse:
				case MessageType.OmniMaxSensitivity:
				case MessageType.ClearLog:
					// These types are framed by their own Encode, and the result is written below
					// if it is longer than 4 bytes.
					buffer = msg.Encode();
					break;

				case MessageType.FirmwareDataToConvert:
					buffer = msg.Encode();
					break;

				case MessageType.OmniFirmwareDataMessageResponse:
					// Converted firmware data is written raw, not wrapped by Encode. Clearing
					// collected replies keeps leftovers from an earlier exchange out of the reply
					// to this block.
					buffer = ((OmniFirmwareDataMessage)msg).Sentence.data_converted.ToArray();
					bootloaderResponse.Clear();

					break;

				case MessageType.OmniDisableBootloaderModeMessage:
					// Only the mode flag changes. buffer stays null, so nothing goes to the
					// device, and the message is echoed back tagged with ThreadName.
					isBootloaderMode = false;

					msg.Thread = ThreadName;
					sendMsg(msg);
					break;

				case MessageType.GENERIC_RESPONSE_DATA_PAYLOAD:
					GenericMessage gMsg = (GenericMessage)msg;
					buffer = OmniPacketBuilder.buildPacket(gMsg.CommandToUse, gMsg.Payload, gMsg.PipeStatusByte);
					break;

				case MessageType.OmniDisconnectedMessageResponse:
				case MessageType.StopSerial:
					// The port is closed even when discarding its buffers fails. Errors are
					// ignored and the field is nulled regardless, so a stop always reaches the
					// log close.
					try {
						if (windows10) {
							if (W10_serialPort != null) {
								try {
									W10_serialPort.DiscardInBuffer();
									W10_serialPort.DiscardOutBuffer();
								} finally {
									W10_serialPort.Close();
								}
							}
						} else {
							if (W8_serialPort != null) {
								try {
									W8_serialPort.DiscardInBuffer();
									W8_serialPort.DiscardOutBuffer();
								} finally {
									W8_serialPort.Close();
								}
							}
						}

					} catch { } finally {
						W10_serialPort = null;
						W8_serialPort = null;
					}
					WriteToFile_Motion_Stop();

					// Only an errored disconnect is passed on.
					if (msg.MsgType == MessageType.OmniDisconnectedMessageResponse)
						if (((OmniDisconnectedMessage)msg).Errored) {
							msg.Thread = ThreadName;
							sendMsg(msg);
						}
					break;
			}

			// Make sure it is real ...
			if (buffer != null && buffer.Length > 4) {

				try {

					if (outputToFile)
						WriteToFile(buffer, false);

					// Lock around the write:
					lock (writeLock) {
						if (windows10) {
							W10_serialPort.Write(buffer, 0, buffer.Length);
						} else {
							W8_serialPort.Write(buffer, 0, buffer.Length);
						}
					}

				} catch (Exception ex) {
					Debug.Print(ex.Message);

					// Send a communication error message
					OmniSerialPortFailedMessage failMsg = new OmniSerialPortFailedMessage();
					sendMsg(failMsg);
				}
			}
		}


		/// <summary>
		/// Appends to the same file across sessions; the writer stays open until
		/// WriteToFile_Motion_Stop.
		/// </summary>
		void WriteToFile_Motion_Start() {
			if (outputToFile) {
				lock (fileName)
					streamWriter = File.AppendText(fileName);
			}
		}

		void WriteToFile_Motion_Stop() {
			if (outputToFile) {
				lock (fileName) {
					if (streamWriter != null)
						streamWriter.Close();
					streamWriter = null;
				}
			}
		}

		void WriteToFile(byte b) {

			if (outputToFile) {

				DateTime now = DateTime.Now;
				// Local time, milliseconds, R for received, then the byte in hex, e.g. "(045 ms) -
				// R - EF" for SOT.
				string result = string.Format("{0} ({1:D3} ms) - R - {2:X2}",
											  now.ToString(),
											  now.Millisecond,
											  b);


				lock (fileName) {
					if (streamWriter != null) {
						streamWriter.WriteLine(result);
						streamWriter.Flush();
					}
				}
			}

		}

		void WriteToFile(byte[] bytes, bool reading = true, bool bootloader = false) {

			if (outputToFile) {
				DateTime now = DateTime.Now;

				// When reading packets, bytes is the fixed 100-byte buffer, so only
				// bufferUsedLength bytes are logged. Bootloader replies and writes log the whole
				// array.
				int length = bootloader ? bytes.Length : (reading ? bufferUsedLength : bytes.Length);

				string result = string.Format("{0} ({1:D3} ms) - {2} - ",
											  now.ToString(),
											  now.Millisecond,
											  (reading ? "R" : "W"));
				for (int x = 0; x < length; x++)
					result += string.Format("x{0:X2}", bytes[x]);

				lock (fileName) {
					if (streamWriter != null) {
						streamWriter.WriteLine(result);
						streamWriter.Flush();
					}
				}
			}
		}

		void WriteToFile_FailedCRC() {

			if (outputToFile) {

				DateTime now = DateTime.Now;
				string result = string.Format("{0} ({1:D3} ms) - R - Failed to pass CRC",
											  now.ToString(),
											  now.Millisecond);


				lock (fileName) {
					if (streamWriter != null) {
						streamWriter.WriteLine(result);
						streamWriter.Flush();
					}
				}
			}
		}

		void WriteToFile_EOPFailure() {

			if (outputToFile) {

				DateTime now = DateTime.Now;
				string result = string.Format("{0} ({1:D3} ms) - R - EOP failure",
											  now.ToString(),
											  now.Millisecond);


				lock (fileName) {
					if (streamWriter != null) {
						streamWriter.WriteLine(result);
						streamWriter.Flush();
					}
				}
			}
		}

		void WriteToFile_FailedAtIndex(int index) {

			if (outputToFile) {

				DateTime now = DateTime.Now;
				string result = string.Format("{0} ({1:D3} ms) - R - failed to read; index is {2}",
											  now.ToString(),
											  now.Millisecond,
											  index);


				lock (fileName) {
					if (streamWriter != null) {
						streamWriter.WriteLine(result);
						streamWriter.Flush();
					}
				}
			}
		}
	}
}
