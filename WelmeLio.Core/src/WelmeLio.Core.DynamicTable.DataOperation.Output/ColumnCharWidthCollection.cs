using System.Collections.Generic;
using System.Linq;
using WelmeLio.Core.DynamicTable.ReportSource;

namespace WelmeLio.Core.DynamicTable.DataOperation.Output
{
    /// <summary>Character widths of columns for a fixed width export.</summary>
    public class ColumnCharWidthCollection
    {
        private readonly Dictionary<Column, int> _widths = new Dictionary<Column, int>();

        /// <summary>The column's width, 0 when it has none; setting 0 clears it.</summary>
        public int this[Column column]
        {
            get => _widths.TryGetValue(column, out var width) ? width : 0;
            set { if (value == 0) _widths.Remove(column); else _widths[column] = value; }
        }

        public bool Contains(Column column) => _widths.ContainsKey(column);

        /// <summary>Widens the column to width if it is narrower (adds it when missing).</summary>
        public void AddExpand(Column column, int width)
        {
            if (!_widths.TryGetValue(column, out var current) || current < width) _widths[column] = width;
        }

        /// <summary>Takes the widths of another collection, replacing those already here.</summary>
        public void Add(ColumnCharWidthCollection widths)
        {
            foreach (var entry in widths._widths) _widths[entry.Key] = entry.Value;
        }

        public void AddToAll(int amount)
        {
            foreach (var column in _widths.Keys.ToList()) _widths[column] += amount;
        }

        public void Clear() => _widths.Clear();
    }
}
