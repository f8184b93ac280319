namespace WelmeLio.Core.Architecture.Logging.Interface
{
    /// <summary>Where log lines go.</summary>
    public interface ILogTarget
    {
        void WriteLine(string text);
    }
}
