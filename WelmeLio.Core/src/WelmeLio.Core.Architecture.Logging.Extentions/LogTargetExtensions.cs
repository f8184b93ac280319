/*
 * Turns an action name, an optional source and an exception into one multi-line text and passes it
 * to ILogTarget.WriteLine once; the two-argument overload sends a null source.
 */
using System;
using WelmeLio.Core.Architecture.Logging.Interface;

namespace WelmeLio.Core.Architecture.Logging.Extentions
{
    public static class LogTargetExtensions
    {
        public static void WriteError(this ILogTarget target, string action, Exception ex) =>
            WriteError(target, action, null, ex);

        /// <summary>Writes the action, its source and the exception with each inner exception.</summary>
        public static void WriteError(this ILogTarget target, string action, string source, Exception ex)
        {
            var text = "ERROR " + action + (string.IsNullOrEmpty(source) ? string.Empty : " [" + source + "]");
            // The outermost exception comes first, then each inner one; a null ex leaves only the
            // header line.
            for (var e = ex; e != null; e = e.InnerException)
                text += Environment.NewLine + "  " + e.GetType().FullName + ": " + e.Message + Environment.NewLine + e.StackTrace;
            target.WriteLine(text);
        }
    }
}
