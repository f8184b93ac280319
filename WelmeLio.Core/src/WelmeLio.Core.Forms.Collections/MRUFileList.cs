using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace WelmeLio.Core.Forms.Collections
{
    /// <summary>Recently used files, the most recent first, at most MaxCount of them.</summary>
    public class MRUFileList
    {
        public const int MaxCount = 10;

        // Paths differ only in case on Windows, not on Unix.
        private static readonly StringComparer PathComparer =
            Path.DirectorySeparatorChar == '\\' ? StringComparer.OrdinalIgnoreCase : StringComparer.Ordinal;

        private readonly List<string> _files = new();

        public int Count => _files.Count;

        public string this[int index] => _files[index];

        /// <summary>Puts the file at the top; an empty path changes nothing.</summary>
        public void AddEntry(string path)
        {
            if (string.IsNullOrEmpty(path)) return;
            _files.RemoveAll(f => PathComparer.Equals(f, path));
            _files.Insert(0, path);
            if (_files.Count > MaxCount) _files.RemoveRange(MaxCount, _files.Count - MaxCount);
        }

        /// <summary>Replaces the list by the given files, most recent first.</summary>
        internal void Load(IEnumerable<string> files)
        {
            _files.Clear();
            foreach (var file in files)
                if (!string.IsNullOrEmpty(file) && _files.Count < MaxCount && !_files.Contains(file, PathComparer))
                    _files.Add(file);
        }

        internal IEnumerable<string> Files => _files;
    }
}
