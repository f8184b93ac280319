using WelmeLio.Core.Architecture.Threading.Background;

namespace WelmeLio.Core.Forms.Background
{
    /// <summary>An object that carries its own background work, e.g. an export pump.</summary>
    public interface IEmbeddedTask
    {
        void ExecuteTask(IMonitor monitor);
    }
}
