using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using WelmeLio.Core.DynamicTable.Grid.Interfaces;
using WelmeLio.Core.DynamicTable.ReportSource.Views;
using WelmeLio.Core.Measurement.Distance.Units.Machine;

namespace WelmeLio.Core.DynamicTable.Grid.ReportOutput
{
    /// <summary>
    /// Prints a view as a table with the grid's column widths. Columns that do not fit across a page
    /// go to further pages; the column headers repeat on every page.
    /// </summary>
    public class Printer : PrintDocument
    {
        private const float BodyFontSize = 9f;
        // Cell padding in hundredths of an inch.
        private const float Padding = 3f;

        private readonly View _view;
        private readonly IColumnWidthContainer _widths;

        // Page state while printing: the band of columns and the next row.
        private List<int[]> _bands;
        private int _band;
        private int _row;
        private Font _bodyFont;
        private Font _headerFont;

        public Printer(View view, IColumnWidthContainer widths)
        {
            _view = view;
            _widths = widths;
        }

        /// <summary>A note printed at the foot of every page, or null.</summary>
        public string PageMessage { get; set; }

        public PrinterHeaderFooter HeaderFooter { get; set; }

        public string HeaderFontName { get; set; }

        public string BodyFontName { get; set; }

        /// <summary>The page being printed, from 1.</summary>
        internal int PageNumber { get; private set; }

        /// <summary>Half-inch margins, portrait, Arial.</summary>
        public void ApplyStandardConfig()
        {
            DefaultPageSettings.Margins = new Margins(50, 50, 50, 50);
            DefaultPageSettings.Landscape = false;
            HeaderFontName = "Arial";
            BodyFontName = "Arial";
            PageMessage = null;
        }

        protected override void OnBeginPrint(PrintEventArgs e)
        {
            base.OnBeginPrint(e);
            _bodyFont = new Font(BodyFontName ?? "Arial", BodyFontSize);
            _headerFont = new Font(HeaderFontName ?? "Arial", BodyFontSize, FontStyle.Bold);
            _bands = null;
            _band = 0;
            _row = 0;
            PageNumber = 0;
        }

        protected override void OnEndPrint(PrintEventArgs e)
        {
            _bodyFont?.Dispose();
            _headerFont?.Dispose();
            _bodyFont = _headerFont = null;
            base.OnEndPrint(e);
        }

        protected override void OnQueryPageSettings(QueryPageSettingsEventArgs e)
        {
            base.OnQueryPageSettings(e);
            // Mono's preview draws every page on an image of the paper's upright size, so a landscape
            // page is previewed on upright paper of the turned size.
            var page = e.PageSettings;
            if (PrintController.IsPreview && page.Landscape)
            {
                page.PaperSize = new PaperSize(page.PaperSize.PaperName, page.PaperSize.Height, page.PaperSize.Width);
                page.Landscape = false;
            }
        }

        protected override void OnPrintPage(PrintPageEventArgs e)
        {
            base.OnPrintPage(e);
            var g = e.Graphics;
            var bounds = e.MarginBounds;
            PageNumber++;
            if (_bands == null)
                _bands = MakeBands(bounds.Width);

            float lineHeight = _bodyFont.GetHeight(g);
            float top = bounds.Top, bottom = bounds.Bottom;

            // Header above the table, footer and page message below it.
            if (HeaderFooter != null)
            {
                DrawSectors(g, bounds, top, PrinterHeaderFooter.PageSector.TopLeft);
                top += lineHeight * 1.5f;
                bottom -= lineHeight * 1.5f;
                DrawSectors(g, bounds, bottom + lineHeight * 0.5f, PrinterHeaderFooter.PageSector.BottomLeft);
            }
            if (!string.IsNullOrEmpty(PageMessage))
            {
                bottom -= lineHeight * 1.5f;
                using (var format = new StringFormat { Alignment = StringAlignment.Center })
                    g.DrawString(PageMessage, _bodyFont, Brushes.Black, new RectangleF(bounds.Left, bottom + lineHeight * 0.25f, bounds.Width, lineHeight * 1.25f), format);
            }

            var columns = _bands.Count > 0 ? _bands[_band] : new int[0];
            float rowHeight = lineHeight + 2 * Padding;
            // The heading row fits a line of its own font as drawn (a line taller than its box is not drawn at all).
            float headerHeight = g.MeasureString("|", _headerFont).Height + 2 * Padding;
            using (var format = new StringFormat(StringFormatFlags.NoWrap | StringFormatFlags.LineLimit) { Trimming = StringTrimming.EllipsisCharacter })
            {
                float y = top;
                DrawRow(g, bounds.Left, y, headerHeight, columns, c => _view.Columns[c].Name, _headerFont, format, true);
                y += headerHeight;
                // At least one row per page, so a tiny page still ends.
                for (int printed = 0; _row < _view.Rows.Count && (y + rowHeight <= bottom || printed == 0); printed++)
                {
                    int row = _row;
                    DrawRow(g, bounds.Left, y, rowHeight, columns, c => _view.GetFormatedValue(row, c), _bodyFont, format, false);
                    y += rowHeight;
                    _row++;
                }
            }

            if (_row >= _view.Rows.Count)
            {
                _row = 0;
                _band++;
            }
            e.HasMorePages = _band < _bands.Count;
        }

        private void DrawSectors(Graphics g, Rectangle bounds, float y, PrinterHeaderFooter.PageSector first)
        {
            var alignments = new[] { StringAlignment.Near, StringAlignment.Center, StringAlignment.Far };
            for (int i = 0; i < 3; i++)
            {
                var text = HeaderFooter.GetSectorText(first + i);
                if (text.Length == 0)
                    continue;
                using (var format = new StringFormat(StringFormatFlags.NoWrap) { Alignment = alignments[i] })
                    g.DrawString(text, _bodyFont, Brushes.Black, new RectangleF(bounds.Left, y, bounds.Width, _bodyFont.GetHeight(g) * 1.25f), format);
            }
        }

        private void DrawRow(Graphics g, float left, float y, float height, int[] columns, Func<int, string> text, Font font, StringFormat format, bool header)
        {
            float x = left;
            foreach (var c in columns)
            {
                float width = ColumnWidth(c);
                var cell = new RectangleF(x, y, width, height);
                if (header)
                    g.FillRectangle(Brushes.Gainsboro, cell);
                g.DrawRectangle(Pens.Gray, cell.X, cell.Y, cell.Width, cell.Height);
                var textRect = new RectangleF(x + Padding, y + Padding, Math.Max(1, width - 2 * Padding), height - 2 * Padding);
                g.DrawString(text(c) ?? string.Empty, font, Brushes.Black, textRect, format);
                x += width;
            }
        }

        /// <summary>The printed width of a column, in hundredths of an inch.</summary>
        private float ColumnWidth(int column)
        {
            return (float)(_widths.GetWidth(_view.Columns[column]) * 100 / Pixel.DPI);
        }

        /// <summary>Splits the columns into groups that each fit across the page.</summary>
        private List<int[]> MakeBands(int pageWidth)
        {
            var bands = new List<int[]>();
            var band = new List<int>();
            float used = 0;
            for (int c = 0; c < _view.Columns.Count; c++)
            {
                float width = ColumnWidth(c);
                if (band.Count > 0 && used + width > pageWidth)
                {
                    bands.Add(band.ToArray());
                    band.Clear();
                    used = 0;
                }
                band.Add(c);
                used += width;
            }
            if (band.Count > 0)
                bands.Add(band.ToArray());
            return bands;
        }
    }
}
