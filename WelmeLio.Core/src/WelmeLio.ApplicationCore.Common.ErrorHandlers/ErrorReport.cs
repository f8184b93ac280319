using System;
using System.Collections.Generic;
using System.Text;

namespace WelmeLio.ApplicationCore.Common.ErrorHandlers
{
    /// <summary>What is known about a crash: the exception, titled text sections and files.</summary>
    public class ErrorReport
    {
        public ErrorReport(Exception exception) => Exception = exception;

        public Exception Exception { get; }

        public List<KeyValuePair<string, string>> Sections { get; } = new();

        /// <summary>Files written for the report, such as screen shots.</summary>
        public List<string> Files { get; } = new();

        public void AddSection(string title, string text) => Sections.Add(new KeyValuePair<string, string>(title, text));

        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.AppendLine(Exception.ToString());
            foreach (var section in Sections)
            {
                sb.AppendLine();
                sb.AppendLine("[" + section.Key + "]");
                sb.AppendLine(section.Value);
            }
            foreach (var file in Files) sb.AppendLine("File: " + file);
            return sb.ToString();
        }
    }
}
