using System;
using System.IO;

namespace WelmeLio.Core.IO.Common
{
    public static class FilePathCheck
    {
        /// <summary>
        /// path when it names an existing file or folder, or a file in an existing folder;
        /// fallback otherwise (also for an empty or malformed path).
        /// </summary>
        public static string ValidFileOrDirectory(string path, string fallback)
        {
            if (string.IsNullOrEmpty(path)) return fallback;
            try
            {
                if (File.Exists(path) || Directory.Exists(path)) return path;
                var directory = Path.GetDirectoryName(path);
                return !string.IsNullOrEmpty(directory) && Directory.Exists(directory) ? path : fallback;
            }
            catch (Exception ex) when (ex is ArgumentException || ex is NotSupportedException || ex is PathTooLongException)
            {
                return fallback;
            }
        }
    }
}
