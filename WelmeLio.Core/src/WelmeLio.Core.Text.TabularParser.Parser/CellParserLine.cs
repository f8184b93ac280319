using System.Collections.Generic;

namespace WelmeLio.Core.Text.TabularParser.Parser
{
    /// <summary>Each line is one record holding the whole line as its one field; a blank line has no field.</summary>
    public class CellParserLine : CellParserBase
    {
        internal override bool ReadRecord(TextSource source, List<string> fields)
        {
            var line = source.ReadLine();
            if (line == null) return false;
            if (line.Length > 0) fields.Add(line);
            return true;
        }
    }
}
