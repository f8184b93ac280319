/*
 * Moves a cursor over a rectangle of an ICellSource, row by row and left to right, and reads or
 * writes the value under it as edit text. The Move methods return IsValid, so a caller loops until
 * one of them returns false. An empty source gives bounds whose bottom and right are -1, so they
 * are empty from the start. Cells lists the positions without moving the cursor.
 */
using System;
using System.Collections.Generic;
using WelmeLio.Core.DynamicTable.Interfaces;
using WelmeLio.Core.DynamicTable.ReportSource;
using WelmeLio.Core.DynamicTable.ReportSource.Views;

namespace WelmeLio.Core.DynamicTable.CellOperation
{
    /// <summary>Walks the cells of a source inside bounds, row by row, left to right.</summary>
    public class CellIterator : ICellIterator
    {
        private readonly ICellSource _source;
        private int _row, _column;

        /// <summary>Walks every cell of the source.</summary>
        public CellIterator(ICellSource source)
            : this(source, new CellRect(0, source.Rows.Count - 1, 0, source.Columns.Count - 1))
        {
        }

        public CellIterator(ICellSource source, CellRect bounds)
        {
            _source = source;
            Bounds = bounds;
            _row = bounds.TopRow;
            _column = bounds.LeftColumn;
        }

        public CellRect Bounds { get; }

        public bool Wrap { get; set; }

        /// <summary>The current cell; setting one outside the bounds starts at the first cell.</summary>
        public ICell Position
        {
            get => new Cell(_column, _row);
            set
            {
                _row = value.Row;
                _column = value.Column;
                // Example: with bounds of rows 2..4 and columns 0..1, setting column 5, row 3
                // falls outside, so the cursor goes to column 0, row 2.
                if (!Bounds.Contains(_row, _column)) MoveFirst();
            }
        }

        /// <summary>The current cell's value as edit text; setting it stores the text in the cell.</summary>
        public string FormatedValue
        {
            get => _source.Columns[_column].FormatValueForEdit(_source[_row, _column]);
            set => SetCell(_source, _row, _column, value);
        }

        public bool MoveFirst()
        {
            _row = Bounds.TopRow;
            _column = Bounds.LeftColumn;
            return IsValid();
        }

        public bool MoveNext()
        {
            if (++_column > Bounds.RightColumn)
            {
                _column = Bounds.LeftColumn;
                // Without Wrap the row runs past BottomRow and IsValid turns false, which ends the
                // walk; with Wrap it returns to TopRow, and the walk never ends on its own.
                if (++_row > Bounds.BottomRow && Wrap) _row = Bounds.TopRow;
            }
            return IsValid();
        }

        public bool MovePrevious()
        {
            if (--_column < Bounds.LeftColumn)
            {
                _column = Bounds.RightColumn;
                // At LeftColumn the cursor moves to RightColumn of the row above; only Wrap sends
                // it from TopRow back to BottomRow.
                if (--_row < Bounds.TopRow && Wrap) _row = Bounds.BottomRow;
            }
            return IsValid();
        }

        /// <summary>
        /// Both the bounds and the source's row and column ranges are checked, since the
        /// constructor does not limit the bounds to the source.
        /// </summary>
        public bool IsValid() =>
            !Bounds.IsEmpty() && Bounds.Contains(_row, _column) && _source.Rows.IsIndexInRange(_row) && _source.Columns.IsIndexInRange(_column);

        public IEnumerable<Cell> Cells()
        {
            for (var row = Bounds.TopRow; row <= Bounds.BottomRow; row++)
            {
                for (var column = Bounds.LeftColumn; column <= Bounds.RightColumn; column++) yield return new Cell(column, row);
            }
        }

        /// <summary>Stores value in a cell of a view, table or cell block.</summary>
        internal static void SetCell(ICellSource source, int row, int column, object value)
        {
            // A view is written by position, while a table or block is written through its row and
            // column objects; any other source throws InvalidOperationException.
            switch (source)
            {
                case View view:
                    view.SetValue(row, column, value);
                    break;
                case Table table:
                    table.SetValue(table.Rows[row], table.Columns[column], value);
                    break;
                case CellBlock block:
                    block.Source.SetValue(block.Rows[row], block.Columns[column], value);
                    break;
                default:
                    throw new InvalidOperationException("The cells of this source cannot be changed.");
            }
        }
    }
}
