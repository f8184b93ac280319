namespace WelmeLio.Core.Text.Common
{
    /// <summary>The older line-break names, still stored by the export wizard's separated page.</summary>
    public static class LineBreak
    {
        /// <summary>Same order as Text.Extensions.LineBreak.Format, so ToFormat keeps the value.</summary>
        public enum Format
        {
            RETURN_AND_LINEFEED,
            LINEFEED,
            RETURN,
        }

        /// <summary>The same break in the newer enum.</summary>
        public static Extensions.LineBreak.Format ToFormat(this Format format) => (Extensions.LineBreak.Format)format;
    }
}
