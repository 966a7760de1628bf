/*
 * Holds the shared state of the OmniAPI partial class (configuration, device and pod data, timers,
 * queues, locks and firmware-update progress) and the methods that append timestamped lines to its
 * diagnostic log files. Each logging method does nothing unless its matching flag on clens is set.
 * The state log opens, appends to and closes its file on every call. The motion, raw and IOI logs
 * instead keep one StreamWriter open: the Start method opens it in append mode, the Message method
 * writes and flushes through it, and the Stop method closes it and clears the field. Each log has
 * its own lock, so concurrent calls neither interleave lines nor race on the writer.
 */
using System;
using System.Timers;
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using System.Threading;

using OmniHid;
using OmniCommon;
using OmniCommon.Messages;

using System.Security.AccessControl;
using System.Security.Principal;
using System.Web;

namespace OmniEngine
{
    partial class OmniAPI
    {
        /// <summary>
        /// Guards both the IOI debug writer and the IOI file; the other logs lock on their path
        /// strings, while the IOI methods share this dedicated object.
        /// </summary>
        private object fileName_IOILock = new object();

        private ConfigurationData cData = null;
        private CompleteOmniData currentOmni = null;
        private CommandLineEnables clens = new CommandLineEnables();
        private OmniErrors OmniInitError = OmniErrors.OK;
        private int ReInitTimerDelay = ReInitTimerDelay_Default;
        /// <summary>
        /// Both pipe arrays start with the same entries, 1 and 2, but are separate array instances,
        /// so changing an element of one leaves the other untouched.
        /// </summary>
        private int[] WirelessPipes_MinimalSystem = new int[] { 1, 2 };
        private int[] WirelessPipes_DetectedSystem = new int[] { 1, 2 };
        private List<MessageInQueue> PendingRequests = null;
        private object ErrorLocker = new object();
        private System.Timers.Timer ErrorHandlerTimer = null;
        private UserProfile currentUser = null;
        private List<BootloaderSentence> podFirmwareSentences = null;
        private int podFirmwareSentenceIndex = 0;
        private string firmwareComPort = string.Empty;
        private List<BootloaderSentence> omniFirmwareSentences = null;
        private int omniFirmwareSentenceIndex = 0;
        private List<CompletePodData> lastDataSent = null;
        private List<string> ComPortsToCheck = new List<string>();
        private bool FirstTimeTestingBL = true;
        private System.Timers.Timer batteryTimer = null;
        private Queue<int> Battery_PipesToCheck = new Queue<int>();
        private int wirelessRequestCounter = 0;
        private System.Timers.Timer wirelessPodTimer = null;
        private System.Timers.Timer wirelessSmallTimer = null;
        private List<OmniBaseMessage> wirelessPodMessages = new List<OmniBaseMessage>();
        private List<CompletePodData> wirelessPodInfo = null;
        private Queue<int> wirelessPipesToInit = new Queue<int>();
        private PodAssignmentInformation podAssignmentInfo = null;
        private System.Timers.Timer SessionEndingTimer = null;
        private System.Timers.Timer MaxSessionLengthTimer = null;
        private DateTime SessionStartTime = DateTime.MinValue;
        private DateTime SessionLastStep = DateTime.MinValue;
        private int StepsInSession = 0;
        /// <summary>
        /// sessionLock, syncLock and OmniLock are distinct objects, so holding one never blocks
        /// code that locks only another.
        /// </summary>
        private object sessionLock = new object();
        private object syncLock = new object();
        private object OmniLock = new object();
        private OmniState omniState = OmniState.Disconnected;
        private PodState podState = PodState.Disconnected;
        private int omniBootloaderDataAttempt = 0;
        private byte last_ack = 255;
        private int podBootloaderDataAttempt = 1;
        private CompletePodData currentPod = null;
        private CompletePodData currentWirelessPod = null;
        private RaftUnivProtocolConfigurationChange OmniRaftUnivChange = null;
        private RaftUnivProtocolConfigurationChange PodRaftUnivChange = null;
        private RaftUnivProtocolConfigurationChangeMost OmniRaftUnivChange_Most = null;
        private RaftUnivProtocolConfigurationChangeMost PodRaftUnivChange_Most = null;
        private string PodRaftUnivProtocolChangeComPort = string.Empty;
        private List<string> PodComPortList = new List<string>();
        private bool ReInitOmni = true;
        private bool ReInitPod = true;
        private OmniActionQueue omniActionQueue = null;
        private PodActionQueue podActionQueue = null;
        private int OmniInitRetry = 0;
        private DateTime LastMotionData = DateTime.MinValue;
        private TimeSpan LastMotionDataDropTime = new TimeSpan(0, 0, 1);
        private int PodFWRetryCount = 0;
        private System.Timers.Timer omniRadio_BL_1stMsg_Timer = null;
        private System.Timers.Timer omniRadio_BL_StartMsg_Timer = null;
        private System.Timers.Timer omniRadio_BL_LastMsg_Timer = null;
        private RadioNumber RadioToUpgrade = RadioNumber.RadioNumber_2;
        private bool AlreadySentStartBLFlag = false;
        private int EEPROM_write_counter = 0;
        private System.Timers.Timer pod_BL_1stMsg_Timer = null;
        private System.Timers.Timer pod_BL_Reset_Timer = null;
        private System.Timers.Timer pod_BL_CheckBLMode_Timer = null;
        private object IOISerialPortLock = new object();
        private int IOISerialPortMotionMessage_Counter = 0;
        private bool IOISerialPortMotionMessage_Movement = false;
        private string IOISerialPortMotionMessage_Message = string.Empty;

