using System;
using System.Collections.Generic;
using System.Globalization;

namespace WelmeLio.Core.Settings
{
    /// <summary>
    /// One node of a settings tree: named values plus named child nodes. Paths are backslash
    /// separated ("Application\General"); names are matched without regard to case.
    /// </summary>
    public class Setting
    {
        private readonly Dictionary<string, object> _values = new(StringComparer.OrdinalIgnoreCase);

        public Setting() => Children = new SettingCollection(this);

        public SettingCollection Children { get; }

        internal Dictionary<string, object> Values => _values;

        public object this[string key]
        {
            get => _values.TryGetValue(key, out var value) ? value : null;
            set
            {
                if (value == null) _values.Remove(key);
                else _values[key] = value;
            }
        }

        /// <summary>Gets the node at the path, creating every missing node on the way.</summary>
        public Setting AddPath(string path)
        {
            var node = this;
            foreach (var name in SplitPath(path))
            {
                if (!node.Children.TryGetValue(name, out var child))
                {
                    child = new Setting();
                    node.Children.Add(name, child);
                }
                node = child;
            }
            return node;
        }

        /// <summary>Gets the node at the path, or null when any part of it is missing.</summary>
        public Setting GotoPath(string path)
        {
            var node = this;
            foreach (var name in SplitPath(path))
            {
                if (!node.Children.TryGetValue(name, out node)) return null;
            }
            return node;
        }

        public T GetValue<T>(string key, T defaultValue)
        {
            if (!_values.TryGetValue(key, out var value) || value == null) return defaultValue;
            if (value is T typed) return typed;

            var type = Nullable.GetUnderlyingType(typeof(T)) ?? typeof(T);
            try
            {
                var text = Convert.ToString(value, CultureInfo.InvariantCulture);
                if (type.IsEnum) return (T)Enum.Parse(type, text, true);
                return (T)Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
            }
            catch (Exception ex) when (ex is FormatException || ex is ArgumentException || ex is InvalidCastException || ex is OverflowException)
            {
                return defaultValue;
            }
        }

        private static IEnumerable<string> SplitPath(string path) =>
            (path ?? string.Empty).Split(new[] { '\\' }, StringSplitOptions.RemoveEmptyEntries);
    }
}
