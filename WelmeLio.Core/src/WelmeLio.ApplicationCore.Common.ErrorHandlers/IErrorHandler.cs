namespace WelmeLio.ApplicationCore.Common.ErrorHandlers
{
    /// <summary>One step run on an unhandled exception; the steps share one report.</summary>
    public interface IErrorHandler
    {
        void Handle(ErrorReport report);
    }
}
