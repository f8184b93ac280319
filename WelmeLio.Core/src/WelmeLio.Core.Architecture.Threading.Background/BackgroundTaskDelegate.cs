namespace WelmeLio.Core.Architecture.Threading.Background
{
    /// <summary>A background worker taking one parameter.</summary>
    public delegate void BackgroundTaskDelegate<T>(IMonitor monitor, T parameter);
}
