using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using WelmeLio.Core.Architecture.Threading.Background;
using Monitor = WelmeLio.Core.Architecture.Threading.Background.Monitor;

namespace WelmeLio.Core.Forms.Background
{
    /// <summary>
    /// Runs work on background threads for a window. TaskStarted and TaskComplete are raised on
    /// the window's thread by a timer, and only while Enabled, so a task started before the window
    /// is ready reports when it becomes enabled.
    /// </summary>
    public class TaskCoordinator : IDisposable
    {
        private readonly Control _owner;
        private readonly System.Windows.Forms.Timer _timer = new() { Interval = 100 };
        private readonly List<BackgroundTask> _tasks = new();

        public TaskCoordinator(Control owner)
        {
            _owner = owner;
            _timer.Tick += Timer_Tick;
        }

        public event TaskChangeEventHandler TaskStarted;

        public event TaskChangeEventHandler TaskComplete;

        public bool Enabled
        {
            get => _timer.Enabled;
            set => _timer.Enabled = value;
        }

        /// <summary>The oldest task not yet reported complete, or null when idle.</summary>
        public BackgroundTask CurrentTask
        {
            get
            {
                lock (_tasks) return _tasks.FirstOrDefault();
            }
        }

        public IMonitored StartCallback(Action<IMonitor> task) =>
            Start(monitor => monitor.Run<Action<IMonitor>>((m, t) => t(m), task));

        public IMonitored StartCallback<T>(BackgroundTaskDelegate<T> task, T parameter) =>
            Start(monitor => monitor.Run(task, parameter));

        public IMonitored StartEmbedded(IEmbeddedTask task) =>
            Start(monitor => monitor.Run<IEmbeddedTask>((m, t) => t.ExecuteTask(m), task));

        /// <summary>
        /// Waits for the task; when it runs longer than delayMs a modal progress window shows
        /// until it ends, with a Cancel button that abandons it when canCancel is set. An
        /// exception the task ended with is thrown here. Returns whether the task succeeded.
        /// </summary>
        public bool ProgressBackgroundTask(string title, IMonitored task, int delayMs, bool canCancel = false)
        {
            if (!task.WaitCompleted(delayMs))
            {
                using var dialog = new TaskProgressDialog(title, task, canCancel);
                dialog.ShowDialog(_owner.FindForm());
            }

            if (task.Error != null) ExceptionDispatchInfo.Capture(task.Error).Throw();
            return task.Sucessful();
        }

        public void Dispose()
        {
            _timer.Dispose();
            lock (_tasks)
            {
                foreach (var task in _tasks) task.Monitor.Abandon();
                _tasks.Clear();
            }
        }

        private IMonitored Start(Action<Monitor> run)
        {
            var monitor = new Monitor();
            lock (_tasks) _tasks.Add(new BackgroundTask(monitor));
            new Thread(() => run(monitor)) { IsBackground = true, Name = "Background task" }.Start();
            return monitor;
        }

        private void Timer_Tick(object sender, EventArgs e)
        {
            BackgroundTask[] tasks;
            lock (_tasks) tasks = _tasks.ToArray();

            foreach (var task in tasks)
            {
                if (!task.Announced)
                {
                    task.Announced = true;
                    TaskStarted?.Invoke(this, new TaskChangeEventArgs(task));
                }

                if (task.Monitor.Completed())
                {
                    lock (_tasks) _tasks.Remove(task);
                    TaskComplete?.Invoke(this, new TaskChangeEventArgs(task));
                }
            }
        }
    }
}
