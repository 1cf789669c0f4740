/*
 * Runs queued delegates one at a time on a background thread. Enqueue adds to a locked queue and
 * signals an auto-reset event. The dispatcher thread waits on that event, then drains the whole
 * queue before it checks shouldStop again, so work still queued when Stop signals is run before
 * the thread exits.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;

namespace Utilities
{
    public class EventQueue
    {
        private Queue<MethodInvoker> queue = new Queue<MethodInvoker>();
        private object runningSync = new object();
        private object enqueueSync = new object();
        private Thread mainThread = null;
        private Boolean shouldStop = false;
        /// <summary>
        /// Start, Stop and Enqueue all set this event. The auto-reset wakes one wait per set.
        /// </summary>
        private AutoResetEvent signalEnqueued = new AutoResetEvent(false);

        public bool IsRunning
        {
            get 
            { 
                lock (runningSync)
                {
                    return mainThread != null; 
                } 
            }
        }

        public EventQueue()
        { }

        public void Start()
        {
            if (!IsRunning)
            {
                lock (runningSync)
                {
                    mainThread = new Thread(ThreadMain);
                    mainThread.Name = "Event Queue Dispatcher";
                    mainThread.IsBackground = true;
                    shouldStop = false;
                    // Presetting the event makes the first pass drain anything enqueued before
                    // Start.
                    signalEnqueued.Set();
                    mainThread.Start();
                }
            }
        }

        public void Stop()
        {
            if (IsRunning)
            {
                lock (runningSync)
                {
                    shouldStop = true;
                    signalEnqueued.Set();
                    // Stop blocks until the dispatcher finishes its current drain and leaves its
                    // loop.
                    mainThread.Join();
                    mainThread = null;
                }
            }
        }

        public void Enqueue(MethodInvoker method)
        {
            lock (enqueueSync)
            {
                queue.Enqueue(method);
                signalEnqueued.Set();
            }
        }

        private void ThreadMain()
        {
            while (!shouldStop)
            { 
                signalEnqueued.WaitOne();
                MethodInvoker nextEvent;
                // One wake can stand for many enqueues, so the loop keeps dequeuing until the
                // queue is empty. Each delegate runs outside the lock, so it can enqueue more
                // work.
                do
                {
                    nextEvent = null;
                    lock (enqueueSync)
                    {
                        if (queue.Count > 0)
                        { nextEvent = queue.Dequeue(); }
                    }
                    if (nextEvent != null)
                    { nextEvent.Invoke(); }
                }
                while (nextEvent != null);
            }
        }
    }
}
