using WelmeLio.Core.Architecture.Threading.Background;

namespace WelmeLio.Core.Forms.Background
{
    /// <summary>A task run by a TaskCoordinator.</summary>
    public class BackgroundTask
    {
        internal BackgroundTask(IMonitored monitor) => Monitor = monitor;

        /// <summary>The owner's handle on the task: progress, outcome, error.</summary>
        public IMonitored Monitor { get; }

        /// <summary>Set once TaskStarted was raised for the task.</summary>
        internal bool Announced { get; set; }
    }
}