        #region File Methods

        /// <summary>
        /// Appends a single Program End line to the state log, such as '&lt;date time&gt; (042 ms)
        /// - Program End'; the file is opened and disposed within the call, so no Start step is
        /// needed.
        /// </summary>
        private void WriteToFile_State_ProgramEnd()
        {
            if (clens.EnableFileDataStateMachine)
            {
                // The clock is read once so the date text and the millisecond field describe the
                // same instant; the default DateTime.ToString() omits milliseconds, so they get a
                // separate field that D3 pads to three digits (7 becomes 007).
                var NOW = DateTime.Now;
                string messageToWrite = string.Format("{0} ({1:D3} ms) - Program End",
                    NOW.ToString(),
                    NOW.Millisecond);

                // Locks on the path string; both state-log methods take this same lock, so a
                // Program End line and a state message cannot be written at once.
                var file = fileName_states;
                lock (file)
                {
                    // File.AppendText creates the file if it is missing, and the using block
                    // disposes the writer, releasing the file handle before the lock is released.
                    using (StreamWriter w = File.AppendText(file))
                    {
                        w.WriteLine(messageToWrite);
                        w.Flush();
                    }
                }
            }
        }

        /// <summary>
        /// Tags each line with its source: isOmniState true gives '... - Omni - &lt;message&gt;'
        /// and false gives '... - Pod - &lt;message&gt;'; the file is opened and closed on every
        /// call.
        /// </summary>
        private void WriteToFile_State_Message(string message, bool isOmniState)
        {
            if (clens.EnableFileDataStateMachine)
            {
                var NOW = DateTime.Now;
                string messageToWrite = string.Format("{0} ({1:D3} ms) - {2} - {3}",
                    NOW.ToString(), NOW.Millisecond, isOmniState ? "Omni" : "Pod", message);

                var file = fileName_states;
                lock (file)
                {
                    using (StreamWriter w = File.AppendText(file))
                    {
                        w.WriteLine(messageToWrite);
                        w.Flush();
                    }
                }
            }
        }

        /// <summary>
        /// Opens the motion writer in append mode and leaves it open; WriteToFile_Motion_Message
        /// writes nothing until this has run.
        /// </summary>
        private void WriteToFile_Motion_Start()
        {
            if (clens.EnableFileDataStreamingMotion)
                lock (fileName_gameData_motion)
                {
                    MotionDataStreamWriter = File.AppendText(fileName_gameData_motion);
                }
        }

        /// <summary>
        /// Closes the file and clears the field; after this, motion messages are dropped until
        /// Start runs again.
        /// </summary>
        private void WriteToFile_Motion_Stop()
        {
            if (clens.EnableFileDataStreamingMotion)
                lock (fileName_gameData_motion)
                {
                    MotionDataStreamWriter.Close();
                    MotionDataStreamWriter = null;
                }
        }

        private void WriteToFile_Motion_Message(string message)
        {
            if (clens.EnableFileDataStreamingMotion)
            {
                var NOW = DateTime.Now;
                string messageToWrite = string.Format("{0} ({1:D3} ms) - {2}",
                    NOW.ToString(), NOW.Millisecond, message);

                // The null check sits inside the lock so Stop cannot close the writer between the
                // check and the write.
                lock (fileName_gameData_motion)
                    if (MotionDataStreamWriter != null)
                    {
                        // Flushing after each line moves every message into the file at once, so
                        // the file stays complete even if Stop is never reached.
                        MotionDataStreamWriter.WriteLine(messageToWrite);
                        MotionDataStreamWriter.Flush();
                    }
            }
        }

