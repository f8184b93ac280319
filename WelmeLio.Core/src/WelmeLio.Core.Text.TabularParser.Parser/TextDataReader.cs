using System;
using System.Collections.Generic;
using System.IO;
using WelmeLio.Core.Text.Extensions;

namespace WelmeLio.Core.Text.TabularParser.Parser
{
    /// <summary>
    /// Reads text record by record through a cell parser. With firstRowHeader the first record is
    /// kept as Header rather than returned by Read. Disposing closes the text reader.
    /// </summary>
    public class TextDataReader : IDisposable
    {
        private readonly TextSource _source;
        private readonly CellParserBase _parser;
        private readonly List<string> _fields = new();
        private bool _headerPending;

        public TextDataReader(TextReader reader, CellParserBase parser, bool firstRowHeader)
        {
            _source = new TextSource(reader);
            _parser = parser;
            _headerPending = firstRowHeader;
        }

        /// <summary>The header record's fields, once read; null without a header.</summary>
        public string[] Header { get; private set; }

        public int FieldCount => _fields.Count;

        public string this[int index] => _fields[index];

        /// <summary>True when the input ended with a line break after the last record.</summary>
        public bool HadTrailingLine => _source.EndedWithBreak && _source.Peek() < 0;

        /// <summary>Moves to the next record; false at the end of the input.</summary>
        public bool Read()
        {
            if (_headerPending)
            {
                _headerPending = false;
                if (!ReadRecord()) return false;
                Header = _fields.ToArray();
            }
            return ReadRecord();
        }

        /// <summary>Reads and drops the next record, e.g. an encoding header line, before any header.</summary>
        public bool SkipNext() => ReadRecord();

        /// <summary>The current record's fields.</summary>
        public string[] GetValues() => _fields.ToArray();

        /// <summary>
        /// The most frequent break between records and inside cells so far; Auto when none was
        /// seen, and the row break for cells without one.
        /// </summary>
        public void EstimateLineBreaks(out LineBreak.Format row, out LineBreak.Format cell)
        {
            row = _source.MostFrequent(false, LineBreak.Format.Auto);
            cell = _source.MostFrequent(true, row);
        }

        public void Dispose() => _source.Reader.Dispose();

        private bool ReadRecord()
        {
            _fields.Clear();
            return _parser.ReadRecord(_source, _fields);
        }
    }
}
