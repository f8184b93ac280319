/*
 * Computes the grid's geometry: text metrics from the font, the left edge of each column, the
 * height of each row under the current height rule, and from these the scroll bars, the first row
 * shown and the horizontal offset. Row heights are measured from cell text when first asked for
 * and cached in _heights, or measured once as an average. Column edges are kept as running sums in
 * _colLeft, which ColumnWidth, ColumnX and the hit tests read instead of the width store.
 * UpdateLayout runs UpdateMetrics, then UpdateScrollBars (which clamps _firstRow and _hOffset),
 * then places the editor and repaints; the scrolling methods commit the edit, change the offsets
 * and call it again. Hit tests walk row heights from _firstRow, and auto width measures the
 * longest sampled lines of a column.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using WelmeLio.Core.DynamicTable.CellOperation;
using WelmeLio.Core.DynamicTable.ReportSource;

namespace WelmeLio.Core.DynamicTable.Grid.EditorGrid
{
    public partial class EditorGridView
    {
        /// <summary>
        /// Space between a cell's border and its text on each side; widths add CellPaddingX twice
        /// and heights add CellPaddingY twice.
        /// </summary>
        private const int CellPaddingX = 3;
        private const int CellPaddingY = 2;
        /// <summary>
        /// Pixels on either side of a column's right edge in the header that ColumnBorderAtX still
        /// counts as that edge.
        /// </summary>
        private const int ResizeGrip = 4;
        // Auto width reads at most this many rows, spread over the view.
        private const int AutoWidthSampleRows = 50000;
        // Auto width measures at most this many characters of a line.
        private const int AutoWidthMaxChars = 1000;

        // The advance from one text line to the next, and what the first line needs beyond it.
        private int _lineHeight;
        private int _textExtra;
        /// <summary>
        /// Height of a one-line row, from LinesHeight(1); the Fixed rule uses it for every row, and
        /// RowY and GetCellRectangle fall back to it for rows they do not measure.
        /// </summary>
        private int _baseRowHeight;
        private int _headerHeight;
        /// <summary>
        /// Width of the row header strip: wide enough for the largest line number, or 12 pixels
        /// when line numbers are off.
        /// </summary>
        private int _rowHeaderWidth;

        // The first row shown and the pixel offset of the columns.
        private int _firstRow;
        private int _hOffset;
        /// <summary>
        /// Set while UpdateScrollBars writes bar values, so the ValueChanged handlers ignore those
        /// writes instead of scrolling again.
        /// </summary>
        private bool _syncingBars;
        // Whether the bars are in use; the bars' own Visible reads false while the grid is hidden.
        private bool _vbarShown;
        private bool _hbarShown;

        // _colLeft[i] is the left of column i from the first column; _colLeft[_cols] is the total width.
        private int[] _colLeft = new int[1];

        /// <summary>
        /// Measured heights by row index, filled on demand by RowHeight; an entry stays until
        /// ClearHeights, so it reflects the text and column widths at the time it was measured.
        /// </summary>
        private readonly Dictionary<int, int> _heights = new Dictionary<int, int>();
        /// <summary>
        /// Cached result of MeasureAverageHeight for the Average rule; -1 means not measured yet.
        /// </summary>
        private int _averageHeight = -1;

        /// <summary>
        /// A 1x1 bitmap that exists only to provide a Graphics for measuring text outside of
        /// painting; it is created on first use.
        /// </summary>
        private Bitmap _measureBitmap;
        private Graphics _measureGraphics;

        private Graphics MeasureGraphics
        {
            get
            {
                if (_measureGraphics == null)
                {
                    _measureBitmap = new Bitmap(1, 1);
                    _measureGraphics = Graphics.FromImage(_measureBitmap);
                }
                return _measureGraphics;
            }
        }

        /// <summary>
        /// NoWrap measures a string as one line, and MeasureTrailingSpaces makes trailing spaces
        /// count toward the width, which MeasureString otherwise leaves out.
        /// </summary>
        private static readonly StringFormat s_measureFormat = new StringFormat(StringFormatFlags.NoWrap | StringFormatFlags.MeasureTrailingSpaces);

        /// <summary>
        /// Maps the AutoHeight setting to how row heights are found: six settings count line
        /// breaks, ContentsWrap measures wrapped text, Average uses one mean height for every row,
        /// and any other value keeps each row at the base height.
        /// </summary>
        private HeightRule Rule
        {
            get
            {
                switch (_autoHeight)
                {
                    case AutoHeight.Full:
                    case AutoHeight.Expand:
                    case AutoHeight.Enabled:
                    case AutoHeight.Content:
                    case AutoHeight.Both:
                    case AutoHeight.AutoTable:
                        return HeightRule.Lines;
                    case AutoHeight.ContentsWrap:
                        return HeightRule.Wrapped;
                    case AutoHeight.Average:
                        return HeightRule.Average;
                    default:
                        return HeightRule.Fixed;
                }
            }
        }

        /// <summary>The area where cells are drawn, between the headers and the scroll bars.</summary>
        private Rectangle DataRectangle => new Rectangle(_rowHeaderWidth, _headerHeight,
            Math.Max(0, ClientSize.Width - _rowHeaderWidth - (_vbarShown ? _vbar.Width : 0)),
            Math.Max(0, ClientSize.Height - _headerHeight - (_hbarShown ? _hbar.Height : 0)));

        private void UpdateMetrics()
        {
            var one = MeasureGraphics.MeasureString("0", Font).Height;
            var two = MeasureGraphics.MeasureString("0\n0", Font).Height;
            _lineHeight = Math.Max(Font.Height, (int)Math.Ceiling(two - one));
            _textExtra = Math.Max(0, (int)Math.Ceiling(one) - _lineHeight);
            _baseRowHeight = LinesHeight(1);
            _headerHeight = _baseRowHeight + 3;
            var digit = MeasureGraphics.MeasureString("0", Font, PointF.Empty, s_measureFormat).Width;
            _widths.DefaultWidth = (int)(digit * 12) + 2 * CellPaddingX;
            _rowHeaderWidth = _showLineNumbers
                ? Math.Max(24, (int)(digit * Math.Max(_rows, 1).ToString().Length) + 4 * CellPaddingX)
                : 12;
        }

        /// <summary>
        /// Rebuilds the running column edges from the width store, with _colLeft[0] left at 0.
        /// Example: widths 80 and 50 give [0, 80, 130], so TotalWidth is 130. ColumnWidth, ColumnX
        /// and the hit tests read only this array, so it must be rebuilt whenever the columns or
        /// their widths change.
        /// </summary>
        private void UpdateColumnPositions()
        {
            _colLeft = new int[_cols + 1];
            for (int c = 0; c < _cols; c++)
                _colLeft[c + 1] = _colLeft[c] + _widths.GetWidth(_view.Columns[c]);
        }

        /// <summary>
        /// Forgets every measured height, the average included, so each is measured again on its
        /// next use.
        /// </summary>
        private void ClearHeights()
        {
            _heights.Clear();
            _averageHeight = -1;
        }

        /// <summary>Lays out the scroll bars and editor for the current data and size, and repaints.</summary>
        private void UpdateLayout()
        {
            // Layout is skipped until initialization ends; during a large update it is only marked
            // as pending.
            if (_initializing)
                return;
            if (_largeUpdate > 0)
            {
                _pendingLayout = true;
                return;
            }
            _pendingLayout = false;
            // Metrics go first, because scroll bar needs and row heights depend on the line
            // advance and the header sizes.
            UpdateMetrics();
            UpdateScrollBars();
            PositionEditor();
            Invalidate();
        }

        #region Row heights

        /// <summary>
        /// The Fixed rule returns the base height without measuring. Average measures once for all
        /// rows. The line-based rules measure a row on its first request and cache the result, so
        /// later calls cost only a lookup.
        /// </summary>
        private int RowHeight(int row)
        {
            switch (Rule)
            {
                case HeightRule.Fixed:
                    return _baseRowHeight;
                case HeightRule.Average:
                    if (_averageHeight < 0)
                        _averageHeight = MeasureAverageHeight();
                    return _averageHeight;
                default:
                    if (!_heights.TryGetValue(row, out var height))
                    {
                        height = MeasureRowHeight(row);
                        _heights[row] = height;
                    }
                    return height;
            }
        }

        /// <summary>
        /// A row is as tall as its tallest cell in lines, and at least one line. In wrapped mode
        /// the text is measured wrapped to the column's inner width and the height is turned back
        /// into lines: with an advance of 14 and an extra of 2, a measured height of 44 gives
        /// ceil(42 / 14) = 3 lines. Otherwise only line breaks count.
        /// </summary>
        private int MeasureRowHeight(int row)
        {
            int lines = 1;
            bool wrap = Rule == HeightRule.Wrapped;
            for (int c = 0; c < _cols; c++)
            {
                var text = CellText(row, c);
                if (string.IsNullOrEmpty(text))
                    continue;
                int n;
                if (wrap)
                {
                    // At least 1, so a very narrow column still passes a positive width to
                    // MeasureString.
                    var width = Math.Max(1, ColumnWidth(c) - 2 * CellPaddingX);
                    var size = MeasureGraphics.MeasureString(text, Font, width);
                    n = (int)Math.Ceiling((size.Height - _textExtra) / _lineHeight);
                }
                else
                    n = CountLines(text);
                lines = Math.Max(lines, n);
            }
            return LinesHeight(lines);
        }

        /// <summary>The height of the mean line count over the rows (a spread sample of large views).</summary>
        private int MeasureAverageHeight()
        {
            // This guard also keeps the division below from dividing by a count of zero.
            if (_rows == 0)
                return _baseRowHeight;
            // Reads about 1000 rows spread evenly over the data: 25,000 rows give a step of 25, so
            // rows 0, 25, 50 and so on are counted, while fewer than 2000 rows give a step of 1
            // and every row is read.
            int step = Math.Max(1, _rows / 1000);
            long total = 0;
            int count = 0;
            for (int r = 0; r < _rows; r += step, count++)
            {
                int lines = 1;
                for (int c = 0; c < _cols; c++)
                    lines = Math.Max(lines, CountLines(CellText(r, c)));
                total += lines;
            }
            // The mean line count is rounded: a total of 7 lines over 5 sampled rows gives 1.4,
            // which rounds to 1.
            return LinesHeight((int)Math.Round((double)total / count));
        }

        /// <summary>
        /// Lines times the advance, plus the first-line extra, padding above and below, and one
        /// pixel for the grid line. Example: 3 lines with an advance of 14 and an extra of 2 give
        /// 42 + 2 + 4 + 1 = 49. A multi-line height is capped at the data height less a horizontal
        /// scroll bar, but never below the base height.
        /// </summary>
        private int LinesHeight(int lines)
        {
            var height = lines * _lineHeight + _textExtra + 2 * CellPaddingY + 1;
            if (lines == 1)
                return height;
            // One row must always fit in the data area.
            var max = Math.Max(_baseRowHeight, ClientSize.Height - _headerHeight - SystemInformation.HorizontalScrollBarHeight);
            return Math.Min(height, max);
        }

        /// <summary>
        /// Each '\n', and each '\r' that is not followed by '\n', starts a new line, so "a\r\nb"
        /// counts 2 lines, "a\r\rb" counts 3 and "a\n" counts 2. Null or empty text counts as one
        /// line.
        /// </summary>
        private static int CountLines(string text)
        {
            if (string.IsNullOrEmpty(text))
                return 1;
            int lines = 1;
            for (int i = 0; i < text.Length; i++)
            {
                if (text[i] == '\n' || (text[i] == '\r' && (i + 1 == text.Length || text[i + 1] != '\n')))
                    lines++;
            }
            return lines;
        }

        /// <summary>How many rows from first fit completely in the given height (at least one).</summary>
        private int RowsFittingFrom(int first, int height)
        {
            // Adds row heights from first until the next row would overflow. The result is at
            // least one even when the first row alone is taller than the height, so callers always
            // have a row to show.
            int count = 0, y = 0;
            for (int r = first; r < _rows; r++)
            {
                y += RowHeight(r);
                if (y > height)
                    break;
                count++;
            }
            return Math.Max(1, count);
        }

        /// <summary>How many of the last rows fit completely in the given height (at least one).</summary>
        private int RowsFittingToEnd(int height)
        {
            // Same walk as RowsFittingFrom, but upward from the last row.
            int count = 0, y = 0;
            for (int r = _rows - 1; r >= 0; r--)
            {
                y += RowHeight(r);
                if (y > height)
                    break;
                count++;
            }
            return Math.Max(1, count);
        }

        /// <summary>
        /// The largest first row that still fills the view down to the last row: with 100 rows of
        /// which the last 20 fit, it is 80.
        /// </summary>
        private int MaxFirstRow(int height) => Math.Max(0, _rows - RowsFittingToEnd(height));

        #endregion

        #region Columns

        private int ColumnWidth(int column) => _colLeft[column + 1] - _colLeft[column];

        private int TotalWidth => _colLeft[_cols];

        /// <summary>The client x of a column's left edge.</summary>
        private int ColumnX(int column) => _rowHeaderWidth + _colLeft[column] - _hOffset;

        #endregion

        #region Scrolling

        /// <summary>
        /// Decides which bars are needed, clamps the scroll position to the new limits, and sets
        /// bar bounds, ranges and values while _syncingBars keeps the handlers from reacting.
        /// </summary>
        private void UpdateScrollBars()
        {
            bool needV = false, needH = false;
            int width = ClientSize.Width - _rowHeaderWidth, height = ClientSize.Height - _headerHeight;
            if (_view != null)
            {
                // Each bar can make the other one needed: a vertical bar narrows the width, and a
                // horizontal bar lowers the height and may push rows out. The first pass decides
                // without a vertical bar, and the second pass rechecks both with the first pass's
                // answers.
                for (int pass = 0; pass < 2; pass++)
                {
                    needH = TotalWidth > width - (needV ? _vbar.Width : 0);
                    needV = _rows > 0 && RowsFittingToEnd(height - (needH ? _hbar.Height : 0)) < _rows;
                }
            }

            _syncingBars = true;
            try
            {
                // At least 1, so a collapsed control still gives MaxFirstRow and LargeChange a
                // positive size.
                int dataWidth = Math.Max(1, width - (needV ? _vbar.Width : 0));
                int dataHeight = Math.Max(1, height - (needH ? _hbar.Height : 0));

                int maxFirst = _view == null ? 0 : MaxFirstRow(dataHeight);
                // Clamping keeps the scroll position valid after rows are removed, columns narrow
                // or the control grows.
                _firstRow = Math.Max(0, Math.Min(_firstRow, maxFirst));
                int maxOffset = _view == null ? 0 : Math.Max(0, TotalWidth - dataWidth);
                _hOffset = Math.Max(0, Math.Min(_hOffset, maxOffset));

                _vbar.Visible = _vbarShown = needV;
                _hbar.Visible = _hbarShown = needH;
                // When both bars show, each stops short of the other, leaving the corner square
                // that OnPaint fills with the header color.
                _vbar.SetBounds(ClientSize.Width - _vbar.Width, 0, _vbar.Width, Math.Max(0, ClientSize.Height - (needH ? _hbar.Height : 0)));
                _hbar.SetBounds(0, ClientSize.Height - _hbar.Height, Math.Max(0, ClientSize.Width - (needV ? _vbar.Width : 0)), _hbar.Height);
                if (needV)
                {
                    // The vertical bar counts rows, and a page is the rows that fit at the end, so
                    // the highest value a user can reach, Maximum - LargeChange + 1, equals
                    // maxFirst. Example: 100 rows with 20 fitting at the end give maxFirst 80,
                    // page 20 and Maximum 99.
                    int page = _rows - maxFirst;
                    _vbar.Minimum = 0;
                    _vbar.Maximum = maxFirst + page - 1;
                    _vbar.LargeChange = page;
                    _vbar.SmallChange = 1;
                    _vbar.Value = _firstRow;
                }
                if (needH)
                {
                    _hbar.Minimum = 0;
                    // The horizontal bar counts pixels, with a page equal to the visible data
                    // width, so its highest reachable value is TotalWidth - dataWidth, matching
                    // maxOffset.
                    _hbar.Maximum = TotalWidth - 1;
                    _hbar.LargeChange = dataWidth;
                    _hbar.SmallChange = Math.Max(1, _lineHeight * 2);
                    _hbar.Value = _hOffset;
                }
            }
            finally
            {
                _syncingBars = false;
            }
        }

        private void VScroll_ValueChanged(object sender, EventArgs e)
        {
            if (_syncingBars)
                return;
            ScrollToRow(_vbar.Value);
        }

        private void HScroll_ValueChanged(object sender, EventArgs e)
        {
            if (_syncingBars)
                return;
            CommitEdit();
            _hOffset = _hbar.Value;
            UpdateLayout();
        }

        /// <summary>Makes the row the first one shown, as far as the rows below allow.</summary>
        private void ScrollToRow(int row)
        {
            CommitEdit();
            _firstRow = Math.Max(0, row);
            UpdateLayout();
        }

        /// <summary>
        /// A row above the view becomes the first row, and a row below the last fully visible row
        /// is placed at the bottom. A row already in view leaves the scroll position unchanged, and
        /// an index outside the rows is ignored.
        /// </summary>
        public void EnsureRowVisible(int row)
        {
            if (row < 0 || row >= _rows)
                return;
            if (row < _firstRow)
                ScrollToRow(row);
            else
            {
                int height = DataRectangle.Height;
                if (row >= _firstRow + RowsFittingFrom(_firstRow, height))
                {
                    // Put the row at the bottom: walk up while the rows above still fit.
                    int first = row, y = RowHeight(row);
                    // Example: a height of 100 with rows 30 high starts at y = 30, adds rows above
                    // to reach 60 and then 90, and stops because 120 would exceed 100, so three
                    // rows show and the target row is last.
                    while (first > 0 && y + RowHeight(first - 1) <= height)
                        y += RowHeight(--first);
                    ScrollToRow(first);
                }
            }
        }

        /// <summary>
        /// A column left of the view is aligned to the left edge. A column past the right edge is
        /// scrolled until its right edge meets the view's right edge, unless it is wider than the
        /// view, in which case its left edge is aligned. Example: a view 200 wide, a column
        /// spanning 300 to 380 and an offset of 0 give min(300, 180) = 180.
        /// </summary>
        public void EnsureColumnVisible(int column)
        {
            if (column < 0 || column >= _cols)
                return;
            int width = DataRectangle.Width;
            int offset = _hOffset;
            if (_colLeft[column] < offset)
                offset = _colLeft[column];
            else if (_colLeft[column + 1] > offset + width)
                offset = Math.Min(_colLeft[column], _colLeft[column + 1] - width);
            if (offset != _hOffset)
            {
                CommitEdit();
                _hOffset = offset;
                UpdateLayout();
            }
        }

        public void EnsureColumnVisible(Column column)
        {
            if (_view != null && column != null)
                EnsureColumnVisible(_view.Columns.IndexOf(column));
        }

        private void EnsureCellVisible(int row, int column)
        {
            EnsureRowVisible(row);
            EnsureColumnVisible(column);
        }

        /// <summary>
        /// A Delta of 120 is one notch, and each notch scrolls by the system's wheel line count in
        /// rows (3 when that count is zero or negative). Example: Delta 120 with 3 lines gives -3,
        /// three rows up. A finer delta that rounds to zero still moves one row in the wheel's
        /// direction.
        /// </summary>
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            if (_view == null || !_vbarShown)
                return;
            int lines = SystemInformation.MouseWheelScrollLines;
            if (lines <= 0)
                lines = 3;
            int steps = -e.Delta * lines / 120;
            if (steps == 0)
                steps = e.Delta > 0 ? -1 : 1;
            ScrollToRow(_firstRow + steps);
        }

        #endregion

        #region Positions

        /// <summary>The row at the client y, or -1 when y is outside the rows shown.</summary>
        private int RowAtY(int y)
        {
            // Walks down the row heights from the first shown row until it passes y; a y below the
            // last row gives -1.
            var data = DataRectangle;
            if (y < data.Top || y >= data.Bottom)
                return -1;
            int top = data.Top;
            for (int r = _firstRow; r < _rows && top < data.Bottom; r++)
            {
                top += RowHeight(r);
                if (y < top)
                    return r;
            }
            return -1;
        }

        /// <summary>The column at the client x, or -1 when x is outside the columns shown.</summary>
        private int ColumnAtX(int x)
        {
            var data = DataRectangle;
            if (x < data.Left || x >= data.Right)
                return -1;
            // Turns x into a position along all columns by removing the row header and adding the
            // scroll offset, then returns the first column whose right edge lies beyond it.
            int pos = x - _rowHeaderWidth + _hOffset;
            for (int c = 0; c < _cols; c++)
            {
                if (pos < _colLeft[c + 1])
                    return c;
            }
            return -1;
        }

        /// <summary>The column whose right edge is under x in the header, or -1.</summary>
        private int ColumnBorderAtX(int x)
        {
            // Only edges right of the row header count, so the edge of a column scrolled out to
            // the left cannot be grabbed.
            for (int c = 0; c < _cols; c++)
            {
                int right = ColumnX(c + 1);
                if (Math.Abs(x - right) <= ResizeGrip && right > _rowHeaderWidth)
                    return c;
            }
            return -1;
        }

        /// <summary>
        /// What lies under a client point: a cell, a column header (whole column), a row header (whole
        /// row), the corner (all) or nothing.
        /// </summary>
        private Cell HitTest(Point p)
        {
            if (_view == null)
                return Cell.Empty;
            if (p.Y < _headerHeight)
            {
                if (p.X < _rowHeaderWidth)
                    return Cell.All;
                int column = ColumnAtX(p.X);
                return column >= 0 ? new Cell(column, -1) : Cell.Empty;
            }
            int row = RowAtY(p.Y);
            if (row < 0)
                return Cell.Empty;
            if (p.X < _rowHeaderWidth)
                return new Cell(-1, row);
            int col = ColumnAtX(p.X);
            return col >= 0 ? new Cell(col, row) : Cell.Empty;
        }

        /// <summary>The cell nearest a client point, for dragging past the edges of the data area.</summary>
        private void NearestCell(Point p, out int row, out int column)
        {
            // The point is first clamped into the data area. Dragging above or left of it then
            // picks the first row or column in view. A point below the last row or right of the
            // last column falls back to the last row or column.
            var data = DataRectangle;
            int y = Math.Max(data.Top, Math.Min(p.Y, data.Bottom - 1));
            row = RowAtY(y);
            if (row < 0)
                row = _rows - 1;
            int x = Math.Max(data.Left, Math.Min(p.X, data.Right - 1));
            column = ColumnAtX(x);
            if (column < 0)
                column = _cols - 1;
        }

        /// <summary>The client y of a row's top edge (above the data area for rows scrolled past).</summary>
        private int RowY(int row)
        {
            // Rows in view, plus one beyond, are summed at their real heights, and rows further
            // down use the base height. Above the view, only the 100 rows nearest the first row
            // are measured. Positions far off screen are therefore estimates that avoid measuring
            // many rows.
            int y = _headerHeight;
            if (row >= _firstRow)
            {
                int limit = _firstRow + RowsFittingFrom(_firstRow, DataRectangle.Height) + 1;
                for (int r = _firstRow; r < row; r++)
                    y += r < limit ? RowHeight(r) : _baseRowHeight;
            }
            else
            {
                for (int r = row; r < _firstRow; r++)
                    y -= r >= _firstRow - 100 ? RowHeight(r) : _baseRowHeight;
            }
            return y;
        }

        /// <summary>
        /// The client rectangle of a cell, of a column header for a whole column, of a row header for a
        /// whole row, or of the corner for all.
        /// </summary>
        public Rectangle GetCellRectangle(Cell cell)
        {
            if (cell == null || _view == null || cell.IsEmpty)
                return Rectangle.Empty;
            if (cell.IsAll)
                return new Rectangle(0, 0, _rowHeaderWidth, _headerHeight);
            // A column index outside the columns, such as -1 for a whole row, gives the row
            // header's x and width.
            int x = cell.Column >= 0 && cell.Column < _cols ? ColumnX(cell.Column) : 0;
            int width = cell.Column >= 0 && cell.Column < _cols ? ColumnWidth(cell.Column) : _rowHeaderWidth;
            if (cell.IsFullColumn)
                return new Rectangle(x, 0, width, _headerHeight);
            int y = RowY(cell.Row);
            // A row index past the data gets the base height.
            int height = cell.Row < _rows ? RowHeight(cell.Row) : _baseRowHeight;
            return new Rectangle(x, y, width, height);
        }

        /// <summary>The part of the selection in sight, in screen coordinates.</summary>
        public Rectangle GetSelectionScreenRectangle()
        {
            // The selection's pixel bounds are clipped to the data area. With no selection, or
            // when none of it is in sight, the whole data area is returned.
            var data = DataRectangle;
            if (_selKind == SelectionKind.Empty)
                return RectangleToScreen(data);
            int left = Math.Max(data.Left, ColumnX(_selRect.LeftColumn));
            int right = Math.Min(data.Right, ColumnX(_selRect.RightColumn + 1));
            int top = Math.Max(data.Top, RowY(_selRect.TopRow));
            int bottom = Math.Min(data.Bottom, RowY(_selRect.BottomRow) + RowHeight(_selRect.BottomRow));
            var rect = right > left && bottom > top ? Rectangle.FromLTRB(left, top, right, bottom) : data;
            return RectangleToScreen(rect);
        }

        #endregion

        #region Column widths

        /// <summary>
        /// Sizes every column to its header and its longest text, within the MinColumnWidth and
        /// MaxColumnWidth of ColumnWidths.
        /// </summary>
        public void AutoWidthColumns()
        {
            // Widths are set quietly per column, and ColumnWidthsChanged runs once after all of
            // them.
            if (_view == null)
                return;
            for (int c = 0; c < _cols; c++)
                _widths.SetWidthQuiet(_view.Columns[c], MeasureColumnWidth(c));
            ColumnWidthsChanged();
        }

        private void AutoWidthColumn(int column)
        {
            _widths.SetWidth(_view.Columns[column], MeasureColumnWidth(column));
        }

        /// <summary>
        /// Rows are sampled so that about AutoWidthSampleRows of them are read: 120,000 rows give a
        /// step of 2. The five longest lines by character count, together with the header, are the
        /// only strings measured in pixels.
        /// </summary>
        private int MeasureColumnWidth(int column)
        {
            // Find the longest lines by length first, then measure only those.
            var longest = new List<string>();
            const int keep = 5;
            int step = Math.Max(1, _rows / AutoWidthSampleRows);
            for (int r = 0; r < _rows; r += step)
            {
                var line = LongestLine(CellText(r, column));
                if (line.Length == 0)
                    continue;
                if (longest.Count < keep)
                    longest.Add(line);
                else
                {
                    // Once five lines are kept, a longer line replaces the shortest of them.
                    int shortest = 0;
                    for (int i = 1; i < keep; i++)
                        if (longest[i].Length < longest[shortest].Length)
                            shortest = i;
                    if (line.Length > longest[shortest].Length)
                        longest[shortest] = line;
                }
            }
            float width = MeasureGraphics.MeasureString(_view.Columns[column].Name ?? string.Empty, Font, PointF.Empty, s_measureFormat).Width;
            foreach (var line in longest)
                width = Math.Max(width, MeasureGraphics.MeasureString(line, Font, PointF.Empty, s_measureFormat).Width);
            // The widest measurement plus padding and 2 pixels, passed through the width store's
            // limits. Example: 73.4 pixels gives 74 + 6 + 2 = 82 before the limits apply.
            return _widths.Limit((int)Math.Ceiling(width) + 2 * CellPaddingX + 2);
        }

        /// <summary>
        /// Splits on '\n' and trims a trailing '\r', so Windows line ends do not add to the length.
        /// A line longer than AutoWidthMaxChars is cut to that many characters before it is
        /// measured.
        /// </summary>
        private static string LongestLine(string text)
        {
            if (string.IsNullOrEmpty(text))
                return string.Empty;
            string longest = string.Empty;
            foreach (var line in text.Split('\n'))
            {
                var trimmed = line.TrimEnd('\r');
                if (trimmed.Length > longest.Length)
                    longest = trimmed;
            }
            return longest.Length > AutoWidthMaxChars ? longest.Substring(0, AutoWidthMaxChars) : longest;
        }

        #endregion
    }
}
