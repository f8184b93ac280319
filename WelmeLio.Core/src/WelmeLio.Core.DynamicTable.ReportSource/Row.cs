using System;

namespace WelmeLio.Core.DynamicTable.ReportSource
{
    /// <summary>
    /// One record of a table. Values are read and written by Column or column name; writes go
    /// through the table, so they are converted to the column's type and captured.
    /// </summary>
    public class Row
    {
        private object[] _values;

        internal Row(Table table, ulong id, int width)
        {
            Table = table;
            ID = id;
            _values = new object[Math.Max(width, 0)];
        }

        internal Table Table { get; }

        /// <summary>True while the row is in its table's rows.</summary>
        internal bool Attached { get; set; }

        public ulong ID { get; }

        public object this[Column column]
        {
            get => GetRaw(column.Slot);
            set => Table.SetValue(this, column, value);
        }

        /// <summary>The value under the column of that name; a missing name throws.</summary>
        public object this[string columnName]
        {
            get => this[FindColumn(columnName)];
            set => this[FindColumn(columnName)] = value;
        }

        public bool IsNull(Column column)
        {
            var value = GetRaw(column.Slot);
            return value == null || value is DBNull;
        }

        internal object GetRaw(int slot) => slot >= 0 && slot < _values.Length ? _values[slot] : null;

        internal void SetRaw(int slot, object value)
        {
            if (slot >= _values.Length)
            {
                if (value == null) return;
                Array.Resize(ref _values, Math.Max(slot + 1, Table.Columns.NextSlot));
            }
            _values[slot] = value;
        }

        private Column FindColumn(string name) =>
            Table.Columns[name] ?? throw new ArgumentException($"There is no column '{name}'.", nameof(name));
    }
}
