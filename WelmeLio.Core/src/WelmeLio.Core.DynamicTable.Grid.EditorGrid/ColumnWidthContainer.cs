using System;
using System.Collections.Generic;
using WelmeLio.Core.DynamicTable.Grid.Interfaces;
using WelmeLio.Core.DynamicTable.ReportSource;

namespace WelmeLio.Core.DynamicTable.Grid.EditorGrid
{
    /// <summary>
    /// The grid's column widths, kept per Column so they follow the column through moves and hides.
    /// </summary>
    internal sealed class ColumnWidthContainer : IColumnWidthContainer
    {
        private readonly Dictionary<Column, int> _widths = new Dictionary<Column, int>();
        private readonly Action _changed;

        public ColumnWidthContainer(Action changed)
        {
            _changed = changed;
        }

        /// <summary>The width of a column that has not been sized yet; follows the grid's font.</summary>
        public int DefaultWidth { get; set; } = 100;

        public int MinColumnWidth { get; set; } = 20;

        public int MaxColumnWidth { get; set; } = -1;

        public int GetWidth(Column column)
        {
            return column != null && _widths.TryGetValue(column, out var width) ? width : DefaultWidth;
        }

        public void SetWidth(Column column, int width)
        {
            SetWidthQuiet(column, width);
            _changed();
        }

        /// <summary>Sets a width without telling the grid, for setting many at once.</summary>
        public void SetWidthQuiet(Column column, int width)
        {
            if (column != null)
                _widths[column] = Math.Max(1, width);
        }

        /// <summary>The width kept within MinColumnWidth and MaxColumnWidth.</summary>
        public int Limit(int width)
        {
            if (MaxColumnWidth >= 0)
                width = Math.Min(width, MaxColumnWidth);
            return Math.Max(width, Math.Max(1, MinColumnWidth));
        }
    }
}
