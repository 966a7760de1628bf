/*
 * Contract for a named worker thread that can be started, stopped and sent messages.
 */
using OmniCommon.Messages;

namespace OmniEngine.Threads
{
    interface IOmniThread
    {
        string Name { get; }

        void StartThread();

        void StopThread();

        void SendMessage(OmniBaseMessage msg);
    }
}
