/*
 * Gathers program, product, operating system, runtime, process and time details into one text
 * block and adds it to the crash report as its "Environment" section. It runs as one handler among
 * the crash steps that share the report.
 */
using System;
using System.Reflection;
using System.Text;

namespace WelmeLio.ApplicationCore.Common.ErrorHandlers
{
    /// <summary>Adds the program, operating system and runtime details to the crash report.</summary>
    public class EnvironmentCapture : IErrorHandler
    {
        public void Handle(ErrorReport report)
        {
            var context = ExecutionContextCommon.Current;
            var sb = new StringBuilder();
            var entry = Assembly.GetEntryAssembly();
            if (entry != null) sb.AppendLine("Program: " + entry.GetName().Name + " " + entry.GetName().Version);
            // Without a current context, only the program, bitness, memory and time lines are
            // written.
            if (context != null)
            {
                sb.AppendLine("Product: " + context.ProductName + " (" + context.ProductCode + ")");
                sb.AppendLine("OS: " + context.EnvironmentInformation.OSName + ", " + context.EnvironmentInformation.OSVersion);
                sb.AppendLine("Runtime: " + context.EnvironmentInformation.Runtime);
            }
            sb.AppendLine("64-bit process: " + Environment.Is64BitProcess);
            // WorkingSet is in bytes, and integer division keeps whole kilobytes: for example,
            // 5,243,904 bytes gives 5121 KB.
            sb.AppendLine("Working set: " + Environment.WorkingSet / 1024 + " KB");
            sb.AppendLine("Time: " + DateTime.Now.ToString("u"));
            report.AddSection("Environment", sb.ToString());
        }
    }
}
