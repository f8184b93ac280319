using System;

namespace WelmeLio.Core.Logging
{
    /// <summary>The older name of Architecture.Logging.Logging; writes to the same log.</summary>
    public static class Logging
    {
        public static void WriteError(string action, Exception ex) =>
            Architecture.Logging.Logging.WriteError(action, ex);

        public static void WriteError(string action, string source, Exception ex) =>
            Architecture.Logging.Logging.WriteError(action, source, ex);
    }
}
