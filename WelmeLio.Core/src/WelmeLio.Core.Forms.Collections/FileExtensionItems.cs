using System.Collections.Generic;

namespace WelmeLio.Core.Forms.Collections
{
    /// <summary>One named entry of file extensions in a file dialog's filter.</summary>
    public class FileExtensionItems
    {
        private readonly List<string> _extensions = new();

        internal FileExtensionItems(string name) => Name = name;

        public string Name { get; }

        public IReadOnlyList<string> Extensions => _extensions;

        /// <summary>Adds an extension ("csv" or ".csv"); one already there is not added again.</summary>
        public FileExtensionItems Add(string extension)
        {
            extension = FileListCompiler.CleanExtension(extension);
            if (extension.Length > 0 && !_extensions.Contains(extension)) _extensions.Add(extension);
            return this;
        }
    }
}
