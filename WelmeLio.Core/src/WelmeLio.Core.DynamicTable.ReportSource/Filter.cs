/*
 * Tests one cell value against one condition. Test works out the raw result, IsMatch flips it when
 * Invert is set, and MakeDescription gives the same condition as readable text. Values and bounds
 * become text through the owning column's FormatValueForEdit, or ToString while the filter has no
 * owner. Text tests use the current culture with the case and accent options. Ordering tests
 * compare typed values directly only when both sides share one non-string type.
 */
using System;
using System.Globalization;
using WelmeLio.Core.DynamicTable.ReportSource.RowManipulation;

namespace WelmeLio.Core.DynamicTable.ReportSource
{
    /// <summary>One condition on a column's value. Text conditions follow MatchCase and IgnoreAccents.</summary>
    public class Filter
    {
        public enum Comparison
        {
            EqualTo,
            NotEqualTo,
            LessThan,
            GreaterThan,
            Between,
            StartsWith,
            EndsWith,
            Contains,
            Blank,
            /// <summary>
            /// Equal has the same value as EqualTo, so every switch treats the two as one case.
            /// </summary>
            Equal = EqualTo,
        }

        public Filter(Comparison comparison, object value) : this(comparison, value, null, false, false, false)
        {
        }

        public Filter(Comparison comparison, object valueOne, object valueTwo, bool invert, bool matchCase, bool ignoreAccents)
        {
            Type = comparison;
            ValueOne = valueOne;
            ValueTwo = valueTwo;
            Invert = invert;
            MatchCase = matchCase;
            IgnoreAccents = ignoreAccents;
        }

        public Comparison Type { get; }

        public object ValueOne { get; }

        /// <summary>The upper bound for Between.</summary>
        public object ValueTwo { get; }

        /// <summary>Keeps the rows that do not meet the condition.</summary>
        public bool Invert { get; }

        public bool MatchCase { get; }

        public bool IgnoreAccents { get; }

        /// <summary>The column's filters this one belongs to, null until added.</summary>
        public FilterCollection Owner { get; internal set; }

        /// <summary>Reads like "Name starts with 'A'".</summary>
        public string MakeDescription()
        {
            var name = Owner?.Column.Name ?? string.Empty;
            var not = Invert ? "not " : string.Empty;
            switch (Type)
            {
                case Comparison.Blank: return $"{name} is {not}blank";
                case Comparison.Between: return $"{name} {not}between '{ValueOne}' and '{ValueTwo}'";
                // An inverted comparison is shown as the opposite operator. For example, LessThan
                // 10 inverted on Price reads "Price >= '10'".
                case Comparison.EqualTo: return $"{name} {(Invert ? "<>" : "=")} '{ValueOne}'";
                case Comparison.NotEqualTo: return $"{name} {(Invert ? "=" : "<>")} '{ValueOne}'";
                case Comparison.LessThan: return $"{name} {(Invert ? ">=" : "<")} '{ValueOne}'";
                case Comparison.GreaterThan: return $"{name} {(Invert ? "<=" : ">")} '{ValueOne}'";
                case Comparison.StartsWith: return $"{name} {not}starts with '{ValueOne}'";
                case Comparison.EndsWith: return $"{name} {not}ends with '{ValueOne}'";
                default: return $"{name} {not}contains '{ValueOne}'";
            }
        }

        /// <summary>
        /// This is an exclusive or. Test true with Invert true gives false, and Test false with
        /// Invert true gives true.
        /// </summary>
        internal bool IsMatch(object value) => Test(value) != Invert;

        private bool Test(object value)
        {
            // Null and DBNull become empty text, so Blank matches them and text tests see "".
            var text = value as string ?? (value == null || value is DBNull ? string.Empty : Owner?.Column.FormatValueForEdit(value) ?? value.ToString());
            // A null ValueOne becomes empty text, which every StartsWith, EndsWith or Contains
            // test finds.
            var find = ValueOne as string ?? (ValueOne == null ? string.Empty : Owner?.Column.FormatValueForEdit(ValueOne) ?? ValueOne.ToString());
            var compare = CultureInfo.CurrentCulture.CompareInfo;
            // IgnoreNonSpace makes accented letters compare equal to plain ones. Leaving MatchCase
            // off adds IgnoreCase.
            var options = (MatchCase ? CompareOptions.None : CompareOptions.IgnoreCase) | (IgnoreAccents ? CompareOptions.IgnoreNonSpace : CompareOptions.None);
            switch (Type)
            {
                // Text made only of whitespace counts as blank.
                case Comparison.Blank: return text.Trim().Length == 0;
                case Comparison.StartsWith: return compare.IsPrefix(text, find, options);
                case Comparison.EndsWith: return compare.IsSuffix(text, find, options);
                case Comparison.Contains: return compare.IndexOf(text, find, options) >= 0;
                case Comparison.EqualTo: return Compare(value, ValueOne, text, find, options) == 0;
                case Comparison.NotEqualTo: return Compare(value, ValueOne, text, find, options) != 0;
                case Comparison.LessThan: return Compare(value, ValueOne, text, find, options) < 0;
                case Comparison.GreaterThan: return Compare(value, ValueOne, text, find, options) > 0;
                // The default case is Between, and both of its bounds are inclusive. A value of 5
                // with bounds 1 and 5 gives 5 >= 1 and 5 <= 5, so it matches.
                default:
                    var upper = ValueTwo as string ?? (ValueTwo == null ? string.Empty : Owner?.Column.FormatValueForEdit(ValueTwo) ?? ValueTwo.ToString());
                    return Compare(value, ValueOne, text, find, options) >= 0 && Compare(value, ValueTwo, text, upper, options) <= 0;
            }
        }

        /// <summary>Typed values by their own order, anything else as text.</summary>
        private static int Compare(object value, object bound, string text, string boundText, CompareOptions options)
        {
            // Two ints such as 9 and 10 compare as numbers. An int against a long, or any string,
            // falls back to text, where "10" sorts before "9".
            if (value != null && bound != null && !(value is string) && value.GetType() == bound.GetType())
            {
                return RowSort.CompareValues(value, bound);
            }
            return CultureInfo.CurrentCulture.CompareInfo.Compare(text, boundText, options);
        }
    }
}
