using System.Text;
using System.Text.RegularExpressions;

namespace WelmeLio.Core.Text.Extensions
{
    public static class StringExtensions
    {
        /// <summary>
        /// A regex for a wildcard mask: '*' any run of characters, '?' one character, the rest
        /// literal. wholeString anchors the mask at both ends, else it may match anywhere.
        /// </summary>
        public static Regex WildcardToRegex(this string pattern, bool ignoreCase, bool wholeString)
        {
            var sb = new StringBuilder();
            if (wholeString) sb.Append('^');
            foreach (var c in pattern)
            {
                if (c == '*') sb.Append(".*");
                else if (c == '?') sb.Append('.');
                else sb.Append(Regex.Escape(c.ToString()));
            }
            if (wholeString) sb.Append('$');
            var options = RegexOptions.Singleline | RegexOptions.CultureInvariant;
            if (ignoreCase) options |= RegexOptions.IgnoreCase;
            return new Regex(sb.ToString(), options);
        }
    }
}
