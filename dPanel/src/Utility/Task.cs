/*
 * Base class for work on one background thread. Start creates a thread named Name and runs the
 * subclass's ThreadRun on it. ThreadRunning and ThreadStop are read and written under a lock, so
 * other threads can watch the loop and ask it to stop.
 */
using System.Threading;

namespace dPanel.Utility
{
    public abstract class Task
    {
        protected abstract void ThreadRun();

        public Thread _thread;

        private volatile bool _threadRunning;
        private volatile bool _threadStop;

        protected string Name = "Task";

        /// <summary>
        /// Runs ThreadRun on a new background thread named Name.
        /// </summary>
        public void Start()
        {
            _thread = new Thread(ThreadRun) { Name = Name, IsBackground = true };
            _thread.Start();
        }

        public bool ThreadRunning { get { lock (this) return _threadRunning; } protected set { lock (this) _threadRunning = value; } }

        public bool ThreadStop { get { lock (this) return _threadStop; } set { lock (this) _threadStop = value; } }
    }
}
