/*
 * Paints the grid from the layout state: the background and header bands, then the visible cells
 * row by row from _firstRow, the focus frame on the current cell, the column headers, the row
 * headers and finally the corner, each clipped to its own band. Only columns between the data
 * area's left and right edges are drawn, and rows stop at the data area's bottom. Cell backgrounds
 * combine an alternating color, a highlight chosen by the preview callback and a blended selection
 * tint. During a large update only the background is painted.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using WelmeLio.Core.DynamicTable.Grid.CallBacks;

namespace WelmeLio.Core.DynamicTable.Grid.EditorGrid
{
    public partial class EditorGridView
    {
        /// <summary>The display text of a cell.</summary>
        private string CellText(int row, int column)
        {
            // A null formatted value becomes empty text, so measuring and painting always get a
            // string.
            return _view.GetFormatedValue(row, column) ?? string.Empty;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            var g = e.Graphics;
            using (var back = new SolidBrush(BackColor))
                g.FillRectangle(back, ClientRectangle);
            if (_largeUpdate > 0)
                return;
            CatchUp();

            var data = DataRectangle;
            using (var header = new SolidBrush(SystemColors.Control))
            {
                g.FillRectangle(header, 0, 0, ClientSize.Width, _headerHeight);
                g.FillRectangle(header, 0, _headerHeight, _rowHeaderWidth, data.Height);
                if (_vbarShown && _hbarShown)
                    g.FillRectangle(header, _vbar.Left, _hbar.Top, _vbar.Width, _hbar.Height);
            }
            if (_view == null)
                return;

            // The first column drawn is the one under the data area's left edge, and the loop ends
            // lastCol before the first column whose left edge reaches the right edge. With no
            // columns lastCol stays at -1 and nothing is drawn.
            int firstCol = Math.Max(0, ColumnAtX(data.Left));
            int lastCol = _cols - 1;
            for (int c = firstCol; c < _cols; c++)
            {
                if (ColumnX(c) >= data.Right)
                {
                    lastCol = c - 1;
                    break;
                }
            }

            var wrap = Rule == HeightRule.Wrapped;
            // Under the wrapped rule text wraps inside the cell, and under the others each line
            // break starts a line with no wrapping. LineLimit leaves out lines that would be cut
            // at the bottom, and EllipsisCharacter marks text cut at the side.
            using (var cellFormat = new StringFormat(wrap ? StringFormatFlags.LineLimit : StringFormatFlags.NoWrap | StringFormatFlags.LineLimit))
            using (var gridPen = new Pen(SystemColors.ControlLight))
            using (var headerPen = new Pen(SystemColors.ControlDark))
            {
                cellFormat.Trimming = StringTrimming.EllipsisCharacter;

                // Cells.
                g.SetClip(data);
                int y = data.Top;
                // Tracks the last row painted, so the focus frame and row headers cover exactly
                // the rows drawn; it stays below _firstRow when no row is drawn.
                int lastRow = _firstRow - 1;
                for (int r = _firstRow; r < _rows && y < data.Bottom; r++)
                {
                    int height = RowHeight(r);
                    for (int c = firstCol; c <= lastCol; c++)
                        PaintCell(g, r, c, new Rectangle(ColumnX(c), y, ColumnWidth(c), height), cellFormat, gridPen);
                    y += height;
                    lastRow = r;
                }
                // The frame is 2 pixels wide and inset by one pixel so it stays inside the cell;
                // it is dark gray while the control lacks focus.
                if (IsCellIndex(_curRow, _curCol) && _curRow >= _firstRow && _curRow <= lastRow)
                {
                    var rect = GetCellRectangle(new CellOperation.Cell(_curCol, _curRow));
                    using (var focusPen = new Pen(Focused ? SystemColors.Highlight : SystemColors.ControlDark, 2))
                        g.DrawRectangle(focusPen, rect.X + 1, rect.Y + 1, rect.Width - 2, rect.Height - 2);
                }

                // Column headers.
                cellFormat.FormatFlags = StringFormatFlags.NoWrap | StringFormatFlags.LineLimit;
                cellFormat.LineAlignment = StringAlignment.Center;
                g.SetClip(new Rectangle(data.Left, 0, data.Width, _headerHeight));
                for (int c = firstCol; c <= lastCol; c++)
                {
                    var rect = new Rectangle(ColumnX(c), 0, ColumnWidth(c), _headerHeight);
                    // Column headers light up for cell, column or all selections but not for
                    // whole-row selections, whose rectangle spans every column.
                    PaintHeader(g, rect, _view.Columns[c].Name, _selKind != SelectionKind.Rows && ColumnSelected(c), cellFormat, headerPen);
                }

                // Row headers.
                g.SetClip(new Rectangle(0, data.Top, _rowHeaderWidth, data.Height));
                cellFormat.Alignment = StringAlignment.Far;
                y = data.Top;
                for (int r = _firstRow; r <= lastRow; r++)
                {
                    int height = RowHeight(r);
                    var text = _showLineNumbers ? (r + 1).ToString(CultureInfo.CurrentCulture) : null;
                    // For the same reason, row headers stay unlit for whole-column selections.
                    PaintHeader(g, new Rectangle(0, y, _rowHeaderWidth, height), text, _selKind != SelectionKind.Columns && RowSelected(r), cellFormat, headerPen);
                    y += height;
                }

                g.ResetClip();
                // The corner is painted last with no clip, and lights up only when everything is
                // selected.
                PaintHeader(g, new Rectangle(0, 0, _rowHeaderWidth, _headerHeight), null, _selKind == SelectionKind.All, cellFormat, headerPen);
            }
        }

        /// <summary>
        /// Background order: the alternating color on odd rows, replaced by the preview highlight
        /// when the callback accepts the cell, then tinted 35% toward the highlight color if the
        /// cell is selected. Text with a line break can use its own color. Grid lines are drawn on
        /// the right and bottom edges only, so neighbouring cells do not double them.
        /// </summary>
        private void PaintCell(Graphics g, int row, int column, Rectangle rect, StringFormat format, Pen gridPen)
        {
            var text = CellText(row, column);
            var back = row % 2 == 1 && !_alternatingBackColor.IsEmpty ? _alternatingBackColor : BackColor;
            // The preview callback is asked only when a highlight color with nonzero alpha is set,
            // and it receives the value's edit form together with its column and row.
            if (_previewDelegate != null && _previewHighlightColor.A != 0)
            {
                var col = _view.Columns[column];
                var preview = new CellPreviewAdjustment(col.FormatValueForEdit(_view[row, column]), col, _view.Rows[row]);
                if (_previewDelegate(this, preview))
                    back = _previewHighlightColor;
            }
            if (CellSelected(row, column))
                back = Blend(back, SystemColors.Highlight, 0.35);
            using (var brush = new SolidBrush(back))
                g.FillRectangle(brush, rect);

            if (text.Length > 0)
            {
                var multiLine = text.IndexOf('\n') >= 0 || text.IndexOf('\r') >= 0;
                var color = multiLine && !_foreColorML.IsEmpty ? _foreColorML : ForeColor;
                var textRect = RectangleF.FromLTRB(rect.Left + CellPaddingX, rect.Top + CellPaddingY, rect.Right - CellPaddingX, rect.Bottom - CellPaddingY);
                using (var brush = new SolidBrush(color))
                    g.DrawString(text, Font, brush, textRect, format);
            }
            g.DrawLine(gridPen, rect.Right - 1, rect.Top, rect.Right - 1, rect.Bottom - 1);
            g.DrawLine(gridPen, rect.Left, rect.Bottom - 1, rect.Right - 1, rect.Bottom - 1);
        }

        private void PaintHeader(Graphics g, Rectangle rect, string text, bool selected, StringFormat format, Pen pen)
        {
            if (selected)
            {
                using (var brush = new SolidBrush(Blend(SystemColors.Control, SystemColors.Highlight, 0.35)))
                    g.FillRectangle(brush, rect);
            }
            if (!string.IsNullOrEmpty(text))
            {
                var textRect = RectangleF.FromLTRB(rect.Left + CellPaddingX, rect.Top, rect.Right - CellPaddingX, rect.Bottom);
                using (var brush = new SolidBrush(SystemColors.ControlText))
                    g.DrawString(text, Font, brush, textRect, format);
            }
            g.DrawLine(pen, rect.Right - 1, rect.Top, rect.Right - 1, rect.Bottom - 1);
            g.DrawLine(pen, rect.Left, rect.Bottom - 1, rect.Right - 1, rect.Bottom - 1);
        }

        /// <summary>
        /// A per-channel linear mix whose result is always opaque. Example: (200, 200, 200) mixed
        /// with (0, 0, 100) at 0.5 gives (100, 100, 150).
        /// </summary>
        private static Color Blend(Color a, Color b, double amount)
        {
            return Color.FromArgb(
                (int)(a.R + (b.R - a.R) * amount),
                (int)(a.G + (b.G - a.G) * amount),
                (int)(a.B + (b.B - a.B) * amount));
        }
    }
}
