using System;
using System.Globalization;
using WelmeLio.Core.DynamicTable.Interfaces;

namespace WelmeLio.Core.DynamicTable.CellOperation
{
    /// <summary>
    /// An immutable grid position. A negative column means the whole row, a negative row the whole
    /// column, both negative nothing (Empty) unless it is All.
    /// </summary>
    public sealed class Cell : ICell, IEquatable<Cell>
    {
        public static readonly Cell Empty = new Cell(-1, -1);

        public static readonly Cell All = new Cell(-1, -1, true);

        private readonly bool _all;

        public Cell(int column, int row) : this(column, row, false)
        {
        }

        public Cell(ICell copy) : this(copy.Column, copy.Row, copy.IsAll)
        {
        }

        private Cell(int column, int row, bool all)
        {
            Column = column < 0 ? -1 : column;
            Row = row < 0 ? -1 : row;
            _all = all;
        }

        public static Cell FromICell(ICell cell) => cell == null ? Empty : cell as Cell ?? new Cell(cell);

        public int Row { get; }

        public int Column { get; }

        public bool IsCell => Row >= 0 && Column >= 0;

        public bool IsFullRow => Row >= 0 && Column < 0;

        public bool IsFullColumn => Column >= 0 && Row < 0;

        public bool IsAll => _all;

        public bool IsEmpty => !_all && Row < 0 && Column < 0;

        /// <summary>The 1-based column number, or allText when the cell spans all columns.</summary>
        public string MakeColumnName(string allText) => Column < 0 ? allText : (Column + 1).ToString(CultureInfo.CurrentCulture);

        /// <summary>The 1-based row number, or allText when the cell spans all rows.</summary>
        public string MakeRowName(string allText) => Row < 0 ? allText : (Row + 1).ToString(CultureInfo.CurrentCulture);

        public bool Equals(Cell other) => other is not null && other.Row == Row && other.Column == Column && other._all == _all;

        public override bool Equals(object obj) => Equals(obj as Cell);

        public override int GetHashCode() => (Row * 397) ^ Column ^ (_all ? 1 << 30 : 0);

        public static bool operator ==(Cell a, Cell b) => a is null ? b is null : a.Equals(b);

        public static bool operator !=(Cell a, Cell b) => !(a == b);

        public override string ToString() => $"({Column}, {Row})";
    }
}