        /// <summary>
        /// Raw logging mirrors motion logging with its own flag, path, writer and lock, so either
        /// stream can run without the other.
        /// </summary>
        private void WriteToFile_Raw_Start()
        {
            if (clens.EnableFileDataStreamingRaw)
                lock (fileName_gameData_raw)
                {
                    RawDataStreamWriter = File.AppendText(fileName_gameData_raw);
                }
        }

        private void WriteToFile_Raw_Stop()
        {
            if (clens.EnableFileDataStreamingRaw)
                lock (fileName_gameData_raw)
                {
                    RawDataStreamWriter.Close();
                    RawDataStreamWriter = null;
                }
        }

        /// <summary>
        /// Uses the same timestamp format as the other logs; lines are dropped while
        /// RawDataStreamWriter is null, before Start or after Stop.
        /// </summary>
        private void WriteToFile_Raw_Message(string message)
        {
            if (clens.EnableFileDataStreamingRaw)
            {
                var NOW = DateTime.Now;
                string messageToWrite = string.Format("{0} ({1:D3} ms) - {2}",
                    NOW.ToString(), NOW.Millisecond, message);

                lock (fileName_gameData_raw)
                    if (RawDataStreamWriter != null)
                    {
                        RawDataStreamWriter.WriteLine(messageToWrite);
                        RawDataStreamWriter.Flush();
                    }
            }
        }

        /// <summary>
        /// Opens the IOI writer in append mode under fileName_IOILock, the lock that all the IOI
        /// methods share.
        /// </summary>
        private void WriteToFile_IOI_Start()
        {
            if (clens.EnableIOIDebugging)
                lock (fileName_IOILock)
                {
                    IOIDataStreamWriter = File.AppendText(fileName_IOIDebugging);
                }
        }

        /// <summary>
        /// Empties the IOI file, creating it if needed, then grants the local Users group full
        /// control; the file has to exist before its access control list can be read.
        /// </summary>
        private void WriteToFile_IOI_CreateFileAndEnsureAccess()
        {
            if (clens.EnableIOIDebugging)
                lock (fileName_IOILock)
                {
                    //create file
                    File.WriteAllText(fileName_IOIDebugging, string.Empty);

                    // ensure all users have R/W access to file (where there are no Windows access
                    // rules, Mono throws PlatformNotSupportedException and the file keeps the
                    // folder's permissions)
                    try
                    {
                        // Reads the file's current rules, adds an Allow rule for the well-known
                        // Builtin Users SID, which identifies the group regardless of system
                        // language, and writes the rules back.
                        var fileSecurity = File.GetAccessControl(fileName_IOIDebugging);
                        fileSecurity.AddAccessRule(new FileSystemAccessRule(
                            new SecurityIdentifier(WellKnownSidType.BuiltinUsersSid, null),
                            FileSystemRights.FullControl, AccessControlType.Allow));
                        File.SetAccessControl(fileName_IOIDebugging, fileSecurity);
                    }
                    catch (PlatformNotSupportedException) { }
                }
        }


        /// <summary>
        /// Closes the writer and clears the field, so later IOI messages are skipped until Start
        /// runs again.
        /// </summary>
        private void WriteToFile_IOI_Stop()
        {
            if (clens.EnableIOIDebugging)
                lock (fileName_IOILock)
                {
                    IOIDataStreamWriter.Close();
                    IOIDataStreamWriter = null;
                }
        }

        /// <summary>
        /// Internal rather than private, so other types in the assembly can add IOI debug lines;
        /// each line is written and flushed at once under fileName_IOILock.
        /// </summary>
        internal void WriteToFile_IOI_Message(string message)
        {
            if (clens.EnableIOIDebugging)
            {
                var NOW = DateTime.Now;
                string messageToWrite = string.Format("{0} ({1:D3} ms) - {2}",
                    NOW.ToString(), NOW.Millisecond, message);

                lock (fileName_IOILock)
                    if (IOIDataStreamWriter != null)
                    {
                        IOIDataStreamWriter.WriteLine(messageToWrite);
                        IOIDataStreamWriter.Flush();
                    }
            }
        }
        #endregion
    }
}
