using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using WelmeLio.Core.Text.Extensions;
using WelmeLio.Core.Text.TabularParser.Parser;
using WelmeLio.Core.TextTable.Shared;

namespace WelmeLio.Core.DynamicTable.DataOperation.Input
{
    /// <summary>
    /// Reads delimited (or fixed width) text record by record. A field that starts with the open
    /// quote runs to the matching close quote and may hold separators and line breaks; inside it a
    /// doubled close quote, or the escape character before a quote, separator or escape character,
    /// stands for that character. Cells longer than the maximum are cut. The line breaks seen are
    /// counted so a save can write the same ones.
    /// </summary>
    public class CSVReader : IDisposable
    {
        private readonly TextReader _reader;
        private readonly Encoding _encoding;
        private readonly FixedWidthColumnCollection _fixedWidths;
        private readonly char? _open, _close, _separate, _escape;
        private int _maxCell;
        private readonly StringBuilder _cell = new StringBuilder();
        private readonly int[] _rowBreaks = new int[3];
        private readonly int[] _cellBreaks = new int[3];
        private List<string> _header;
        private List<string> _pending;
        private bool _started;
        private bool _ended;

        public CSVReader(string path, Encoding encoding, DelimeterSet delimiters, bool firstRowHeader, int maxCellBytes)
            : this(new StreamReader(path, encoding, true, 65536), delimiters, firstRowHeader, maxCellBytes)
        {
            _encoding = encoding;
            SourceName = path;
        }

        public CSVReader(TextReader reader, DelimeterSet delimiters, bool firstRowHeader) : this(reader, delimiters, firstRowHeader, 0)
        {
        }

        /// <summary>maxCellBytes: the longest cell kept, in characters; 0 for no limit.</summary>
        public CSVReader(TextReader reader, DelimeterSet delimiters, bool firstRowHeader, int maxCellBytes)
        {
            _maxCell = maxCellBytes;
            _reader = reader;
            _open = delimiters.FieldOpen;
            _close = delimiters.FieldClose ?? delimiters.FieldOpen;
            _separate = delimiters.FieldSeparate;
            _escape = delimiters.EscapeCharacter;
            FirstRowHeader = firstRowHeader;
            SourceName = "Text";
        }

        public CSVReader(TextReader reader, FixedWidthColumnCollection widths, bool firstRowHeader)
        {
            _reader = reader;
            _fixedWidths = widths;
            FirstRowHeader = firstRowHeader;
            SourceName = "Text";
        }

        /// <summary>The longest cell kept, in characters; longer cells are cut. 0 for no limit.</summary>
        public int MaxCellBytes
        {
            get => _maxCell;
            set => _maxCell = value;
        }

        /// <summary>The path read, or "Text" for a reader.</summary>
        public string SourceName { get; }

        /// <summary>The encoding in use (the one found from a byte order mark, if any).</summary>
        public Encoding Encoding => (_reader as StreamReader)?.CurrentEncoding ?? _encoding;

        /// <summary>True when the text ended with a line break after the last record.</summary>
        public bool HadTrailingLine { get; private set; }

        internal bool FirstRowHeader { get; }

        /// <summary>Characters read so far, for progress.</summary>
        internal long Position { get; private set; }

        /// <summary>The length of the file being read, or 0.</summary>
        internal long Length => (_reader as StreamReader)?.BaseStream is FileStream fs ? fs.Length : 0;

        /// <summary>Skips the next line as it is (a leading encoding header line).</summary>
        public void SkipNext()
        {
            while (true)
            {
                var c = Read();
                if (c < 0) return;
                if (c == '\n') return;
                if (c == '\r')
                {
                    if (_reader.Peek() == '\n') Read();
                    return;
                }
            }
        }

        /// <summary>The column names: the header record, or "Column 1".. for the first record's fields.</summary>
        public List<string> FetchHeader()
        {
            if (_header != null) return _header;
            var fields = new List<string>();
            if (!ReadRecord(fields)) return _header = new List<string>();
            if (FirstRowHeader) return _header = fields;
            _header = new List<string>();
            for (var i = 0; i < fields.Count; i++) _header.Add("Column " + (i + 1));
            _pending = fields;
            return _header;
        }

