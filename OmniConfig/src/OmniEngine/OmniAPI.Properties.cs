/*
 * Holds the engine's constants (error keys, firmware status strings, timing values), its shared
 * fields and its public events, plus the wrappers that raise those events with copies of the data.
 * It also contains a tracked request queue and the Start routine. SendRequest records each
 * outgoing message in PendingRequests under ErrorLocker, and a timer runs CheckMessageQueue to
 * resend stale entries or hand exhausted ones to an error handler chosen by omniState.
 * PopResponseFromMessageQueue clears entries when replies arrive. Start sets up logging, begins
 * queue checking, builds the software motion library and loads configuration, then creates and
 * starts the Omni and pod threads. Queue checking must be running before SendRequest can track
 * anything.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Timers;
using System.Windows.Forms;
using OmniCommon.Messages;
using OmniEngine.Threads;
using TelbeRex.rest;
using Action = System.Action;
// ReSharper disable UnusedMember.Local
// ReSharper disable UnusedMember.Global
// ReSharper disable MemberCanBeMadeStatic.Local
// ReSharper disable UnusedVariable

namespace OmniEngine
{
    internal partial class OmniAPI
    {
        /// <summary>
        /// Start throws exceptions whose message is exactly SaveFileError, SaveFileLoadError or
        /// SoftwareDriverError, so callers can tell failures apart by comparing the exception
        /// message to these keys.
        /// </summary>
        internal const string SaveFileError = "SaveFileError";
        internal const string SaveFileLoadError = "SaveFileLoadError";
        internal const string SoftwareDriverError = "SoftwareDriverError";
        internal const string NetworkError = "NetworkError";
        internal const string PartialNetworkError = "PartialNetworkError";
        internal const string IncompleteProfileError = "IncompleteProfileError";
        internal const string NoUserError = "NoUserError";
        internal const string UserAlreadyExistsError = "UserAlreadyExistsError";

        /// <summary>
        /// The string value has no "Error" suffix, unlike the name, so compare against the constant
        /// rather than a literal built from the name.
        /// </summary>
        internal const string DeviceDisconnectedError = "DeviceDisconnected";

        /// <summary>
        /// The Omni threads and the pod thread each get their own manager from
        /// OmniThreadManager.GetThreadManager in Start, and each manager has its own
        /// received-message handler.
        /// </summary>
        private IOmniThreadManager threadMgr;
        private OmniThreadManager podThreadMgr;
        /// <summary>
        /// Both dictionaries are keyed by thread name. Which dictionary holds a name decides how
        /// SendRequestWithoutFollowUp routes a message and which error path CheckMessageQueue
        /// takes.
        /// </summary>
        private Dictionary<string, IOmniThread> threads;
        private Dictionary<string, IOmniThread> podThreads;
        private CustomFonts customFonts;

        private SoftwareMotionLibrary softwareMotionLibrary;

        /// <summary>
        /// Assigned only when IOI debugging is enabled in Start; it points to a dated log file
        /// under the common application data folder.
        /// </summary>
        private string fileName_IOIDebugging;

        #region Minimum Versions

        private const string MinimumTivaVersion = "00.14";
        private const string MinimumRadioVersion = "00.14";
        private const string MinimumPodVersion = "00.10";
        private const string MinVersion = "00.00";
        private const string Unknown = "Unknown";

        #endregion

        #region INIT

        /// <summary>
        /// Start switches ReInitTimerDelay to the Windows 7 value when the OS detector reports
        /// Windows 7, and otherwise leaves it unchanged.
        /// </summary>
        private const int ReInitTimerDelay_Win7 = 1000;
        private const int ReInitTimerDelay_Default = 250;
        /// <summary>
        /// These names are the keys of threads and podThreads. PopResponseFromMessageQueue compares
        /// a reply's thread against the USB and serial names to decide whether to match on MsgType
        /// or on SerialCmd.
        /// </summary>
        private const string OMNI_USB_THREAD = "OmniUSBThread";
        private const string OMNI_SERIAL_THREAD = "OmniSerialThread";
        private const string OMNI_POD_USB_THREAD = "OmniPodUSBThread";
        private const string OMNI_POD_SERIAL_THREAD = "OmniPodSerialThread";

        /// <summary>
        /// Every pod status string starts with PodFirmwareUpgrade_Prefix and every radio string
        /// with OmniRadioFirmwareUpgrade_Prefix, so a StartsWith check classifies them. The failure
        /// variants add a reason after a semicolon to the plain Failure text.
        /// </summary>
        internal const string TivaFirmwareUpgradeComplete = "Tiva Firmware Update Complete";
        internal const string TivaFirmwareUpgrade_ErrorPrefix = "TivaError.";

        internal const string PodFirmwareUpgrade_Prefix = "Pod.";
        internal const string PodFirmwareUpgrade_Preparing = "Pod.Preparing";
        internal const string PodFirmwareUpgrade_Installing = "Pod.Installing";
        internal const string PodFirmwareUpgrade_Restarting = "Pod.Restarting";
        internal const string PodFirmwareUpgrade_Failure = "Pod.Failure";
        internal const string PodFirmwareUpgrade_Failure_Resetting = "Pod.Failure;Resetting";
        internal const string PodFirmwareUpgrade_Failure_EnterBootloaderMode = "Pod.Failure;EnterBootloaderMode";
        internal const string PodFirmwareUpgrade_Failure_ReadDataFromFile = "Pod.Failure;ReadDataFromFile";
        internal const string PodFirmwareUpgrade_Failure_SendData = "Pod.Failure;SendData";
        internal const string PodFirmwareUpgrade_Failure_EnteringBootloaderMode = "Pod.Failure;EnteringBootloaderMode";
        internal const string PodFirmwareUpgrade_Failure_InBootloaderMode = "Pod.Failure;InBootloaderMode";
        internal const string PodFirmwareUpgrade_Failure_LeavingBootloaderMode = "Pod.Failure;LeavingBootloaderMode";
        internal const string PodFirmwareUpgrade_Failure_ReadFile = "Pod.Failure;ReadFile";

        internal const string OmniRadioFirmwareUpgrade_Prefix = "Radio.";
        internal const string OmniRadioFirmwareUpgrade_Preparing = "Radio.Preparing";
        internal const string OmniRadioFirmwareUpgrade_Installing = "Radio.Installing";
        internal const string OmniRadioFirmwareUpgrade_Restarting = "Radio.Restarting";
        internal const string OmniRadioFirmwareUpgrade_Failure = "Radio.Failure";
        internal const string OmniRadioFirmwareUpgrade_Failure_ReadDataFromFile = "Radio.Failure;ReadDataFromFile";
        internal const string OmniRadioFirmwareUpgrade_Failure_SendData = "Radio.Failure;SendData";
        internal const string OmniRadioFirmwareUpgrade_Failure_StartSendingData = "Radio.Failure;StartSendingData";
        internal const string OmniRadioFirmwareUpgrade_Failure_TimeoutOnOmni = "Radio.Failure;TimeoutOnOmni";
        internal const string OmniRadioFirmwareUpgrade_Failure_ReadFile = "Radio.Failure;ReadFile";

        private const int OMNI_BAUD_RATE = 115200;
        private const int BOOTLOADER_BAUD_RATE = 38400;
        private const int WirelessBroadcastAttempts = 4;
        private const int WirelessCheckFrequency = 5000;
        private const int WirelessCheckDelayTime = 500;

        internal const int MaxNumberOfOnlineAccounts = 100;

        private const int OmniRadio1stMessageDelay = 3000;
        private const int OmniRadioStartMsgDelay = 5000;
        private const int OmniRadioLastMsgDelay = 3000;
        private const int OmniRadioLastMsgDelay_ErrorTimeout = 12000;

        private const int Pod1stMessageDelay = 3000;
        private const int PodResetDelay = 3000;
        private const int PodCheckBLModeDelay = 500;

        /// <summary>
        /// Taken together, the total time and the poll period allow 50 polling periods.
        /// </summary>
        private const int BootloaderModeTransition_TotalTime = 10000;   // 10 second
        private const int BootloaderModeTransition_PollPeriod = 200;    // 200 milliseconds

        #endregion

        #region DEBUGGING

        /// <summary>
        /// Fixed debug output paths in C:\Temp; the folder must exist for writers opened on these
        /// paths.
        /// </summary>
        private const string fileName_states = "C:\\Temp\\data_states.txt";
        private const string fileName_gameData_motion = "C:\\Temp\\data_gameData_motion.txt";
        private const string fileName_gameData_raw = "C:\\Temp\\data_gameData_raw.txt";

        #endregion

        private const int StepsToStartSession = 4;
        private const int SecondsToStartSession = 30;
        private const int SecondsToEndSession = 300;
        private const int SecondsToCheckSessionEnd = 30;
        private const int MaxSessionLength = 3600;

        /// <summary>
        /// These are the standard HTTP reason phrases for status codes 200, 401, 404 and 500.
        /// </summary>
        internal const string OK_TEXT = "OK";
        internal const string INVALID_TEXT = "Unauthorized";
        internal const string NOTFOUND_TEXT = "Not Found";
        internal const string INTERNALSERVERERROR_TEXT = "Internal Server Error";
        internal const string CancelledText = "Cancelled";

        private const int OmniInitRetryInterval = 500;
        private const int OmniInitRetryMaxRetry = 3;
        private const int PodFWRetryMax = 3;
        private const int EEPROM_write_counter_MAX = 3;
        private const int IOISerialPortTimer_Period = 10000;

        /// <summary>
        /// Wired pod data. PodInfoEventWrapper merges it with wirelessPodInfo, and both lists are
        /// created in Start, so the wrapper relies on Start having run.
        /// </summary>
        private List<CompletePodData> podInfo;
        private UserManager AccountSync_UserManager;
        private System.Timers.Timer OmniInitCheckTimer;
        private System.Timers.Timer reInitTimer;
        private string _TivaFileName;
        private byte[] _TivaFirmware;
        private System.Timers.Timer IOISerialPortTimer;
        /// <summary>
        /// Writers for the motion, raw and IOI debug files. Start opens these through its
        /// WriteToFile_*_Start calls.
        /// </summary>
        private StreamWriter MotionDataStreamWriter;
        private StreamWriter RawDataStreamWriter;
        private StreamWriter IOIDataStreamWriter;

        /// <summary>
        /// Listeners of these events receive deep copies or copied strings from the wrappers below,
        /// so they cannot change the engine's own objects.
        /// </summary>
        internal event Action<List<CompletePodData>> PodInfoEvents;

        internal event PodUpdateEvent PodUpdateEvents;

        internal event Action<CompleteOmniData> OmniInfoEvents;

        internal event NotificationEvent NotificationEvents;

        internal event Action<string> FirmwareDataEvents;

        internal event Action<OmniMotionData> MotionDataEvents;

        internal event Action<OmniRawData> RawDataEvents;

        internal event Action UserStatusChangedEvents;

        private event Action statusHandler;

        #region Events

        /// <summary>
        /// Builds one list of deep copies, wired pods first and then wireless ones. The event is
        /// raised only if this list differs from lastDataSent according to
        /// CompletePodData.ListCompare. The baseline is updated only after an actual raise, so a
        /// call with no subscribers does not suppress the next notification.
        /// </summary>
        private void PodInfoEventWrapper()
        {
            List<CompletePodData> pod2Send = new List<CompletePodData>();
            foreach (CompletePodData it in podInfo)
                pod2Send.Add(it.DeepCopy());
            foreach (CompletePodData it in wirelessPodInfo)
                pod2Send.Add(it.DeepCopy());
            if (CompletePodData.ListCompare(pod2Send, lastDataSent))
                return;
            if (PodInfoEvents != null)
            {
                PodInfoEvents(pod2Send);
                // The baseline gets its own copies so that a subscriber changing the list it
                // received cannot alter what the next comparison sees.
                lastDataSent = new List<CompletePodData>();
                foreach (CompletePodData it in pod2Send)
                    lastDataSent.Add(it.DeepCopy());
            }
        }

        private event Action<byte[], uint> dataHandler;
        /// <summary>
        /// Forwards the values unchanged. They are value types and a string, so there is nothing to
        /// deep copy.
        /// </summary>
        private void PodUpdateEventWrapper(string MACAddress, double percent, bool charging, int RSSI)
        {
            if (PodUpdateEvents != null)
                PodUpdateEvents(MACAddress, percent, charging, RSSI);
        }

        /// <summary>
        /// A null omniInfo is dropped without raising the event, even when there are subscribers.
        /// </summary>
        private void OmniInfoEventWrapper(CompleteOmniData omniInfo)
        {
            if (OmniInfoEvents != null && omniInfo != null)
                OmniInfoEvents(omniInfo.DeepCopy());
        }

        private event Action<bool> flagHandler;
        /// <summary>
        /// string.Copy gives listeners new string instances. It throws ArgumentNullException on a
        /// null title or message, but only when a subscriber exists.
        /// </summary>
        private void NotificationEventWrapper(string title, string message, int timeout, ToolTipIcon icon)
        {
            if (NotificationEvents != null)
                NotificationEvents(string.Copy(title), string.Copy(message), timeout, icon);
        }

        private void FirmwareDataEventWrapper(string message)
        {
            if (FirmwareDataEvents != null)
                FirmwareDataEvents(string.Copy(message));
        }

        private void MotionDataEventWrapper(OmniMotionData MotionData)
        {
            if (MotionDataEvents != null)
                MotionDataEvents(MotionData.DeepCopy());
        }

        private void RawDataEventWrapper(OmniRawData RawData)
        {
            if (RawDataEvents != null)
                RawDataEvents(RawData.DeepCopy());
        }

        private void UserStatusChangedEventWrapper()
        {
            if (UserStatusChangedEvents != null) UserStatusChangedEvents();
        }

        #endregion

        /// <summary>
        /// Runs on the timer thread under ErrorLocker and checks each entry older than STALE_TIME.
        /// Stale serial-thread entries are dropped while omniState is WaitingForReply. Otherwise an
        /// entry past MAX_ATTEMPTS is removed and an error handler runs, and any other entry is
        /// resent. Because SendRequest starts the counter at 1, a message is sent MAX_ATTEMPTS + 1
        /// times before giving up: with MAX_ATTEMPTS of 3, sends happen at counters 1, 2, 3 and 4,
        /// and removal follows at 4 &gt; 3.
        /// </summary>
        private void CheckMessageQueue(object source, ElapsedEventArgs e)
        {
            lock (ErrorLocker)
            {
                DateTime Now = DateTime.Now;
                List<MessageInQueue> ToRemove = new List<MessageInQueue>();
                if (PendingRequests != null)
                {
                    for (int i = 0; i < PendingRequests.Count; i++)
                    {
                        MessageInQueue MQ = PendingRequests[i];
                        if (Now.Subtract(MQ.Time) >= MessageInQueue.STALE_TIME)
                        {
                            // Stale serial-thread entries are removed in this state without a
                            // resend or an error handler.
                            if (omniState == OmniState.WaitingForReply && MQ.Thread == OMNI_SERIAL_THREAD)
                                ToRemove.Add(MQ);
                            else if (MQ.AttemptCounter > MessageInQueue.MAX_ATTEMPTS)
                            {
                                ToRemove.Add(MQ);

                                // A pod thread's failure is reported through the COM port name
                                // taken from its thread name. The Omni dictionary is then checked
                                // separately.
                                if (podThreads.ContainsKey(MQ.Thread))
                                    ProcessError_PodStandard(PullComPortFromThread(MQ.Thread));
                                if (threads.ContainsKey(MQ.Thread))
                                {
                                    // Disconnected, TivaDFU and Error states take no error action,
                                    // as does any state not listed. Wireless initialization and
                                    // battery processing have their own handlers, and the battery
                                    // handler receives the failed message's type.
                                    switch (omniState)
                                    {
                                        case OmniState.Disconnected:
                                        case OmniState.TivaDFU:
                                        case OmniState.Error:
                                            break;
                                        case OmniState.Initializing:
                                        case OmniState.Connected:
                                        case OmniState.WaitingForReply:
                                        case OmniState.ChangeRaftUnivConfig:
                                        case OmniState.ChangeMostRaftUnivConfig:
                                        case OmniState.BootLoader:
                                            ProcessError_OmniStandard();
                                            break;
                                        case OmniState.InitializeWireless:
                                            ProcessError_OmniWirelessInitializing();
                                            break;
                                        case OmniState.BatteryProcessing:
                                            ProcessError_OmniWirelessBattery(MQ.Message.MsgType);
                                            break;
                                        default: break;
                                    }
                                }
                            }
                            else
                            {
                                // The time is reset so the next resend waits a full STALE_TIME.
                                // SendRequestWithoutFollowUp is used so that no second entry is
                                // added to the list being iterated.
                                MQ.Time = DateTime.Now;
                                MQ.AttemptCounter++;
                                SendRequestWithoutFollowUp(MQ.Thread, MQ.Message);
                            }
                        }
                    }
                    // Removal waits until after the indexed loop, because removing inside it would
                    // shift later entries and skip some.
                    foreach (MessageInQueue it in ToRemove)
                        PendingRequests.Remove(it);
                }
            }
        }

        /// <summary>
        /// Starts with a fresh, empty list. System.Timers.Timer raises Elapsed on a thread-pool
        /// thread, which is why every access to PendingRequests takes ErrorLocker.
        /// </summary>
        private void StartCheckingMessageQueue()
        {
            lock (ErrorLocker)
            {
                PendingRequests = new List<MessageInQueue>();
				ErrorHandlerTimer = new System.Timers.Timer(MessageInQueue.SLEEP_TIME);
                ErrorHandlerTimer.Elapsed += CheckMessageQueue;
                ErrorHandlerTimer.Start();
            }
        }

        /// <summary>
        /// With PendingRequests set to null, SendRequest stops tracking and a timer callback
        /// already in flight finds nothing to process.
        /// </summary>
        private void StopCheckingMessageQueue()
        {
            lock (ErrorLocker)
            {
                ErrorHandlerTimer.Stop();
                ErrorHandlerTimer = null;
                PendingRequests = null;
            }
        }

        /// <summary>
        /// The entry is added under the lock with attempt count 1, but the send happens after the
        /// lock is released. When tracking is stopped, the message is still sent, just untracked.
        /// </summary>
        private void SendRequest(string thread, OmniBaseMessage message)
        {
            lock (ErrorLocker)
            {
                if (PendingRequests != null)
                    PendingRequests.Add(new MessageInQueue
                                            {
                                                AttemptCounter = 1,
                                                Message = message,
                                                Thread = thread,
                                                Time = DateTime.Now
                                            });
            }
            SendRequestWithoutFollowUp(thread, message);
        }

        /// <summary>
        /// The Omni dictionary is checked before the pod dictionary, and a name found in neither is
        /// ignored without error.
        /// </summary>
        private void SendRequestWithoutFollowUp(string thread, OmniBaseMessage message)
        {
            if (threads.Keys.Contains(thread))
                threads[thread].SendMessage(message);
            else if (podThreads.Keys.Contains(thread))
                podThreads[thread].SendMessage(message);
        }

        /// <summary>
        /// Returns early when tracking is stopped or nothing is pending. A USB reply clears entries
        /// of the same MsgType on that thread, and a serial reply clears entries with the same
        /// SerialCmd. Beyond that, any reply on an Omni thread clears every entry of any Omni
        /// thread, and any reply on a pod thread clears every pod entry.
        /// </summary>
        private void PopResponseFromMessageQueue(string thread, OmniBaseMessage message)
        {
            if (ErrorHandlerTimer == null || PendingRequests.Count == 0)
                return;
            List<MessageInQueue> remove;
            lock (ErrorLocker)
            {
                remove = PendingRequests.FindAll(x =>
                                                        (
                                                            thread == OMNI_USB_THREAD &&
                                                            message.MsgType == x.Message.MsgType &&
                                                            thread == x.Thread
                                                        ) ||
                                                        (
                                                            thread == OMNI_SERIAL_THREAD &&
                                                            message.SerialCmd == x.Message.SerialCmd &&
                                                            thread == x.Thread
                                                        )
                                                        ||
                                                        (
                                                            this.threads.ContainsKey(thread) &&
                                                            this.threads.ContainsKey(x.Thread)
                                                        ) ||
                                                        (
                                                            this.podThreads.ContainsKey(thread) &&
                                                            this.podThreads.ContainsKey(x.Thread)
                                                        )
                                            );
                foreach (MessageInQueue it in remove)
                    PendingRequests.Remove(it);
            }
        }

        /// <summary>
        /// Drops all tracked entries for one thread so CheckMessageQueue no longer resends or
        /// reports them. It does nothing when tracking is stopped.
        /// </summary>
        private void RemoveThreadFromErrorHandling(string thread)
        {
            lock (ErrorLocker)
            {
                if (PendingRequests != null)
                    if (PendingRequests.Count > 0)
                        PendingRequests.RemoveAll(x => x.Thread == thread);
            }
        }

        /// <summary>
        /// Order matters here: queue checking and the action queues are set up before any thread
        /// exists, configuration is loaded before the user is chosen, and threads start last.
        /// Failures leave the object partly set up and surface as exceptions carrying the error
        /// keys above.
        /// </summary>
        internal void Start(CustomFonts fonts, CommandLineEnables clen, LocalizationManager localization)
        {
            customFonts = fonts;
            OperatingSystemDetector osDetector = new OperatingSystemDetector();
            if (osDetector.Version == WindowsVersions.W_7)
                ReInitTimerDelay = ReInitTimerDelay_Win7;
            clens = clen;

            WriteToFile_State_ProgramStart();
            WriteToFile_Motion_Start();
            WriteToFile_Raw_Start();

            #region IOI Debugging

            // Tracking is active before the threads are created, so requests sent once they run
            // are recorded.
            StartCheckingMessageQueue();

            omniActionQueue = new OmniActionQueue(clens.EnableFileDataOmniQueue);
            podActionQueue = new PodActionQueue(clens.EnableFileDataPodQueue);

            if (clens.EnableIOIDebugging)
            {
                DateTime date = DateTime.Now;
                // The name is "ioi" followed by the four-digit year, two-digit month and two-digit
                // day joined by dots, such as ioi YYYY.MM.DD.log, giving one file per day.
                string file = string.Format("ioi {0:d4}.{1:d2}.{2:d2}.log", date.Year, date.Month, date.Day);
                fileName_IOIDebugging = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\Lorvirex\\Omni Connect\\logs\\" + file;

                string currentFolder = Path.GetDirectoryName(fileName_IOIDebugging);
                if (!Directory.Exists(currentFolder))
                    Directory.CreateDirectory(currentFolder);
                else
                {
                    // Retention comes from the app setting IOIKeepFileTimeSpanInDays. A missing
                    // key, a missing value or a parse failure all fall back to 14 days.
                    string[] filesInFolder = Directory.GetFiles(currentFolder);
                    TimeSpan keepFilesFor;
                    try
                    {
                        var x = System.Configuration.ConfigurationManager.OpenExeConfiguration(System.Configuration.ConfigurationUserLevel.None);
                        int temp = int.Parse(x.AppSettings.Settings["IOIKeepFileTimeSpanInDays"].Value);
                        keepFilesFor = new TimeSpan(temp, 0, 0, 0, 0);
                    }
                    catch
                    {
                        keepFilesFor = new TimeSpan(14, 0, 0, 0, 0);
                    }

                    #region Remove Old Files

                    if (filesInFolder != null)
                        foreach (string item in filesInFolder)
                        {
                            try
                            {
                                string mName = Path.GetFileName(item);
                                // Splitting "ioi YYYY.MM.DD.log" on dots and spaces gives ioi,
                                // YYYY, MM, DD and log, so parts 1 to 3 form the date. Because
                                // date carries the current time of day and the parsed date is
                                // midnight, a file dated exactly 14 days ago is already past a
                                // 14-day limit and is deleted.
                                string[] mFileParts = mName.Split('.', ' ');
                                DateTime mCreatedDate = new DateTime(int.Parse(mFileParts[1]), int.Parse(mFileParts[2]), int.Parse(mFileParts[3]));
                                TimeSpan mTimeDifference = date.Subtract(mCreatedDate);
                                if (mTimeDifference > keepFilesFor)
                                    File.Delete(item);
                            }
                            catch
                            {
                                // processing attempted, but there is probably a misnamed file
                                // leave it, so that the user can investigate
                            }
                        }

                    #endregion
                }

                // The file is created only if missing, then opened for writing. The opening
                // message is logged and the serial-port timer starts.
                if (!File.Exists(fileName_IOIDebugging))
                    WriteToFile_IOI_CreateFileAndEnsureAccess();
                WriteToFile_IOI_Start();
                WriteToFile_IOI_Message("Opening Omni Connect");
                IOISerialPortTimer_Start();
            }

            #endregion

            #region SOFTWARE ENGINE

            // Up to five construction attempts, with a 3 second sleep after each failure. After
            // the fifth failure the loop's next check (6 > 5) throws SoftwareDriverError, about 15
            // seconds of sleeping in total.
            bool keepGoing = true;
            int softwareAttempts = 1;
            while (keepGoing)
            {
                if (softwareAttempts++ > 5)
                {
                    softwareMotionLibrary = null;
                    throw new Exception(SoftwareDriverError);
                }
                try
                {
                    softwareMotionLibrary = new SoftwareMotionLibrary(this);
                    keepGoing = false;
                }
                catch
                {
                    Thread.Sleep(3000);
                }
            }

            #endregion

            // A null load throws SaveFileLoadError. The data is then saved straight away, and any
            // exception there is replaced by SaveFileError, discarding the original error.
            cData = ConfigurationData.Load(clens.EnableTestServer, clens, localization, WriteToFile_IOI_Message);
            if (cData == null)
                throw new Exception(SaveFileLoadError);

            try
            {
                cData.Save();
            }
            catch
            {
                throw new Exception(SaveFileError);
            }

            if (cData != null)
            {
                // An empty list gives no user, and an empty LastUser picks the first user.
                // Otherwise the user is found by name, and Find returns null if none matches. When
                // UserList itself is null, currentUser keeps its previous value.
                if (cData.UserList != null)
                {
                    if (cData.UserList.Count == 0)
                        currentUser = null;
                    else
                        currentUser = cData.LastUser == string.Empty ? cData.UserList[0] : cData.UserList.Find(it => it.Name == cData.LastUser);
                }
            }
            else
                throw new Exception("bad data");

            #region OMNI Threads

            // Both Omni threads share one manager and are registered under their names. The
            // received-message handler is attached before StartAllThreads runs.
            threads = new Dictionary<string, IOmniThread>();
            threadMgr = OmniThreadManager.GetThreadManager();
            OmniUsbThread thread1 = new OmniUsbThread(OMNI_USB_THREAD, threadMgr.SendMessage, true);
            OmniSerialThread thread2 = new OmniSerialThread(OMNI_SERIAL_THREAD, threadMgr.SendMessage, clens.EnableFileDataOmniSerial);
            IOmniThread iot1 = threadMgr.CreateThread(thread1.ThreadName, thread1.MessageHandler);
            IOmniThread iot2 = threadMgr.CreateThread(thread2.ThreadName, thread2.MessageHandler);
            threads.Add(thread1.ThreadName, iot1);
            threads.Add(thread2.ThreadName, iot2);
            threadMgr.ReceivedMessage += threadMgr_NewMessage;
            threadMgr.StartAllThreads();

            #endregion

            #region POD Threads

            // The wired and wireless pod lists and the pod dictionary are created before the pod
            // thread starts, so the handler and PodInfoEventWrapper find them ready.
            podInfo = new List<CompletePodData>();
            wirelessPodInfo = new List<CompletePodData>();
            podThreads = new Dictionary<string, IOmniThread>();
            podThreadMgr = OmniThreadManager.GetThreadManager();
            OmniUsbThread podThread1 = new OmniUsbThread(OMNI_POD_USB_THREAD, podThreadMgr.SendMessage, false);
            IOmniThread podiot1 = podThreadMgr.CreateThread(podThread1.ThreadName, podThread1.MessageHandler);
            podThreads.Add(podThread1.ThreadName, podiot1);
            podThreadMgr.ReceivedMessage += podThreadMgr_NewMessage;
            podThreadMgr.StartAllThreads();

            #endregion
        }
    }
}
