using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace WelmeLio.Core.Forms.Collections
{
    /// <summary>
    /// Builds the filter strings of the open and save file dialogs from named entries of
    /// extensions. An extension already listed by an earlier entry is left out of later ones.
    /// </summary>
    public class FileListCompiler
    {
        private readonly List<FileExtensionItems> _items = new();

        /// <summary>Adds a new entry with this name (several entries may share a name).</summary>
        public FileExtensionItems Add(string groupName)
        {
            var item = new FileExtensionItems(groupName);
            _items.Add(item);
            return item;
        }

        /// <summary>Keeps only ASCII letters and digits, lower case: ".T-SV" gives "tsv".</summary>
        public static string CleanExtension(string extension) =>
            Regex.Replace(extension ?? string.Empty, "[^A-Za-z0-9]", string.Empty).ToLowerInvariant();

        /// <summary>All supported files first, then each entry; with includeAll "All Files" last.</summary>
        public string MakeOpenFilter(bool includeAll)
        {
            var entries = Entries().ToList();
            var filters = new List<string>();
            var all = entries.SelectMany(e => e.Value).ToList();
            if (all.Count > 0) filters.Add(Filter("All Supported Files", all));
            filters.AddRange(entries.Select(e => Filter(e.Key, e.Value)));
            if (includeAll) filters.Add("All Files (*.*)|*.*");
            return string.Join("|", filters);
        }

        /// <summary>Each entry; with includeAll "All Files" last.</summary>
        public string MakeSaveFilter(bool includeAll)
        {
            var filters = Entries().Select(e => Filter(e.Key, e.Value)).ToList();
            if (includeAll) filters.Add("All Files (*.*)|*.*");
            return string.Join("|", filters);
        }

        /// <summary>The 1-based index in the save filter of the entry holding the extension; 1 when none does.</summary>
        public int GetSaveFilterIndex(string extension)
        {
            extension = CleanExtension(extension);
            var index = Entries().Select((e, i) => new { e, i }).FirstOrDefault(x => x.e.Value.Contains(extension));
            return index == null ? 1 : index.i + 1;
        }

        private IEnumerable<KeyValuePair<string, List<string>>> Entries()
        {
            var seen = new HashSet<string>();
            foreach (var item in _items)
            {
                var extensions = item.Extensions.Where(seen.Add).ToList();
                if (extensions.Count > 0) yield return new KeyValuePair<string, List<string>>(item.Name, extensions);
            }
        }

        private static string Filter(string name, IEnumerable<string> extensions)
        {
            var patterns = string.Join(";", extensions.Select(e => "*." + e));
            return name + " (" + patterns + ")|" + patterns;
        }
    }
}
