using WelmeLio.Core.TextTable.Shared;

namespace WelmeLio.Core.Text.TabularParser
{
    /// <summary>The older name of DelimeterSet, with the ready-made sets; any API taking a DelimeterSet takes it.</summary>
    public class TokenSet : DelimeterSet
    {
        public TokenSet()
        {
        }

        public TokenSet(DelimeterSet copy) : base(copy)
        {
        }

        /// <summary>Comma separated, in double quotes.</summary>
        public static TokenSet CreateCSV() => new() { FieldOpen = '"', FieldClose = '"', FieldSeparate = ',' };

        /// <summary>Pipe separated, in double quotes.</summary>
        public static TokenSet CreatePSV() => new() { FieldOpen = '"', FieldClose = '"', FieldSeparate = '|' };

        /// <summary>Tab separated, in double quotes.</summary>
        public static TokenSet CreateTSV() => new() { FieldOpen = '"', FieldClose = '"', FieldSeparate = '\t' };

        /// <summary>Tab separated, no quotes.</summary>
        public static new TokenSet CreateTAB() => new() { FieldSeparate = '\t' };

        /// <summary>True when the set can split text: it exists and has a separator.</summary>
        public static bool IsMinimum(TokenSet tokens) => tokens?.FieldSeparate != null;
    }
}
