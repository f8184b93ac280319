using System;
using WelmeLio.Core.Text.Splitter.Interface;

namespace WelmeLio.Core.Text.Splitter
{
    /// <summary>Splits at each occurrence of a literal separator, matching case.</summary>
    public class StringSplitter : ISplitterToken
    {
        private readonly string _separator;

        public StringSplitter(string separator) => _separator = separator;

        /// <summary>An empty separator leaves the text whole.</summary>
        public string[] Split(string text, int count = int.MaxValue) =>
            string.IsNullOrEmpty(_separator) ? new[] { text } : text.Split(new[] { _separator }, count, StringSplitOptions.None);
    }
}
