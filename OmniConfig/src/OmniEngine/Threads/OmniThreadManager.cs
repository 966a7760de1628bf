using OmniCommon.Messages;
using System;
using System.Collections.Generic;
using System.Threading;

namespace OmniEngine.Threads
{
    /// <summary>
    /// Holds named worker threads. A message sent to a thread waits in that thread's queue and is
    /// handed to its handler on the thread's own worker, one at a time and in order. Messages the
    /// handlers send back through SendMessage are raised as ReceivedMessage.
    /// </summary>
    class OmniThreadManager : IOmniThreadManager
    {
        private const int DefaultWaitTimeInMilliseconds = 100;

        private readonly List<IOmniThread> threads = new List<IOmniThread>();

        /// <summary>
        /// Messages sent before StartAllThreads wait here, so one a thread sends while it is being
        /// built (a device already attached) reaches ReceivedMessage once it is attached.
        /// </summary>
        private List<OmniBaseMessage> pendingMessages = new List<OmniBaseMessage>();

        public event Action<OmniBaseMessage> ReceivedMessage;

        private OmniThreadManager() { }

        /// <summary>
        /// Every call gives a new manager, so the Omni threads and the pod threads are kept apart.
        /// </summary>
        internal static OmniThreadManager GetThreadManager()
        {
            return new OmniThreadManager();
        }

        public IOmniThread CreateThread(string threadName, Action<OmniBaseMessage> messageHandler)
        {
            return CreateThread(threadName, messageHandler, DefaultWaitTimeInMilliseconds);
        }

        public IOmniThread CreateThread(string threadName, Action<OmniBaseMessage> messageHandler, int waitTimeInMilliseconds)
        {
            OmniThread thread = new OmniThread(threadName, messageHandler, waitTimeInMilliseconds);
            lock (threads)
                threads.Add(thread);
            return thread;
        }

        public List<IOmniThread> GetThreads()
        {
            lock (threads)
                return new List<IOmniThread>(threads);
        }

        public void StartAllThreads()
        {
            foreach (IOmniThread thread in GetThreads())
                thread.StartThread();
            List<OmniBaseMessage> pending;
            lock (threads)
            {
                pending = pendingMessages;
                pendingMessages = null;
            }
            if (pending != null)
                foreach (OmniBaseMessage msg in pending)
                    SendMessage(msg);
        }

        public void StopAllThreads()
        {
            foreach (IOmniThread thread in GetThreads())
                thread.StopThread();
        }

        public void ClearAllThreads()
        {
            StopAllThreads();
            lock (threads)
                threads.Clear();
        }

        /// <summary>
        /// The thread still handles the messages already queued to it, then ends.
        /// </summary>
        internal void RemoveThread(string threadName)
        {
            List<IOmniThread> removed;
            lock (threads)
            {
                removed = threads.FindAll(it => it.Name == threadName);
                threads.RemoveAll(it => it.Name == threadName);
            }
            foreach (IOmniThread thread in removed)
                thread.StopThread();
        }

        public void SendMessage(OmniBaseMessage msg)
        {
            lock (threads)
                if (pendingMessages != null)
                {
                    pendingMessages.Add(msg);
                    return;
                }
            Action<OmniBaseMessage> handler = ReceivedMessage;
            if (handler != null)
                handler(msg);
        }

        private class OmniThread : IOmniThread
        {
            private readonly Action<OmniBaseMessage> messageHandler;
            private readonly int waitTime;
            private readonly Queue<OmniBaseMessage> queue = new Queue<OmniBaseMessage>();
            private Thread worker;
            private bool stopping;

            public string Name { get; private set; }

            internal OmniThread(string name, Action<OmniBaseMessage> handler, int waitTimeInMilliseconds)
            {
                Name = name;
                messageHandler = handler;
                waitTime = waitTimeInMilliseconds;
            }

            public void StartThread()
            {
                lock (queue)
                {
                    stopping = false;
                    if (worker != null)
                        return;
                    worker = new Thread(Run) { Name = Name, IsBackground = true };
                    worker.Start();
                }
            }

            /// <summary>
            /// Does not wait for the worker, so a handler may stop its own thread.
            /// </summary>
            public void StopThread()
            {
                lock (queue)
                {
                    stopping = true;
                    Monitor.PulseAll(queue);
                }
            }

            public void SendMessage(OmniBaseMessage msg)
            {
                lock (queue)
                {
                    queue.Enqueue(msg);
                    Monitor.PulseAll(queue);
                }
            }

            private void Run()
            {
                while (true)
                {
                    OmniBaseMessage msg;
                    lock (queue)
                    {
                        if (queue.Count == 0)
                        {
                            if (stopping)
                            {
                                worker = null;
                                return;
                            }
                            Monitor.Wait(queue, waitTime);
                            continue;
                        }
                        msg = queue.Dequeue();
                    }
                    messageHandler(msg);
                }
            }
        }
    }
}
