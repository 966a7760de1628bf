/*
 * Routes incoming messages to the handler for the current Omni or pod state, switching on MsgType;
 * most pod work reads and writes the shared currentPod, podInfo, ComPortsToCheck, PodComPortList
 * and cData. During initialization each COM port goes through a request chain: board info, raft
 * address, raft configuration, an optional serial number, then battery. After that the pod is
 * recorded and StartInitialization moves on to the next port. Assignment and universal raft
 * changes always work on the head of PodComPortList. They rewrite settings and read them back
 * until they match, then pop the port. The error handlers take OmniLock before changing state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using OmniCommon;
using System.IO.Ports;
using OmniEngine.Threads;
using OmniCommon.Messages;
using System.Windows.Forms.DataVisualization.Charting;
using System.Threading;

namespace OmniEngine
{
    partial class OmniAPI
    {
		#region OmniAPI.ProcessMessage_x()
		/// <summary>
		/// The Tiva update starts only when a disconnect response arrives from the Omni serial
		/// thread, so there is one update attempt per such response.
		/// </summary>
		void ProcessMessage_OmniTivaDFU(OmniBaseMessage msg)
		{
			switch (msg.MsgType)
			{
				case MessageType.Init:
					break;
				case MessageType.OmniDisconnectedMessageResponse:
					if (msg.Thread == OMNI_SERIAL_THREAD)
					{
						TivaUpdater upd = new TivaUpdater();
						string result = OK_TEXT;

						try
						{
							// An empty _TivaFileName selects the in-memory _TivaFirmware;
							// otherwise the named file is used. Exceptions become the result text,
							// so any failure raises the error event with the exception message
							// appended.
							if (_TivaFileName == string.Empty) result = upd.Update(_TivaFirmware);
							else result = upd.Update(_TivaFileName);
						}
						catch (Exception ex) { result = ex.Message; }

						if (result == OK_TEXT) FirmwareDataEventWrapper(TivaFirmwareUpgradeComplete);
						else FirmwareDataEventWrapper(string.Format("{0}{1}", TivaFirmwareUpgrade_ErrorPrefix, result));

						// The state returns to Disconnected after both success and failure.
						ChangeState_Omni(OmniState.Disconnected);
					}
					break;
				case MessageType.CRU_WritePage:
				case MessageType.CRU_Disconnect:
				case MessageType.CRU_Connect:
					break;
				case MessageType.OmniShutdownMessage: threadMgr.StopAllThreads(); break;
			}
		}

		/// <summary>
		/// While initializing, a failed Tiva or radio check records MinVersion as that firmware
		/// version before entering Error. In any other state the handler goes to Disconnected and
		/// sends a disconnect request that does not wait for a follow-up.
		/// </summary>
		private void ProcessError_OmniStandard()
		{
			lock (OmniLock)
			{
				if (omniState == OmniState.Initializing)
				{
					switch (OmniInitError)
					{
						case OmniErrors.FailedTivaCommunication: currentOmni.FirmwareVersion = MinVersion; break;
						case OmniErrors.FailedRadioCommunication: currentOmni.RadioFirmware = MinVersion; break;
					}

					ChangeState_Omni(OmniState.Error);
				}
				else
				{
					ChangeState_Omni(OmniState.Disconnected);
					SendRequestWithoutFollowUp(OMNI_SERIAL_THREAD, new OmniDisconnectedMessage() { Errored = false });
				}
			}
		}

		/// <summary>
		/// A wireless init failure drops all wireless pod data, clears the current wireless pod and
		/// retry count, restarts the timer and falls back to Connected.
		/// </summary>
		private void ProcessError_OmniWirelessInitializing()
		{
			lock (OmniLock)
			{
				WriteToFile_IOI_Message("Wireless Initialization failed. Failing to Connected state.  Will retry on next timered event.");

				// The pod info event fires only if the list had entries, so listeners are not told
				// about an unchanged empty list.
				if (wirelessPodInfo.Count > 0)
				{
					wirelessPodInfo.Clear();
					PodInfoEventWrapper();
				}

				currentWirelessPod = null;
				PodFWRetryCount = 0;

				//restart timer
				ResetWirelessPodTimer();
				ChangeState_Omni(OmniState.Connected);
			}
		}

		private void ProcessError_OmniWirelessBattery(MessageType msgType)
		{
			//This is called on OmniConnected && OmniWirelessInit
			//Assumptions:
			//-we're trying to send pod battery data around
			//-Omni is wireless connected

			lock (OmniLock)
			{
				WriteToFile_IOI_Message("Wireless Battery Message Dropped; " + msgType.ToString());

				// A dropped battery response still continues the chain by requesting RSSI. A
				// dropped RSSI response ends it by returning to Connected. Any other type is only
				// logged.
				if (msgType == MessageType.OmniPodBatteryLifeMessageResponse) SendRequest(OMNI_SERIAL_THREAD, new OmniGetRSSIMessage());
				else if (msgType == MessageType.OmniGetRSSIMessageResponse) ChangeState_Omni(OmniState.Connected);
			}
		}

		/// <summary>
		/// While pods are disconnected, only port connect notices and shutdown are acted on. Every
		/// other listed type is ignored.
		/// </summary>
		void ProcessMessage_PodDisconnected(OmniBaseMessage msg)
		{
			switch (msg.MsgType)
			{
				case MessageType.OmniPodConnected:
					// With no cData loaded, the port change is dropped.
					if (cData != null) StartAction(PodAction.ConnectOrDisconnectAction(((OmniPodConnectedMessage)msg).Ports));
					break;
				case MessageType.OmniPodDisconnected: break;
				case MessageType.OmniPodStartSerialPort: break;
				case MessageType.OmniPodErrorOpeningSerialPort: break;
				case MessageType.OmniPodStopSerialPort: break;
				case MessageType.OmniBoardInfoReq: break;
				case MessageType.OmniBoardInfoMessageResponse: break;
				case MessageType.OmniPodGetSerialNumberMessageResponse: break;
				case MessageType.OmniPodSetsSerialNo: break;
				case MessageType.OmniStartKernal: break;
				case MessageType.OmniPodGetAccCal: break;
				case MessageType.OmniPodSetsAccCal: break;
				case MessageType.OmniSetRaftConfigurationMessageResponse: break;
				case MessageType.OmniRaftPacket: break;
				case MessageType.OmniPodBatteryLifeMessageResponse: break;
				case MessageType.OmniPodBatteryRSSILife: break;
				case MessageType.OmniPodSetsRaftAddress: break;
				case MessageType.OmniStop: break;
				case MessageType.OmniError: break;
				case MessageType.OmniShutdownMessage: podThreadMgr.StopAllThreads(); break;
			}
		}

		//Expects list of completed pods that we need to update
		void ProcessMessage_PodInitializing(OmniBaseMessage msg)
		{
			switch (msg.MsgType)
			{
				// Creates a fresh record for the port and starts the chain with a board info
				// request. Later responses apply only if currentPod exists and its ComPort
				// matches, so replies from other ports are ignored.
				case MessageType.OmniPodStartSerialPort:
					currentPod = new CompletePodData() { Pipe = string.Empty, ComPort = string.Copy(msg.ComPort), Connected = true };
					SendRequest(CreatePodSerialThreadName(msg.ComPort), new OmniBoardInfoMessage());

					break;
				case MessageType.OmniBoardInfoMessageResponse:
					if (currentPod != null)
					{
						if (msg.ComPort == currentPod.ComPort)
						{
							OmniBoardInfoMessage bi = new OmniBoardInfoMessage(msg);
							currentPod.SetInfo(bi.GetInfo());

							//Ensures the connected pod is acceptible -- if not update the pod and return;
							if (!IsUpToDate(currentPod.FirmwareVersion, MinimumPodVersion))
							{
								//Add pod and clean up
								currentPod.ErrorState = OmniErrors.FailedRadioFirmwareCheck;

								// A pod with old firmware is still added to podInfo with
								// FailedRadioFirmwareCheck so it gets reported. Its remaining
								// queries are skipped and initialization moves to the next port.
								podInfo.Add(currentPod);
								currentPod = null;

								//Send event
								PodInfoEventWrapper();

								//Try to init next pod
								ComPortsToCheck.Remove(msg.ComPort);
								StartInitialization();
							}
							else SendRequest(msg.Thread, new OmniGetRaftAddressMessage());
						}
					}
					break;
				case MessageType.OmniGetRaftAddressMessageResponse:
					if (currentPod != null)
					{
						if (msg.ComPort == currentPod.ComPort)
						{
							OmniGetRaftAddressMessage ga = new OmniGetRaftAddressMessage(msg);
							currentPod.SetInfo(ga.GetInfo());

							SendRequest(msg.Thread, new OmniGetRaftConfigurationMessage());
						}
					}
					break;
				case MessageType.OmniGetRaftConfigurationMessageResponse:
					if (currentPod != null)
					{
						if (msg.ComPort == currentPod.ComPort)
						{
							OmniGetRaftConfigurationMessage gc = new OmniGetRaftConfigurationMessage(msg);

							//For now, we need to get the battery info from the data packet as we aren't connected... we "discover_pod".  But, if we're connected we send.
							currentPod.SetInfo(gc.GetInfo(), -1);
							// Radio settings version is derived from cData's RadioSettingsList, so
							// cData must be loaded by this point.
							currentPod.SetRadioSettingsVersionNumber(cData.RadioSettingsList);

							//Special "weak" tiva FW verison, don't request the serial number / stress out the micro
							// this was applied to 00.10 through 00.11, Revision "L"
							// Otherwise apply and retrieve the Serial Number
							string[] splitPodVersion = currentPod.FirmwareVersion.Split(new char[] { '.' });

							// The minor part is parsed as hex. For example, "00.0B" gives 11,
							// which is below 12, so the serial number is skipped. "00.0C", "01.05"
							// or a version without exactly two parts asks for it. A non-hex minor
							// part makes Convert.ToUInt32 throw.
							if (splitPodVersion.Length == 2)
							{
								if ((splitPodVersion[0] == "00") && (Convert.ToUInt32(splitPodVersion[1], 16) < 12))
								{
									SendRequest(msg.Thread, new OmniPodBatteryLifeMessage());
								}
								else
								{
									SendRequest(msg.Thread, new OmniPodGetSerialNumberMessage());
								}
							}
							else
							{
								SendRequest(msg.Thread, new OmniPodGetSerialNumberMessage());
							}
						}
					}
					break;
				case MessageType.OmniPodGetSerialNumberMessageResponse:
					if (currentPod != null)
					{
						if (msg.ComPort == currentPod.ComPort)
						{
							OmniPodGetSerialNumberMessage snumMsg = new OmniPodGetSerialNumberMessage(msg);
							// The serial number is stored and the battery, the last step of the
							// chain, is requested.
							currentPod.SerialNumber = snumMsg.SerialNumber;

							SendRequest(msg.Thread, new OmniPodBatteryLifeMessage());
						}
					}
					break;
				case MessageType.OmniPodBatteryLifeMessageResponse:
					if (currentPod != null)
					{
						if (msg.ComPort == currentPod.ComPort)
						{
							OmniPodBatteryLifeMessage bat = new OmniPodBatteryLifeMessage(msg);
							currentPod.SetInfo(bat.GetInfo());

							//replace / add pod data
							CompletePodData tmpPod = (CompletePodData)cData.PodList.Find(p => p.MACAddress == currentPod.MACAddress);
							if (tmpPod == null)
							{
								cData.PodList.Add(currentPod);
							}
							else
							{
								//update MAC, battery, & calfileversion
								tmpPod.Update(currentPod);
								currentPod = tmpPod;
							}

							//remove the pod from wireless info
							CompletePodData wirelessPod = wirelessPodInfo.Find(it => ((PodData)it).MACAddress == currentPod.MACAddress);
							// A pod previously seen over wireless and now wired is removed from
							// the wireless list.
							if (wirelessPod != null)
							{
								wirelessPodInfo.Remove(wirelessPod);
								WriteToFile_IOI_Message("Pod connection change (wireless to wired); MAC: " + wirelessPod.MACAddress);
							}

							//write
							if (clens.EnableIOIDebugging) 
								WriteToFile_IOI_Message("Pod Connected (wired); " + currentPod.GetSettingsString_Wired());

							// RSSI is set to Int32.MinValue before the wired pod is published.
							currentPod.RSSI = Int32.MinValue;

							//Add pod and clean up
							podInfo.Add(currentPod);
							currentPod = null;

							//Send event
							PodInfoEventWrapper();
							// cData is saved after listeners are notified. The port is then
							// removed from ComPortsToCheck before the next one starts, so it is
							// not checked twice.
							cData.Save();

							//Try to init next pod
							ComPortsToCheck.Remove(msg.ComPort);
							StartInitialization();
						}
					}
					break;

				#region OmniPodConnected(),OmniPodDisconnected()
				case MessageType.OmniPodConnected:
					// Port changes during initialization are handed to PodConnDisconn_Init instead
					// of starting an action.
					PodConnDisconn_Init(((OmniPodConnectedMessage)msg).Ports);
					break;

				case MessageType.OmniPodDisconnected:
					PodConnDisconn_Init(((OmniPodDisconnectedMessage)msg).Ports);
					break;
				#endregion OmniPodConnected(),OmniPodDisconnected()

				#region Serial Port Start,Error
				case MessageType.OmniPodErrorOpeningSerialPort:
					// The failed port is taken as the head of ComPortsToCheck.
					string tmpComPort = ComPortsToCheck[0];

					// ReInitPod allows one retry: the flag is cleared and the open request resent.
					// A second failure records a failed-open pod, removes the port's serial
					// thread, pops the port and continues with the next one.
					if (ReInitPod)
					{
						ReInitPod = false;
						SendRequestWithoutFollowUp(CreatePodSerialThreadName(tmpComPort), new OmniPodStartSerialPortMessage(tmpComPort, OMNI_BAUD_RATE));
					}
					else
					{
						currentPod = CompletePodData.GetPodData_FailedOpenComPort(tmpComPort, Unknown);

						//Add pod and clean up
						podInfo.Add(currentPod);
						RemovePodSerialThread(tmpComPort);
						ComPortsToCheck.RemoveAt(0);

						//Try to init next pod
						StartInitialization();
					}
					break;
				case MessageType.OmniPodStopSerialPort: break;
				#endregion Serial Port Start,Error

				case MessageType.OmniShutdownMessage: podThreadMgr.StopAllThreads(); break;
			}
		}

		/// <summary>
		/// Assignment works only on the PodComPortList head. Each setting is written and read back
		/// until it matches. Writes happen while EEPROM_write_counter &lt;=
		/// EEPROM_write_counter_MAX, so a MAX of 3 allows 4 writes before giving up to
		/// Disconnected. A matching read resets the counter.
		/// </summary>
		void ProcessMessage_PodAssignment(OmniBaseMessage msg)
		{
			switch (msg.MsgType)
			{
				case MessageType.OmniGetRaftAddressMessageResponse:
					CompletePodData pd = podInfo.Find(p => (p.ComPort == msg.ComPort));

					if (pd != null)
					{
						if (msg.ComPort == PodComPortList[0])
						{
							OmniGetRaftAddressMessage ga = new OmniGetRaftAddressMessage(msg);
							pd.SetInfo(ga.GetInfo());

							// When both base addresses already match, the counter resets and the
							// configuration check begins.
							if ((podAssignmentInfo.BaseAddress0 == ga.BaseAddressP0) && (podAssignmentInfo.BaseAddress1 == ga.BaseAddressP1))
							{
								EEPROM_write_counter = 0;
								SendRequest(msg.Thread, new OmniGetRaftConfigurationMessage());
							}
							else
							{
								if (EEPROM_write_counter <= EEPROM_write_counter_MAX)
								{
									OmniSetRaftAddressMessage ra = new OmniSetRaftAddressMessage();
									ra.BaseAddressP0 = podAssignmentInfo.BaseAddress0;
									ra.BaseAddressP1 = podAssignmentInfo.BaseAddress1;

									SendRequest(msg.Thread, ra);
									EEPROM_write_counter++;
								}
								else
								{
									ChangeState_Pod(PodState.Disconnected);
								}
							}
						}
					}
					break;

				case MessageType.OmniPodSetsRaftAddress:
					pd = podInfo.Find(p => (p.ComPort == msg.ComPort));

					if (pd != null)
					{
						if (msg.ComPort == PodComPortList[0])
						{
							OmniSetRaftAddressMessage ca = new OmniSetRaftAddressMessage(msg);
							// After an address write, the address is read back, which returns to
							// the check above.
							pd.SetInfo(ca.GetInfo());

							SendRequest(msg.Thread, new OmniGetRaftAddressMessage());
						}
					}
					break;

				case MessageType.OmniGetRaftConfigurationMessageResponse:
					pd = podInfo.Find(p => (p.ComPort == msg.ComPort));

					if (pd != null)
					{
						if (msg.ComPort == PodComPortList[0])
						{
							OmniGetRaftConfigurationMessage gc = new OmniGetRaftConfigurationMessage(msg);

							//For now, we need to get the battery info from the data packet as we aren't connected... we "discover_pod".  But, if we're connected we send.
							pd.SetInfo(gc.GetInfo(), podAssignmentInfo.OmniSelection);

							// OmniSelection is compared modulo 13 after subtracting one. For
							// example, selection 14 must read back as definition 0, and selection
							// 5 as 4. The write below sends OmniSelection unreduced.
							if (((podAssignmentInfo.OmniSelection - 1) % 13 == gc.OmniDefinition) && (podAssignmentInfo.Powerlevel == gc.OutputPower))
							{
								EEPROM_write_counter = 0;
								PodInfoEventWrapper();
								cData.Save();

								// The pod is finished, so the head is popped. The next port starts
								// again from the address read. With no ports left, the result is
								// logged, the state becomes Connected and podAssignmentInfo is
								// cleared.
								PodComPortList.RemoveAt(0);

								if (PodComPortList.Count > 0)
								{
									SendRequest(CreatePodSerialThreadName(PodComPortList[0]), new OmniGetRaftAddressMessage());
								}
								else
								{
									WriteToFile_IOI_Message(string.Format("Pods Programmed; BA: {0},{1}; OSel: {2}, Power: {3}", podAssignmentInfo.BaseAddress0, podAssignmentInfo.BaseAddress1, podAssignmentInfo.OmniSelection, podAssignmentInfo.Powerlevel));
									ChangeState_Pod(PodState.Connected);
									podAssignmentInfo = null;
								}
							}
							else
							{
								if (EEPROM_write_counter <= EEPROM_write_counter_MAX)
								{
									// Built from the received response; the two target fields are
									// set and IsResponse cleared so it goes out as a request.
									OmniSetRaftConfigurationMessage msgOut = new OmniSetRaftConfigurationMessage(msg);
									msgOut.OmniDefinition = podAssignmentInfo.OmniSelection;
									msgOut.OutputPower = podAssignmentInfo.Powerlevel;
									msgOut.IsResponse = false;

									SendRequest(msg.Thread, msgOut);
									EEPROM_write_counter++;
								}
								else
								{
									ChangeState_Pod(PodState.Disconnected);
								}
							}
						}
					}
					break;
				case MessageType.OmniSetRaftConfigurationMessageResponse:
					pd = podInfo.Find(p => (p.ComPort == msg.ComPort));

					if (pd != null)
					{
						if (msg.ComPort == PodComPortList[0])
						{
							OmniSetRaftConfigurationMessage msgOut = new OmniSetRaftConfigurationMessage(msg);

							//For now, we need to get the battery info from the data packet as we aren't connected... we "discover_pod".  But, if we're connected we send.
							pd.SetInfo(msgOut.GetInfo(), podAssignmentInfo.OmniSelection);

							// After a configuration write, the configuration is read back to
							// repeat the comparison.
							SendRequest(msg.Thread, new OmniGetRaftConfigurationMessage());
						}
					}
					break;

				case MessageType.OmniPodConnected:
					// When PodConnDisconn_Other returns true, assignment restarts on the head port
					// with an address write.
					bool goodPort = PodConnDisconn_Other(((OmniPodConnectedMessage)msg).Ports);

					if (goodPort)
					{
						OmniSetRaftAddressMessage ra = new OmniSetRaftAddressMessage();
						ra.BaseAddressP0 = podAssignmentInfo.BaseAddress0;
						ra.BaseAddressP1 = podAssignmentInfo.BaseAddress1;

						SendRequest(CreatePodSerialThreadName(PodComPortList[0]), ra);
					}
					break;

				case MessageType.OmniPodDisconnected:
					goodPort = PodConnDisconn_Other(((OmniPodDisconnectedMessage)msg).Ports);

					if (goodPort)
					{
						OmniSetRaftAddressMessage ra = new OmniSetRaftAddressMessage();
						ra.BaseAddressP0 = podAssignmentInfo.BaseAddress0;
						ra.BaseAddressP1 = podAssignmentInfo.BaseAddress1;

						SendRequest(CreatePodSerialThreadName(PodComPortList[0]), ra);
					}
					break;
				case MessageType.OmniPodErrorOpeningSerialPort:
					// A port that fails to open aborts assignment to Disconnected.
					ChangeState_Pod(PodState.Disconnected);
					break;
				case MessageType.OmniBoardInfoMessageResponse: break;
				case MessageType.OmniPodBatteryLifeMessageResponse: break;
				case MessageType.OmniPodBatteryRSSILife: break;
				case MessageType.OmniShutdownMessage: podThreadMgr.StopAllThreads(); break;
			}
		}

		/// <summary>
		/// When connected, each response updates the pod record with the same ComPort, raises the
		/// pod info event and saves cData. Port changes start a connect-or-disconnect action.
		/// </summary>
		void ProcessMessage_PodConnected(OmniBaseMessage msg)
		{
			switch (msg.MsgType)
			{
				#region OmniPodConnect(),OmniPodDisconnect()
				//Need to add CompletePodData to Pod List, and takes care of edge case of connected pods get disonnected while unattended
				case MessageType.OmniPodConnected:
					if (cData != null)
						StartAction(PodAction.ConnectOrDisconnectAction(((OmniPodConnectedMessage)msg).Ports));
					break;

				case MessageType.OmniPodDisconnected:
					if (cData != null)
						StartAction(PodAction.ConnectOrDisconnectAction(((OmniPodDisconnectedMessage)msg).Ports));
					break;
				#endregion OmniPodConnect(),OmniPodDisconnect()

				#region Update PodData
				case MessageType.OmniBoardInfoMessageResponse:
					// Board info also requires the stored hardware version to equal the reported
					// board type, so a different board on the same port is ignored.
					CompletePodData pd = podInfo.Find(p => (p.HardwareVersion == ((OmniBoardInfoMessage)msg).BoardType) && (p.ComPort == msg.ComPort));
					if (pd != null)
					{
						OmniBoardInfoMessage bi = new OmniBoardInfoMessage(msg);
						pd.SetInfo(bi.GetInfo());

						PodInfoEventWrapper();
						cData.Save();
					}
					break;

				case MessageType.OmniGetRaftAddressMessageResponse:
					pd = podInfo.Find(p => (p.ComPort == msg.ComPort));
					if (pd != null)
					{
						OmniGetRaftAddressMessage ga = new OmniGetRaftAddressMessage(msg);
						pd.SetInfo(ga.GetInfo());

						PodInfoEventWrapper();
						cData.Save();
					}
					break;

				case MessageType.OmniGetRaftConfigurationMessageResponse:
					pd = podInfo.Find(p => (p.ComPort == msg.ComPort));
					if (pd != null)
					{
						OmniGetRaftConfigurationMessage gc = new OmniGetRaftConfigurationMessage(msg);

						//For now, we need to get the battery info from the data packet as we aren't connected... we "discover_pod".  But, if we're connected we send.
						pd.SetInfo(gc.GetInfo(), -1);

						PodInfoEventWrapper();
						cData.Save();
					}
					break;

				case MessageType.OmniPodSetsRaftAddress:
					pd = podInfo.Find(p => (p.ComPort == msg.ComPort));
					if (pd != null)
					{
						OmniSetRaftAddressMessage gc = new OmniSetRaftAddressMessage(msg);
						pd.SetInfo(gc.GetInfo());

						PodInfoEventWrapper();
						cData.Save();
					}
					break;

				case MessageType.OmniSetRaftConfigurationMessageResponse:
					pd = podInfo.Find(p => (p.ComPort == msg.ComPort));
					if (pd != null)
					{
						OmniSetRaftConfigurationMessage gc = new OmniSetRaftConfigurationMessage(msg);

						//For now, we need to get the battery info from the data packet as we aren't connected... we "discover_pod".  But, if we're connected we send.
						pd.SetInfo(gc.GetInfo(), -1);

						PodInfoEventWrapper();
						cData.Save();
					}
					break;

				case MessageType.OmniPodBatteryLifeMessageResponse:
					pd = podInfo.Find(p => p.ComPort == msg.ComPort);
					if (pd != null)
					{
						OmniPodBatteryLifeMessage pbli = new OmniPodBatteryLifeMessage(msg);

						//retain status of any changes here.
						bool FireEvent =
							!((pd.BatteryLifeKnown && (pd.BatteryCharging == pbli.IsCharging))
							&& (pd.BatteryLife == pbli.BatteryLife));

						pd.SetInfo(pbli.GetInfo());

						cData.Save();

						//if changes -> trip updated event
						if (FireEvent)
							PodUpdateEventWrapper(pd.MACAddress, pbli.BatteryLife, pbli.IsCharging, Int32.MinValue);
					}
					break;

				case MessageType.OmniPodBatteryRSSILife: break;
				#endregion Update PodData

				case MessageType.OmniPodErrorOpeningSerialPort:
					ChangeState_Pod(PodState.Disconnected);
					break;
				case MessageType.OmniShutdownMessage: podThreadMgr.StopAllThreads(); break;
			}
		}

		/// <summary>
		/// A universal raft change goes port by port. It reads the head port's configuration and
		/// writes one built from it plus PodRaftUnivChange. On the write response it records the
		/// pod, pops the port and continues. A null PodRaftUnivChange stops the chain.
		/// </summary>
		void ProcessMessage_PodChangeRaftUnivConfig(OmniBaseMessage msg)
		{
			switch (msg.MsgType)
			{
				case MessageType.OmniGetRaftConfigurationMessageResponse:
					CompletePodData pd = podInfo.Find(p => (p.ComPort == msg.ComPort));

					if (pd != null)
						if (pd.ComPort == PodComPortList[0])
							if (PodRaftUnivChange != null)
								SendRequest(msg.Thread, new OmniSetRaftConfigurationMessage(msg, PodRaftUnivChange));
					break;
				case MessageType.OmniSetRaftConfigurationMessageResponse:
					pd = podInfo.Find(p => (p.ComPort == msg.ComPort));

					if (pd != null)
						if (pd.ComPort == PodComPortList[0])
							if (PodRaftUnivChange != null)
							{
								OmniSetRaftConfigurationMessage scnf = new OmniSetRaftConfigurationMessage(msg);

								//For now, if Raft never became aware of the pod being connected, it does not have the power level of the pod.  Therefore, do not set it.
								if (PodRaftUnivChange.UpdateType == RaftUnivProtocolConfigFields.OutputPower)
									pd.SetInfo(scnf.GetInfo(), PodRaftUnivChange.Value);
								else
									pd.SetInfo(scnf.GetInfo(), -1);

								// The radio settings version is recomputed because the written
								// change may alter it.
								pd.SetRadioSettingsVersionNumber(cData.RadioSettingsList);

								PodInfoEventWrapper();
								cData.Save();

								PodComPortList.RemoveAt(0);

								if (PodComPortList.Count > 0)
								{
									SendRequest(CreatePodSerialThreadName(PodComPortList[0]), new OmniGetRaftConfigurationMessage());
								}
								else
								{
									// When every port is done, the pending change is cleared
									// before returning to Connected.
									PodRaftUnivChange = null;
									ChangeState_Pod(PodState.Connected);
								}
							}
					break;

				case MessageType.OmniPodConnected:
					bool goodPort = PodConnDisconn_Other(((OmniPodConnectedMessage)msg).Ports); // also updates PodComPortList

					if (goodPort)
						SendRequest(CreatePodSerialThreadName(PodComPortList[0]), new OmniGetRaftConfigurationMessage());
					break;
				case MessageType.OmniPodDisconnected:
					goodPort = PodConnDisconn_Other(((OmniPodDisconnectedMessage)msg).Ports); // also updates PodComPortList

					if (goodPort)
						SendRequest(CreatePodSerialThreadName(PodComPortList[0]), new OmniGetRaftConfigurationMessage());
					break;
				// A port that fails to open aborts the change to Disconnected.
				case MessageType.OmniPodErrorOpeningSerialPort:
					ChangeState_Pod(PodState.Disconnected);
					break;
				case MessageType.OmniShutdownMessage: podThreadMgr.StopAllThreads(); break;
			}
		}
		#endregion OmniAPI.ProcessMessage_x()
    }
}
