/*
 * Gives the program one shared log target that appends each line, stamped with the local time, to
 * Application.log in the default user data folder, and drops the line when the file can't be
 * written.
 */
using System;
using System.IO;
using WelmeLio.ApplicationCore.Common;
using WelmeLio.Core.Architecture.Logging.Interface;

namespace WelmeLio.Core.Architecture.Logging
{
    /// <summary>The program's log: lines appended to Application.log in the user data folder.</summary>
    public static class AppLog
    {
        public static ILogTarget Output { get; } = new LogFile(Path.Combine(ExecutionContextCommon.DefaultUserDataPath, "Application.log"));

        private sealed class LogFile : ILogTarget
        {
            private readonly string _path;

            public LogFile(string path) => _path = path;

            public void WriteLine(string text)
            {
                // Serialises writers on this instance, so lines from different threads are not
                // interleaved in the file.
                lock (this)
                {
                    try
                    {
                        // Runs before every append because the data folder may not exist yet; it
                        // does nothing when the folder is already there.
                        Directory.CreateDirectory(Path.GetDirectoryName(_path)!);
                        // The "s" format gives a sortable local timestamp, yyyy-MM-ddTHH:mm:ss,
                        // followed by a space and the text.
                        File.AppendAllText(_path, DateTime.Now.ToString("s") + " " + text + Environment.NewLine);
                    }
                    catch (IOException)
                    {
                        // A log that can't be written must not stop the program.
                    }
                    catch (UnauthorizedAccessException)
                    {
                    }
                }
            }
        }
    }
}
