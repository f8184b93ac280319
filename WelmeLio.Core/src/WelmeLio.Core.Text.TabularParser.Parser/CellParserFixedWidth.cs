using System.Collections.Generic;

namespace WelmeLio.Core.Text.TabularParser.Parser
{
    /// <summary>Each line is one record cut at the column positions; a blank line has no field.</summary>
    public class CellParserFixedWidth : CellParserBase
    {
        private readonly FixedWidthColumnCollection _columns;

        public CellParserFixedWidth(FixedWidthColumnCollection columns) => _columns = columns;

        internal override bool ReadRecord(TextSource source, List<string> fields)
        {
            var line = source.ReadLine();
            if (line == null) return false;
            if (line.Length > 0) fields.AddRange(_columns.Split(line));
            return true;
        }
    }
}
