/*
 * Carries the BackgroundTask that TaskCoordinator reports through TaskStarted and TaskComplete.
 */
using System;

namespace WelmeLio.Core.Forms.Background
{
    public delegate void TaskChangeEventHandler(object sender, TaskChangeEventArgs e);

    public class TaskChangeEventArgs : EventArgs
    {
        public TaskChangeEventArgs(BackgroundTask task) => Task = task;

        public BackgroundTask Task { get; }
    }
}
