namespace WelmeLio.Core.Text.RuleEngine.RuleProcessors
{
    /// <summary>
    /// A text rule applied to cell values. A rule that supports matching says which values it
    /// finds; for the others a value counts as found when ProcessString changes it.
    /// </summary>
    public abstract class Processor_Base
    {
        /// <summary>The rule's name, shown while it runs.</summary>
        public abstract string Name { get; }

        public virtual bool SupportsMatch() => false;

        public virtual bool IsMatch(string value) => false;

        /// <summary>The value after the rule.</summary>
        public abstract string ProcessString(ProcessorContext context, string value);
    }
}
