using System.IO;
using System.Text;
using WelmeLio.Core.Text.Extensions;

namespace WelmeLio.Core.Text.TabularParser.Parser
{
    /// <summary>
    /// The characters under a TextDataReader, counting the line breaks that end records and those
    /// inside cells by kind.
    /// </summary>
    internal sealed class TextSource
    {
        private readonly TextReader _reader;
        private readonly int[] _rowBreaks = new int[3];
        private readonly int[] _cellBreaks = new int[3];

        public TextSource(TextReader reader) => _reader = reader;

        public TextReader Reader => _reader;

        /// <summary>True when the last record read ended with a line break.</summary>
        public bool EndedWithBreak { get; set; }

        public int Peek() => _reader.Peek();

        public int Read() => _reader.Read();

        public static bool IsBreak(int c) => c == '\r' || c == '\n';

        /// <summary>Reads the break that starts with first (already read); "\r\n" is one break.</summary>
        public string ReadBreak(int first, bool inCell)
        {
            string text;
            if (first == '\r' && _reader.Peek() == '\n')
            {
                _reader.Read();
                text = "\r\n";
            }
            else
            {
                text = ((char)first).ToString();
            }
            (inCell ? _cellBreaks : _rowBreaks)[(int)LineBreak.FromText(text)]++;
            if (!inCell) EndedWithBreak = true;
            return text;
        }

        /// <summary>One physical line without its break, or null at the end of the input.</summary>
        public string ReadLine()
        {
            if (_reader.Peek() < 0) return null;
            var sb = new StringBuilder();
            EndedWithBreak = false;
            for (var c = _reader.Read(); c >= 0; c = _reader.Read())
            {
                if (IsBreak(c))
                {
                    ReadBreak(c, false);
                    break;
                }
                sb.Append((char)c);
            }
            return sb.ToString();
        }

        /// <summary>The most frequent kind of break, or fallback when none was seen.</summary>
        public LineBreak.Format MostFrequent(bool inCell, LineBreak.Format fallback)
        {
            var counts = inCell ? _cellBreaks : _rowBreaks;
            var best = -1;
            for (var i = 0; i < counts.Length; i++)
                if (counts[i] > 0 && (best < 0 || counts[i] > counts[best])) best = i;
            return best < 0 ? fallback : (LineBreak.Format)best;
        }
    }
}
