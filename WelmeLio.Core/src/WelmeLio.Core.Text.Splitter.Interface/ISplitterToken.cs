namespace WelmeLio.Core.Text.Splitter.Interface
{
    /// <summary>Splits a text into parts at its separators (used to split cells into rows or columns).</summary>
    public interface ISplitterToken
    {
        /// <summary>
        /// The parts between the separators, empty ones included; one part when there is no
        /// separator. With count, at most count parts: the last holds the rest of the text unsplit.
        /// </summary>
        string[] Split(string text, int count = int.MaxValue);
    }
}
