using System;
using System.Threading;

namespace WelmeLio.Core.Threading
{
    /// <summary>
    /// Owns one background worker thread that runs OnRun. The worker loops while Thread_Running
    /// and pauses with Thread_Wait, which Thread_Wake cuts short; Thread_Stop ends the loop and
    /// may be called from the worker itself. Dispose stops the thread, then calls DisposeObject.
    /// </summary>
    public abstract class ThreadBase : IDisposable
    {
        [ThreadStatic] private static bool t_isWorker;

        private readonly object _threadLock = new();
        private readonly AutoResetEvent _wake = new(false);
        private Thread _thread;
        private volatile bool _running;

        protected object SyncObject { get; } = new();

        protected bool Disposed { get; private set; }

        /// <summary>
        /// On a worker thread, true only for the current worker while running, so a worker
        /// replaced by a later Thread_Start ends its loop.
        /// </summary>
        protected bool Thread_Running => _running && (!t_isWorker || Thread.CurrentThread == _thread);

        protected abstract void OnRun();

        /// <summary>Starts the worker unless it is running.</summary>
        protected void Thread_Start()
        {
            lock (_threadLock)
            {
                if (_running) return;
                _running = true;
                _thread = new Thread(ThreadMain) { IsBackground = true, Name = GetType().Name };
                _thread.Start();
            }
        }

        protected void Thread_Wake() => _wake.Set();

        /// <summary>Asks the worker to leave its loop; does not wait for it.</summary>
        protected void Thread_Stop()
        {
            _running = false;
            _wake.Set();
        }

        /// <summary>Waits up to ms milliseconds, or until Thread_Wake or Thread_Stop.</summary>
        protected void Thread_Wait(int ms) => _wake.WaitOne(ms);

        protected virtual void DisposeObject(bool disposing)
        {
        }

        public void Dispose()
        {
            if (Disposed) return;
            Thread_Stop();
            var thread = _thread;
            // A bounded wait: the worker may be blocked on a call the disposing thread holds up.
            if (thread != null && thread != Thread.CurrentThread) thread.Join(1000);
            DisposeObject(true);
            Disposed = true;
            GC.SuppressFinalize(this);
        }

        private void ThreadMain()
        {
            t_isWorker = true;
            OnRun();
        }
    }
}
