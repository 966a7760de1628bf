/*
 * Contract for creating, listing, starting, stopping and clearing named threads, each built with a
 * message handler and optionally a wait time in milliseconds, plus sending messages and raising
 * ReceivedMessage.
 */
using OmniCommon.Messages;
using System;
using System.Collections.Generic;

namespace OmniEngine.Threads
{
    interface IOmniThreadManager
    {
        IOmniThread CreateThread(string threadName, Action<OmniBaseMessage> messageHandler);

        IOmniThread CreateThread(string threadName, Action<OmniBaseMessage> messageHandler, int waitTimeInMilliseconds);

        List<IOmniThread> GetThreads();

        void StartAllThreads();

        void StopAllThreads();

        void ClearAllThreads();

        void SendMessage(OmniBaseMessage msg);

        event Action<OmniBaseMessage> ReceivedMessage;
    }
}
