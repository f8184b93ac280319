using System;
using System.ComponentModel;
using System.Reflection;
using System.Text.RegularExpressions;

namespace WelmeLio.Core.Forms.Collections
{
    /// <summary>An item of a list or combo box: the text shown (Name) and the value behind it.</summary>
    public class ListEntry
    {
        public ListEntry(string name, object value)
        {
            Name = name;
            Value = value;
        }

        /// <summary>An entry for an enum value, shown by its Description attribute or its name in words.</summary>
        public ListEntry(object enumValue) : this(DescribeEnum(enumValue), enumValue)
        {
        }

        public string Name { get; }

        public object Value { get; }

        public override string ToString() => Name;

        /// <summary>
        /// Equal to an entry with an equal value, and to the value itself, so a list control's
        /// SelectedItem can be set to a value.
        /// </summary>
        public override bool Equals(object obj) => Equals(Value, obj is ListEntry entry ? entry.Value : obj);

        public override int GetHashCode() => Value?.GetHashCode() ?? 0;

        private static string DescribeEnum(object value)
        {
            var text = value.ToString();
            var field = value.GetType().GetField(text, BindingFlags.Public | BindingFlags.Static);
            var description = field?.GetCustomAttribute<DescriptionAttribute>();
            // "NotEqualTo" reads "Not Equal To".
            return description != null ? description.Description : Regex.Replace(text, "(?<=[a-z0-9])(?=[A-Z])", " ");
        }
    }
}
