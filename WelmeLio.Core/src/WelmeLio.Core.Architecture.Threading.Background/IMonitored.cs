using System;

namespace WelmeLio.Core.Architecture.Threading.Background
{
    /// <summary>The owner's side of a background task: progress, cancel, wait and outcome.</summary>
    public interface IMonitored
    {
        int TaskSize { get; }

        int TaskPosition { get; }

        /// <summary>The exception that ended the task, or null.</summary>
        Exception Error { get; }

        /// <summary>Asks the task to stop; the worker sees IsExecuting() turn false.</summary>
        void Abandon();

        /// <summary>Waits up to ms milliseconds (-1 for ever); true when the task has completed.</summary>
        bool WaitCompleted(int ms);

        bool Completed();

        /// <summary>True when the task completed without error and was not abandoned.</summary>
        bool Sucessful();
    }
}
