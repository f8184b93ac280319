using System.Text.RegularExpressions;

namespace WelmeLio.Core.Text.TokenParser.Specialised
{
    /// <summary>
    /// Prepares cell text for an HTML view: web addresses outside tags and attributes become links
    /// and line breaks become the given replacement (e.g. "&lt;br/&gt;"). Other text is left as it is.
    /// </summary>
    public class LinkProcessor
    {
        private static readonly Regex Url = new(@"(?<![=""'>/\w])(?:https?://|ftp://|www\.)[^\s<>""']+", RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);
        private static readonly Regex Break = new(@"\r\n|\r|\n");

        private readonly string _lineBreak;

        public LinkProcessor(string lineBreakReplacement) => _lineBreak = lineBreakReplacement;

        public string ProcessString(string text)
        {
            if (string.IsNullOrEmpty(text)) return text;
            text = Url.Replace(text, m =>
            {
                var href = m.Value.StartsWith("www.", System.StringComparison.OrdinalIgnoreCase) ? "http://" + m.Value : m.Value;
                return "<a href=\"" + href + "\">" + m.Value + "</a>";
            });
            return Break.Replace(text, _lineBreak);
        }
    }
}
