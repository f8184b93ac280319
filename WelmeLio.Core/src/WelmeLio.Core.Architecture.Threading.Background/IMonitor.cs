namespace WelmeLio.Core.Architecture.Threading.Background
{
    /// <summary>The worker's side of a background task: reports progress and learns when to stop.</summary>
    public interface IMonitor
    {
        /// <summary>Sets the task size and puts the position back to 0.</summary>
        void Initialise(int size);

        /// <summary>False once the task has been abandoned; the worker should then return.</summary>
        bool IsExecuting();

        void UpdateProgress(int position);
    }
}
