using System;
using System.Threading;

namespace WelmeLio.Core.Architecture.Threading.Background
{
    /// <summary>
    /// The state of one task, shared by the worker (IMonitor) and its owner (IMonitored). A task
    /// runner creates one per task, passes it to the worker and calls Complete when the worker
    /// returns, or uses Run to do both.
    /// </summary>
    public class Monitor : IMonitor, IMonitored
    {
        private readonly ManualResetEvent _completed = new(false);
        private volatile bool _abandoned;
        private volatile bool _done;
        private volatile int _size;
        private volatile int _position;
        private Exception _error;

        /// <summary>A fresh monitor for running a task synchronously: it never reports abandoned.</summary>
        public static IMonitor Empty => new Monitor();

        public int TaskSize => _size;

        public int TaskPosition => _position;

        public Exception Error => _error;

        public void Initialise(int size)
        {
            _size = size;
            _position = 0;
        }

        public bool IsExecuting() => !_abandoned;

        public void UpdateProgress(int position) => _position = position;

        public void Abandon() => _abandoned = true;

        public bool WaitCompleted(int ms) => _completed.WaitOne(ms);

        public bool Completed() => _done;

        public bool Sucessful() => _done && _error == null && !_abandoned;

        /// <summary>Marks the task finished, with the exception that ended it or null.</summary>
        public void Complete(Exception error)
        {
            _error = error;
            _done = true;
            _completed.Set();
        }

        /// <summary>Runs the worker on the calling thread and records its outcome.</summary>
        public void Run<T>(BackgroundTaskDelegate<T> task, T parameter)
        {
            Exception error = null;
            try
            {
                task(this, parameter);
            }
            catch (Exception ex)
            {
                error = ex;
            }
            Complete(error);
        }
    }
}
