using System;
using System.Globalization;
using WelmeLio.Core.DynamicTable.Extensions;

namespace WelmeLio.Core.DynamicTable.ReportSource
{
    /// <summary>
    /// A typed column. Its ID stays the same through renames and moves; its values live in the rows
    /// under its Slot, so a deleted column taken back by undo finds its values again.
    /// </summary>
    public class Column
    {
        /// <summary>How the column stores its values (see StorageTypeExtensions.ToSystemType).</summary>
        public enum StorageType
        {
            String,
            Text,
            Column,
            FileName,
            Int16,
            Int32,
            Int64,
            Integer,
            Indexed,
            Decimal,
            Double,
            Float,
            Boolean,
            Date,
            DatePoint,
            Time,
            Duration,
            Stored,
        }

        private string _name;
        private StorageType _type;
        private string _format;

        internal Column(uint id, int slot, string name, StorageType type)
        {
            ID = id;
            Slot = slot;
            _name = name;
            _type = type;
        }

        /// <summary>A free column, not in any collection, to use as a pattern for new columns.</summary>
        public static Column CreateTemplate(string name, StorageType type) => new Column(0, -1, name, type);

        internal ColumnCollection Owner { get; set; }

        /// <summary>The index of the value in Row storage.</summary>
        internal int Slot { get; set; }

        public uint ID { get; internal set; }

        /// <summary>Renaming to an empty name or to the name of another column of the collection throws.</summary>
        public string Name
        {
            get => _name;
            set
            {
                if (value == _name) return;
                if (string.IsNullOrEmpty(value)) throw new ArgumentException("A column needs a name.");
                if (Owner != null) Owner.ChangeProperties(this, new ColumnProperties(this) { Name = value });
                else _name = value;
            }
        }

        /// <summary>The position in the owning collection, -1 when free.</summary>
        public int Ordinal => Owner?.IndexOf(this) ?? -1;

        /// <summary>Setting the type converts the column's values in a table.</summary>
        public StorageType ColumnType
        {
            get => _type;
            set
            {
                if (value == _type) return;
                if (Owner != null) Owner.ChangeProperties(this, new ColumnProperties(this) { Type = value });
                else _type = value;
            }
        }

        public Type SystemType => _type.ToSystemType();

        /// <summary>The .NET format string used for display, or null.</summary>
        public string Format
        {
            get => _format;
            set
            {
                if (value == _format) return;
                if (Owner != null) Owner.ChangeProperties(this, new ColumnProperties(this) { Format = value });
                else _format = value;
            }
        }

        public bool? ReadOnly { get; set; }

        internal void SetProperties(ColumnProperties properties)
        {
            _name = properties.Name;
            _type = properties.Type;
            _format = properties.Format;
            ReadOnly = properties.ReadOnly;
        }

        /// <summary>
        /// The value converted to this column's type. A value that does not convert (text typed or read
        /// into a number column) is kept as it is, so the cell shows and saves what it was given.
        /// </summary>
        internal object ConvertValue(object value) => TryConvertType(value, out var converted) ? converted : value;

        public bool TryConvertType(object value, out object converted) => _type.TryConvertType(value, out converted);

        /// <summary>The value as text that converts back to the same value.</summary>
        public string FormatValueForEdit(object value)
        {
            switch (value)
            {
                case null: return string.Empty;
                case string s: return s;
                case IFormattable f: return f.ToString(null, CultureInfo.CurrentCulture);
                default: return value.ToString();
            }
        }

        /// <summary>The value as text using Format.</summary>
        public string FormatValueForDisplay(object value)
        {
            if (value is IFormattable f && !string.IsNullOrEmpty(_format))
            {
                return f.ToString(_format, CultureInfo.CurrentCulture);
            }
            return FormatValueForEdit(value);
        }

        /// <summary>Takes this column out of its collection (and table).</summary>
        public void Delete() => Owner?.Remove(this);

        /// <summary>Moves the column by offset places in its collection.</summary>
        public void MoveItem(int offset) => Owner?.Move(this, Ordinal + offset);

        public override string ToString() => _name;
    }

    /// <summary>The editable properties of a column, used to change them as one captured step.</summary>
    internal class ColumnProperties
    {
        public ColumnProperties(Column column)
        {
            Name = column.Name;
            Type = column.ColumnType;
            Format = column.Format;
            ReadOnly = column.ReadOnly;
        }

        public string Name;
        public Column.StorageType Type;
        public string Format;
        public bool? ReadOnly;
    }
}
