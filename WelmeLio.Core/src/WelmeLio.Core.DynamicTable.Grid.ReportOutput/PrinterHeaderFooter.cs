using System;
using System.Collections.Generic;
using System.Linq;

namespace WelmeLio.Core.DynamicTable.Grid.ReportOutput
{
    /// <summary>
    /// The six header and footer texts of a printout. A text may hold tokens such as
    /// &lt;%PageNumber%&gt;, which the Resolver replaces when a page is printed.
    /// </summary>
    public class PrinterHeaderFooter
    {
        public enum PageSector
        {
            TopLeft,
            TopCenter,
            TopRight,
            BottomLeft,
            BottomCenter,
            BottomRight,

            HeaderLeft = TopLeft,
            HeaderMiddle = TopCenter,
            HeaderRight = TopRight,
            FooterLeft = BottomLeft,
            FooterMiddle = BottomCenter,
            FooterRight = BottomRight,
        }

        private readonly string[] _texts = new string[6];

        public PrinterHeaderFooter(Printer printer)
        {
            Resolver = new TokenResolver(printer);
        }

        /// <summary>The text of a sector, tokens unresolved.</summary>
        public string this[PageSector sector]
        {
            get => _texts[(int)sector] ?? string.Empty;
            set => _texts[(int)sector] = value;
        }

        public TokenResolver Resolver { get; }

        /// <summary>Document name top left; date and time, page number and user name at the foot.</summary>
        public void ApplyStandardConfig()
        {
            Array.Clear(_texts, 0, _texts.Length);
            this[PageSector.TopLeft] = "<%DocumentName%>";
            this[PageSector.BottomLeft] = "<%ShortDate%> <%ShortTime%>";
            this[PageSector.BottomCenter] = "Page - <%PageNumber%>";
            this[PageSector.BottomRight] = "<%UserName%>";
        }

        /// <summary>The text of a sector with its tokens replaced, as printed on the current page.</summary>
        public string GetSectorText(PageSector sector)
        {
            return Resolver.Resolve(this[sector]);
        }

        /// <summary>Replaces the &lt;%Name%&gt; tokens of header and footer texts.</summary>
        public class TokenResolver
        {
            private readonly Printer _printer;
            private readonly Dictionary<string, Func<string>> _tokens;

            internal TokenResolver(Printer printer)
            {
                _printer = printer;
                _tokens = new Dictionary<string, Func<string>>(StringComparer.OrdinalIgnoreCase)
                {
                    ["DocumentName"] = () => _printer?.DocumentName ?? string.Empty,
                    ["PageNumber"] = () => Math.Max(1, _printer?.PageNumber ?? 1).ToString(),
                    ["ShortDate"] = () => DateTime.Now.ToShortDateString(),
                    ["ShortTime"] = () => DateTime.Now.ToShortTimeString(),
                    ["LongDate"] = () => DateTime.Now.ToLongDateString(),
                    ["LongTime"] = () => DateTime.Now.ToLongTimeString(),
                    ["UserName"] = () => Environment.UserName,
                };
            }

            /// <summary>The token names, or those starting with the prefix.</summary>
            public IEnumerable<string> ListTokenNames(string prefix)
            {
                return _tokens.Keys.Where(name => string.IsNullOrEmpty(prefix) || name.StartsWith(prefix, StringComparison.OrdinalIgnoreCase));
            }

            /// <summary>The text with each known token replaced by its value; unknown tokens stay.</summary>
            public string Resolve(string text)
            {
                if (string.IsNullOrEmpty(text))
                    return string.Empty;
                int start = 0;
                var result = new System.Text.StringBuilder();
                while (true)
                {
                    int open = text.IndexOf("<%", start, StringComparison.Ordinal);
                    int close = open < 0 ? -1 : text.IndexOf("%>", open + 2, StringComparison.Ordinal);
                    if (close < 0)
                        break;
                    result.Append(text, start, open - start);
                    var name = text.Substring(open + 2, close - open - 2);
                    result.Append(_tokens.TryGetValue(name, out var value) ? value() : text.Substring(open, close - open + 2));
                    start = close + 2;
                }
                return result.Append(text, start, text.Length - start).ToString();
            }
        }
    }
}
