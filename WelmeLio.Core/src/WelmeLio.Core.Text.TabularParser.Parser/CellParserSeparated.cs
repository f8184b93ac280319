using System.Collections.Generic;
using System.Text;
using WelmeLio.Core.TextTable.Shared;

namespace WelmeLio.Core.Text.TabularParser.Parser
{
    /// <summary>
    /// Delimited text: fields split by FieldSeparate, records by line breaks. A field that starts
    /// with FieldOpen runs to the matching FieldClose and may hold separators and line breaks; in
    /// it a doubled FieldClose stands for one. EscapeCharacter, when set, makes the next character
    /// literal. Text after a closing quote up to the separator is kept as it is.
    /// </summary>
    public class CellParserSeparated : CellParserBase
    {
        private readonly char? _open;
        private readonly char? _close;
        private readonly char? _separate;
        private readonly char? _escape;

        public CellParserSeparated(DelimeterSet delimeters)
        {
            _open = delimeters.FieldOpen;
            _close = delimeters.FieldClose ?? delimeters.FieldOpen;
            _separate = delimeters.FieldSeparate;
            _escape = delimeters.EscapeCharacter;
        }

        internal override bool ReadRecord(TextSource source, List<string> fields)
        {
            if (source.Peek() < 0) return false;
            source.EndedWithBreak = false;

            var c = source.Peek();
            if (TextSource.IsBreak(c))
            {
                source.ReadBreak(source.Read(), false);
                return true;
            }

            var sb = new StringBuilder();
            while (true)
            {
                sb.Clear();
                if (_open.HasValue && source.Peek() == _open.Value)
                {
                    source.Read();
                    ReadQuoted(source, sb);
                }
                ReadPlain(source, sb);
                fields.Add(sb.ToString());

                c = source.Read();
                if (c < 0) return true;
                if (TextSource.IsBreak(c))
                {
                    source.ReadBreak(c, false);
                    return true;
                }
                // Otherwise c was the separator and another field follows.
            }
        }

        /// <summary>Reads up to and including the closing quote, or to the end of the input.</summary>
        private void ReadQuoted(TextSource source, StringBuilder sb)
        {
            for (var c = source.Read(); c >= 0; c = source.Read())
            {
                if (c == _close)
                {
                    if (source.Peek() != _close) return;
                    source.Read();
                    sb.Append((char)c);
                }
                else if (c == _escape && source.Peek() >= 0)
                {
                    sb.Append((char)source.Read());
                }
                else if (TextSource.IsBreak(c))
                {
                    sb.Append(source.ReadBreak(c, true));
                }
                else
                {
                    sb.Append((char)c);
                }
            }
        }

        /// <summary>Reads up to, not including, the separator, a line break or the end of the input.</summary>
        private void ReadPlain(TextSource source, StringBuilder sb)
        {
            for (var c = source.Peek(); c >= 0 && c != _separate && !TextSource.IsBreak(c); c = source.Peek())
            {
                source.Read();
                if (c == _escape && source.Peek() >= 0) c = source.Read();
                sb.Append((char)c);
            }
        }
    }
}
