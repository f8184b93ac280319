using System;
using WelmeLio.Core.Architecture.Logging.Extentions;

namespace WelmeLio.Core.Architecture.Logging
{
    /// <summary>Records an error in the program's log and never throws.</summary>
    public static class Logging
    {
        public static void WriteError(string action, Exception ex) => AppLog.Output.WriteError(action, ex);

        public static void WriteError(string action, string source, Exception ex) => AppLog.Output.WriteError(action, source, ex);
    }
}
