using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using WelmeLio.Windows.API.API;

namespace WelmeLio.Core.Forms.Drawing
{
    /// <summary>
    /// Shares the shell icons of files: programs and icon files by path, other files by
    /// extension. An icon is kept while any reference to it is open.
    /// </summary>
    public class IconCache
    {
        public interface IIconReference : IDisposable
        {
            Icon Image { get; }
        }

        private readonly bool _large;
        /// <summary>
        /// Keys compare case-insensitively, so "A.TXT" and "a.txt" share an entry.
        /// </summary>
        private readonly Dictionary<string, Entry> _entries = new(StringComparer.OrdinalIgnoreCase);

        public IconCache(bool large) => _large = large;

        public IIconReference OpenFileIcon(string fileName)
        {
            var extension = Path.GetExtension(fileName ?? string.Empty).ToLowerInvariant();
            // Programs, icon files and names without an extension are keyed by their full name.
            // Other files share one icon per extension: "a.txt" and "b.TXT" both use ".txt". A
            // null name is keyed as "".
            var key = extension == ".exe" || extension == ".ico" || extension.Length == 0 ? fileName ?? string.Empty : extension;
            // The lock keeps the lookup, the add and the count as one step across threads.
            lock (_entries)
            {
                if (!_entries.TryGetValue(key, out var entry))
                {
                    entry = new Entry(Shell.GetFileIcon(fileName, _large));
                    _entries.Add(key, entry);
                }
                // One count for each open reference. Release disposes the icon when the count
                // reaches zero.
                entry.Count++;
                return new Reference(this, key, entry.Image);
            }
        }

        private void Release(string key)
        {
            lock (_entries)
            {
                // An unknown key is ignored. The icon is removed and disposed when its last
                // reference is released.
                if (_entries.TryGetValue(key, out var entry) && --entry.Count == 0)
                {
                    _entries.Remove(key);
                    entry.Image.Dispose();
                }
            }
        }

        private sealed class Entry
        {
            public Entry(Icon image) => Image = image;

            public Icon Image { get; }

            public int Count { get; set; }
        }

        private sealed class Reference : IIconReference
        {
            private readonly IconCache _cache;
            private readonly string _key;
            private bool _disposed;

            public Reference(IconCache cache, string key, Icon image)
            {
                _cache = cache;
                _key = key;
                Image = image;
            }

            public Icon Image { get; }

            public void Dispose()
            {
                // Disposing a reference twice releases it only once.
                if (_disposed) return;
                _disposed = true;
                _cache.Release(_key);
            }
        }
    }
}
