using System.Text.RegularExpressions;
using WelmeLio.Core.Text.Splitter.Interface;

namespace WelmeLio.Core.Text.Splitter
{
    /// <summary>Splits at each match of a regular expression. An invalid pattern throws ArgumentException.</summary>
    public class RegexSplitter : ISplitterToken
    {
        private readonly Regex _regex;

        public RegexSplitter(string pattern) => _regex = new Regex(pattern);

        /// <summary>Groups in the pattern do not add parts; an empty pattern leaves the text whole.</summary>
        public string[] Split(string text, int count = int.MaxValue)
        {
            if (_regex.ToString().Length == 0) return new[] { text };
            var parts = new System.Collections.Generic.List<string>();
            var start = 0;
            for (var m = _regex.Match(text); m.Success && parts.Count < count - 1; m = m.NextMatch())
            {
                if (m.Length == 0) continue;
                parts.Add(text.Substring(start, m.Index - start));
                start = m.Index + m.Length;
            }
            parts.Add(text.Substring(start));
            return parts.ToArray();
        }
    }
}