        /// <summary>The commonest row break and break within cells seen; "\r\n" when none was seen.</summary>
        public void EstimateLineBreaks(out LineBreak.Format row, out LineBreak.Format cell)
        {
            row = Commonest(_rowBreaks);
            cell = Commonest(_cellBreaks);
        }

        public void Close() => _reader.Dispose();

        public void Dispose() => Close();

        /// <summary>Reads the next data record (after the header); false at the end.</summary>
        internal bool ReadData(List<string> fields)
        {
            if (!_started)
            {
                _started = true;
                if (FirstRowHeader && _header == null) FetchHeader();
            }
            if (_pending != null)
            {
                fields.Clear();
                fields.AddRange(_pending);
                _pending = null;
                return true;
            }
            return ReadRecord(fields);
        }

        private bool ReadRecord(List<string> fields)
        {
            fields.Clear();
            if (_ended) return false;
            if (_fixedWidths != null) return ReadFixed(fields);

            var c = _reader.Peek();
            if (c < 0)
            {
                _ended = true;
                return false;
            }
            _cell.Clear();
            bool quoted = false, atStart = true;
            while (true)
            {
                c = Read();
                if (c < 0)
                {
                    fields.Add(TakeCell());
                    _ended = true;
                    HadTrailingLine = false;
                    return true;
                }
                var ch = (char)c;
                if (quoted)
                {
                    if (ch == _escape && ch != _close && IsEscapable(_reader.Peek()))
                    {
                        Append((char)Read());
                    }
                    else if (ch == _close)
                    {
                        if (_reader.Peek() == _close) Append((char)Read());
                        else quoted = false;
                    }
                    else if (ch == '\r' || ch == '\n')
                    {
                        var kind = Break(ch);
                        _cellBreaks[kind]++;
                        _cell.Append(LineBreak.ToText((LineBreak.Format)kind));
                    }
                    else
                    {
                        Append(ch);
                    }
                    continue;
                }
                if (atStart && ch == _open)
                {
                    quoted = true;
                    atStart = false;
                }
                else if (ch == _separate)
                {
                    fields.Add(TakeCell());
                    atStart = true;
                }
                else if (ch == '\r' || ch == '\n')
                {
                    _rowBreaks[Break(ch)]++;
                    fields.Add(TakeCell());
                    HadTrailingLine = _reader.Peek() < 0;
                    _ended = HadTrailingLine;
                    return true;
                }
                else if (ch == _escape && IsEscapable(_reader.Peek()))
                {
                    Append((char)Read());
                    atStart = false;
                }
                else
                {
                    Append(ch);
                    atStart = false;
                }
            }
        }

        private bool ReadFixed(List<string> fields)
        {
            var line = _reader.ReadLine();
            if (line == null)
            {
                _ended = true;
                return false;
            }
            Position += line.Length + 1;
            HadTrailingLine = _reader.Peek() < 0;
            foreach (var field in _fixedWidths.Split(line)) fields.Add(Cut(field));
            return true;
        }

        private bool IsEscapable(int next) => next >= 0 && (next == _open || next == _close || next == _separate || next == _escape);

        /// <summary>Reads the rest of a line break starting with ch; returns its LineBreak.Format.</summary>
        private int Break(char ch)
        {
            if (ch == '\n') return (int)LineBreak.Format.NewLine;
            if (_reader.Peek() != '\n') return (int)LineBreak.Format.Return;
            Read();
            return (int)LineBreak.Format.Auto;
        }

        private int Read()
        {
            var c = _reader.Read();
            if (c >= 0) Position++;
            return c;
        }

        private void Append(char ch)
        {
            if (_maxCell <= 0 || _cell.Length < _maxCell) _cell.Append(ch);
        }

        private string TakeCell()
        {
            var text = Cut(_cell.ToString());
            _cell.Clear();
            return text;
        }

        private string Cut(string text) => _maxCell > 0 && text.Length > _maxCell ? text.Substring(0, _maxCell) : text;

        private static LineBreak.Format Commonest(int[] counts)
        {
            var best = (int)LineBreak.Format.Auto;
            for (var i = 0; i < counts.Length; i++)
            {
                if (counts[i] > counts[best]) best = i;
            }
            return (LineBreak.Format)best;
        }
    }
}
