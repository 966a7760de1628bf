/*
 * A queued message entry holding the message, the thread name, a timestamp and an attempt count.
 * Static limits are shared by every entry: a 100 ms sleep, 500 ms before an entry counts as stale,
 * and 5 attempts. Compare tests whether an entry matches a given thread name, message type and
 * pipe.
 */
using System;
using OmniCommon.Messages;
using OmniCommon;

namespace OmniEngine
{
    class MessageInQueue
    {
        #region INTERNAL VARIABLES
        internal static int SLEEP_TIME = 100;
        /// <summary>
        /// Days, hours, minutes, seconds and milliseconds, which comes to 500 milliseconds.
        /// </summary>
        internal static TimeSpan STALE_TIME = new TimeSpan(0, 0, 0, 0, 500);
        internal static int MAX_ATTEMPTS = 5;
        internal OmniBaseMessage Message;
        internal string Thread;
        internal DateTime Time;
        internal int AttemptCounter;
        #endregion

        #region ENCAPSULATED FUNCTIONS
        /// <summary>
        /// True only when thread name, message type and pipe all match. A null entry or a null
        /// thread name gives false.
        /// </summary>
        internal static bool Compare(MessageInQueue msg, MessageType msgType, String threadName, int pipe)
        {
            if (msg == null || threadName == null)
                return false;

            if (msg.Thread != threadName)
                return false;

            if (msg.Message.MsgType != msgType)
                return false;

            if (msg.Message.Pipe != pipe)
                return false;

            return true;
        }
        #endregion
    }
}
