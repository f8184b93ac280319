/*
 * Describes an inclusive block of cells as four mutable bounds. Sizes clamp at zero, so a reversed
 * rectangle has Width or Height 0. Empty uses top -1 and bottom -2, which gives Height 0 and also
 * fails the negative-top test. The Update and Move helpers build new values, and equality compares
 * all four bounds.
 */
using System;

namespace WelmeLio.Core.DynamicTable.CellOperation
{
    /// <summary>
    /// An inclusive rectangle of cells, TopRow..BottomRow by LeftColumn..RightColumn. The Update and
    /// Move methods return a changed copy.
    /// </summary>
    public struct CellRect : IEquatable<CellRect>
    {
        public static readonly CellRect Empty = new CellRect(-1, -2, -1, -2);

        public CellRect(int top, int bottom, int left, int right)
        {
            TopRow = top;
            BottomRow = bottom;
            LeftColumn = left;
            RightColumn = right;
        }

        public CellRect(CellRect copy) : this(copy.TopRow, copy.BottomRow, copy.LeftColumn, copy.RightColumn)
        {
        }

        /// <summary>The rectangle of block's size with its top left at topLeft.</summary>
        public CellRect(Cell topLeft, CellBlock size)
            : this(topLeft.Row, topLeft.Row + size.Rows.Count - 1, topLeft.Column, topLeft.Column + size.Columns.Count - 1)
        {
        }

        /// <summary>
        /// The setters change only this copy, since CellRect is a struct; a rectangle read from a
        /// property must be stored back for a change to stick.
        /// </summary>
        public int TopRow { get; set; }

        public int BottomRow { get; set; }

        public int LeftColumn { get; set; }

        public int RightColumn { get; set; }

        /// <summary>
        /// Example: LeftColumn 2 and RightColumn 4 give 3; RightColumn 1 with LeftColumn 2 gives 0
        /// rather than a negative width.
        /// </summary>
        public int Width => Math.Max(0, RightColumn - LeftColumn + 1);

        public int Height => Math.Max(0, BottomRow - TopRow + 1);

        /// <summary>The number of cells.</summary>
        public int Size => Width * Height;

        /// <summary>
        /// A negative top or left counts as empty even when Width and Height are positive, so
        /// CellIterator.IsValid rejects such a rectangle.
        /// </summary>
        public bool IsEmpty() => Width == 0 || Height == 0 || TopRow < 0 || LeftColumn < 0;

        /// <summary>
        /// This checks the bounds only and does not test IsEmpty; a reversed rectangle, Empty
        /// included, contains no cell.
        /// </summary>
        public bool Contains(int row, int column) => row >= TopRow && row <= BottomRow && column >= LeftColumn && column <= RightColumn;

        public bool ContainsColumn(int column) => column >= LeftColumn && column <= RightColumn;

        public CellRect UpdateTop(int top) => new CellRect(top, BottomRow, LeftColumn, RightColumn);

        public CellRect UpdateBottom(int bottom) => new CellRect(TopRow, bottom, LeftColumn, RightColumn);

        public CellRect UpdateLeft(int left) => new CellRect(TopRow, BottomRow, left, RightColumn);

        public CellRect UpdateRight(int right) => new CellRect(TopRow, BottomRow, LeftColumn, right);

        /// <summary>The same rectangle moved down by rows (up when negative).</summary>
        public CellRect MoveVirtical(int rows) => new CellRect(TopRow + rows, BottomRow + rows, LeftColumn, RightColumn);

        /// <summary>The same rectangle moved right by columns (left when negative).</summary>
        public CellRect MoveHorizontal(int columns) => new CellRect(TopRow, BottomRow, LeftColumn + columns, RightColumn + columns);

        public bool Equals(CellRect other) => other.TopRow == TopRow && other.BottomRow == BottomRow && other.LeftColumn == LeftColumn && other.RightColumn == RightColumn;

        public override bool Equals(object obj) => obj is CellRect other && Equals(other);

        /// <summary>
        /// Each bound is shifted 8 bits further before the XOR; large values overlap, which only
        /// adds hash collisions because Equals compares every bound.
        /// </summary>
        public override int GetHashCode() => TopRow ^ (BottomRow << 8) ^ (LeftColumn << 16) ^ (RightColumn << 24);

        public static bool operator ==(CellRect a, CellRect b) => a.Equals(b);

        public static bool operator !=(CellRect a, CellRect b) => !a.Equals(b);
    }
}
