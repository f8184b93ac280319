using System.Globalization;
using System.Text.RegularExpressions;

namespace WelmeLio.Core.Text.RuleEngine.RuleProcessors
{
    /// <summary>
    /// Finds text, and replaces it when a replacement is given (null only finds). The find text is
    /// literal unless useRegex (an invalid expression throws ArgumentException); an empty one finds
    /// nothing; wholeCell makes it match the whole value only. In the replacement,
    /// "{ROW}" stands for the 1-based row number and, with useRegex, $1 etc. for groups.
    /// </summary>
    public class Processor_Replace : Processor_Base
    {
        public const string RowToken = "{ROW}";

        private readonly Regex _find;
        private readonly string _replace;

        public Processor_Replace(string find, string replace, bool matchCase, bool wholeCell, bool useRegex)
        {
            // "(?!)" never matches.
            var pattern = find.Length == 0 ? "(?!)" : useRegex ? find : Regex.Escape(find);
            if (wholeCell) pattern = "^(?:" + pattern + ")$";
            var options = RegexOptions.CultureInvariant | RegexOptions.Singleline;
            if (!matchCase) options |= RegexOptions.IgnoreCase;
            _find = new Regex(pattern, options);
            // A literal replacement must not have its '$' read as a group reference.
            _replace = replace == null ? null : useRegex ? replace : replace.Replace("$", "$$");
        }

        public override string Name => _replace == null ? "Find" : "Replace";

        public override bool SupportsMatch() => true;

        public override bool IsMatch(string value) => _find.IsMatch(value ?? string.Empty);

        public override string ProcessString(ProcessorContext context, string value)
        {
            if (_replace == null || value == null) return value;
            var replace = _replace.Replace(RowToken, (context.Row + 1).ToString(CultureInfo.InvariantCulture));
            return _find.Replace(value, replace);
        }
    }
}
