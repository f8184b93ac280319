namespace WelmeLio.Core.Text.RuleEngine.RuleProcessors
{
    /// <summary>Where a rule is being applied: the row of the cell, for the row token in replacements.</summary>
    public class ProcessorContext
    {
        /// <summary>The 0-based row index.</summary>
        public int Row { get; private set; }

        public void MoveTo(int row) => Row = row;
    }
}
