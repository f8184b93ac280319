using System.Collections.Generic;

namespace WelmeLio.Core.Text.TabularParser.Parser
{
    /// <summary>Splits the text read by a TextDataReader into records of fields.</summary>
    public abstract class CellParserBase
    {
        /// <summary>
        /// Reads one record into fields (empty for a blank line); false when the input had already
        /// ended.
        /// </summary>
        internal abstract bool ReadRecord(TextSource source, List<string> fields);
    }
}
