/*
 * Converts an HTML fragment to plain text in one pass over regex tokens. Text runs are decoded and
 * their white space collapsed, known block tags become line breaks or tabs, and other tags are
 * dropped with their text kept. Each anchor with an href and some text becomes a Link holding its
 * character range in the result. Outer breaks and spaces are trimmed at the end, and the links
 * found in this call are shifted to match.
 */
using System.Collections.Generic;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;

namespace WelmeLio.Core.Forms.Controls.DocumentPreview
{
    /// <summary>Turns simple HTML into plain text for a label, keeping where its links are.</summary>
    public static class HtmlText
    {
        public sealed class Link
        {
            public Link(int start, int length, string href)
            {
                Start = start;
                Length = length;
                Href = href;
            }

            public int Start { get; }

            public int Length { get; }

            public string Href { get; }
        }

        /// <summary>
        /// Each match is one of three things: a tag (optional slash, alphanumeric name, attributes
        /// up to the next '&gt;'), a run of text, or a lone '&lt;' that starts no such tag, as in
        /// "a &lt; b".
        /// </summary>
        private static readonly Regex Token = new(@"<(?<end>/?)(?<name>[a-zA-Z0-9]+)(?<attrs>[^>]*)>|(?<text>[^<]+)|<", RegexOptions.Singleline);
        /// <summary>
        /// The href value may be double-quoted, single-quoted, or bare up to white space or '&gt;'.
        /// </summary>
        private static readonly Regex Href = new(@"href\s*=\s*(?:""(?<v>[^""]*)""|'(?<v>[^']*)'|(?<v>[^\s>]+))", RegexOptions.IgnoreCase);

        /// <summary>
        /// Paragraphs, line breaks, headings, rows and list items become new lines, table cells
        /// tabs, runs of white space one space; links are added to the list (may be null).
        /// </summary>
        public static string ToPlainText(string html, List<Link> links)
        {
            var sb = new StringBuilder();
            // Links already in the list before this call start below this index; only the ones
            // added later are shifted at the end.
            var firstLink = links?.Count ?? 0;
            int linkStart = -1;
            string linkHref = null;

            foreach (Match m in Token.Matches(html ?? string.Empty))
            {
                if (m.Groups["text"].Success)
                {
                    // Entities are decoded before white space is collapsed, so "a &amp;\n b"
                    // becomes "a & b".
                    var text = Regex.Replace(WebUtility.HtmlDecode(m.Groups["text"].Value), @"\s+", " ");
                    // Text at the start of the output or of a line drops its leading space, so
                    // source indentation after a break does not show.
                    if (sb.Length == 0 || sb[sb.Length - 1] == '\n') text = text.TrimStart();
                    sb.Append(text);
                    continue;
                }
                if (!m.Groups["name"].Success)
                {
                    // A '<' that begins no tag is kept as a literal character.
                    sb.Append('<');
                    continue;
                }

                var isEnd = m.Groups["end"].Value == "/";
                switch (m.Groups["name"].Value.ToLowerInvariant())
                {
                    case "br":
                        // Unlike block tags, every <br> adds a break, even at a line start, so two
                        // in a row leave a blank line.
                        sb.Append('\n');
                        break;
                    case "p":
                    case "div":
                    case "h1":
                    case "h2":
                    case "h3":
                    case "h4":
                    case "tr":
                    case "li":
                    case "table":
                        NewLine(sb);
                        // Only a closing p adds a second break, which leaves a blank line:
                        // "<p>a</p><p>b</p>" ends as "a\n\nb".
                        if (isEnd && m.Groups["name"].Value.ToLowerInvariant() == "p") sb.Append('\n');
                        break;
                    case "td":
                    case "th":
                        // A closing cell adds a tab, so the last cell of a row leaves a tab before
                        // the row's break.
                        if (isEnd) sb.Append('\t');
                        break;
                    case "a":
                        if (!isEnd)
                        {
                            var href = Href.Match(m.Groups["attrs"].Value);
                            // A second opening a before a closing one replaces the pending href
                            // and start. An a without an href records null, so its closing tag
                            // adds no link.
                            linkHref = href.Success ? WebUtility.HtmlDecode(href.Groups["v"].Value) : null;
                            linkStart = sb.Length;
                        }
                        else if (linkHref != null && linkStart >= 0 && sb.Length > linkStart)
                        {
                            links?.Add(new Link(linkStart, sb.Length - linkStart, linkHref));
                            // Clearing the href makes a stray extra </a> add nothing.
                            linkHref = null;
                        }
                        break;
                }
            }
            // Trailing breaks and spaces are removed, but a trailing tab stays.
            var result = sb.ToString().TrimEnd('\n', ' ');
            // The leading part is counted rather than trimmed directly, so the new links can be
            // moved back by the same amount. For example, "<br><a href='x'>go</a>" builds "\ngo"
            // with a link at 1, which is returned as "go" with the link at 0.
            var lead = result.Length - result.TrimStart('\n', ' ').Length;
            for (var i = firstLink; links != null && i < links.Count; i++)
                links[i] = new Link(links[i].Start - lead, links[i].Length, links[i].Href);
            return result.Substring(lead);
        }

        private static void NewLine(StringBuilder sb)
        {
            // Adds a break only when the text is non-empty and not already at a line start, so
            // adjacent or nested block tags give a single break.
            if (sb.Length > 0 && sb[sb.Length - 1] != '\n') sb.Append('\n');
        }
    }
}
