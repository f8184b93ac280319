/*
 * Applies one case change or trim, chosen at construction, to a whole cell value; case changes
 * follow the current culture, and a null value passes through unchanged.
 */
using System.Globalization;

namespace WelmeLio.Core.Text.RuleEngine.RuleProcessors
{
    /// <summary>A toolbox rule that reshapes the whole value.</summary>
    public class Processor_Transform : Processor_Base
    {
        public enum Kind
        {
            UpperCase,
            LowerCase,
            TitleCase,
            Trim,
        }

        private readonly Kind _kind;

        public Processor_Transform(Kind kind) => _kind = kind;

        /// <summary>
        /// The name is the enum member's own name, such as "TitleCase".
        /// </summary>
        public override string Name => _kind.ToString();

        public override string ProcessString(ProcessorContext context, string value)
        {
            if (value == null) return null;
            switch (_kind)
            {
                case Kind.UpperCase: return value.ToUpper(CultureInfo.CurrentCulture);
                case Kind.LowerCase: return value.ToLower(CultureInfo.CurrentCulture);
                // The value is lowered first because ToTitleCase leaves all-capital words as they
                // are; "ABC DEF" thus becomes "Abc Def".
                case Kind.TitleCase: return CultureInfo.CurrentCulture.TextInfo.ToTitleCase(value.ToLower(CultureInfo.CurrentCulture));
                // This branch covers Trim and any value outside the named kinds.
                default: return value.Trim();
            }
        }
    }
}
