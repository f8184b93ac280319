/*
 * Every change to the lines or divisions, whether from UpdateLines, ClearLines, AutoDetectColumns
 * or a click, ends in UpdateCanvasSize. It resizes the inner canvas so the auto-scrolling control
 * shows scroll bars when needed, then invalidates it. Canvas_Paint then redraws from _lines and
 * ColumnWidths. The character width from CharSize converts between pixels and character positions,
 * both when drawing and when a click is mapped to a division.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using WelmeLio.Core.Text.TabularParser.Parser;

namespace WelmeLio.Core.Text.Gui.TabularParser
{
    /// <summary>
    /// Shows preview lines in a fixed-pitch font under a character ruler, with the column
    /// divisions as vertical lines. Clicking between two characters adds a division there, or
    /// removes the one already there.
    /// </summary>
    public class FixedWidthColumnControl : UserControl
    {
        private const int Inset = 4;

        /// <summary>
        /// The canvas is the one child that is drawn on; making it larger than the client area is
        /// what lets AutoScroll show scroll bars.
        /// </summary>
        private readonly Canvas _canvas = new();
        private readonly List<string> _lines = new();
        private Color _textBackgroundColor = SystemColors.Window;

        public FixedWidthColumnControl()
        {
            AutoScroll = true;
            BorderStyle = BorderStyle.Fixed3D;
            _canvas.Font = new Font(FontFamily.GenericMonospace, 9f);
            _canvas.Location = Point.Empty;
            _canvas.Paint += Canvas_Paint;
            _canvas.MouseClick += Canvas_MouseClick;
            Controls.Add(_canvas);
            UpdateCanvasSize();
        }

        public Color TextBackgroundColor
        {
            get => _textBackgroundColor;
            set
            {
                _textBackgroundColor = value;
                _canvas.Invalidate();
            }
        }

        /// <summary>The divisions the user has placed.</summary>
        public FixedWidthColumnCollection ColumnWidths { get; } = new();

        /// <summary>Shows the reader's records (field 0 of each; blank for none) and disposes it.</summary>
        public void UpdateLines(TextDataReader reader)
        {
            _lines.Clear();
            using (reader)
            {
                // Each tab becomes one space, so every character takes exactly one ruler position
                // and the line length equals its width in columns.
                while (reader.Read())
                    _lines.Add(reader.FieldCount > 0 ? reader[0].Replace('\t', ' ') : string.Empty);
            }
            UpdateCanvasSize();
        }

        /// <summary>Replaces the divisions by those detected in the reader's text, and disposes it.</summary>
        public void AutoDetectColumns(TextReader reader)
        {
            // Disposes the reader once Detect has replaced all the divisions; the canvas is then
            // resized because the last division may lie past the longest line.
            using (reader) ColumnWidths.Detect(reader);
            UpdateCanvasSize();
        }

        public void ClearLines()
        {
            _lines.Clear();
            UpdateCanvasSize();
        }

        public void ClearColumns()
        {
            ColumnWidths.Clear();
            _canvas.Invalidate();
        }

        protected override void Dispose(bool disposing)
        {
            // The font is created in the constructor and owned by this control, so it is released
            // here.
            if (disposing) _canvas.Font.Dispose();
            base.Dispose(disposing);
        }

        private SizeF CharSize
        {
            get
            {
                // The font is fixed-pitch, so one width fits every character; measuring 100 of
                // them and dividing keeps the fraction, e.g. a run 705 pixels wide gives 7.05 per
                // character.
                var size = TextRenderer.MeasureText(new string('M', 100), _canvas.Font, Size.Empty, TextFormatFlags.NoPadding);
                return new SizeF(size.Width / 100f, size.Height);
            }
        }

        private void UpdateCanvasSize()
        {
            var cs = CharSize;
            // Width in characters starts at 1 and grows to the longest line and to the last
            // division, which is the largest because the divisions are kept sorted.
            var columns = 1;
            foreach (var line in _lines) columns = Math.Max(columns, line.Length);
            if (ColumnWidths.Count > 0) columns = Math.Max(columns, ColumnWidths[ColumnWidths.Count - 1]);
            // At least the visible area, so the text background fills it.
            _canvas.Size = new Size(
                Math.Max(ClientSize.Width, (int)Math.Ceiling((columns + 2) * cs.Width) + 2 * Inset),
                Math.Max(ClientSize.Height, (int)Math.Ceiling((_lines.Count + 1) * cs.Height) + 2 * Inset + RulerHeight(cs)));
            // Resizing alone need not repaint when the size is unchanged, so the canvas is
            // invalidated explicitly.
            _canvas.Invalidate();
        }

        protected override void OnClientSizeChanged(EventArgs e)
        {
            base.OnClientSizeChanged(e);
            // The canvas never gets smaller than the visible area, so it is re-sized whenever that
            // area changes.
            UpdateCanvasSize();
        }

        /// <summary>
        /// Room for one line of ruler numbers plus 4 pixels for the ticks.
        /// </summary>
        private static int RulerHeight(SizeF cs) => (int)Math.Ceiling(cs.Height) + 4;

        private void Canvas_Paint(object sender, PaintEventArgs e)
        {
            var g = e.Graphics;
            var cs = CharSize;
            var ruler = RulerHeight(cs);
            var font = _canvas.Font;

            // The ruler strip keeps the control colour; only the area below it gets the text
            // background.
            g.Clear(SystemColors.Control);
            using (var back = new SolidBrush(_textBackgroundColor))
                g.FillRectangle(back, 0, ruler, _canvas.Width, _canvas.Height - ruler);

            // Ruler: a tick per character, a number every ten.
            var chars = (int)((_canvas.Width - 2 * Inset) / cs.Width);
            // The tick count comes from the canvas width, not the text, so the ruler spans the
            // whole canvas.
            for (var i = 0; i <= chars; i++)
            {
                var x = Inset + i * cs.Width;
                // Tick length is 6 at multiples of ten, 4 at other multiples of five, and 2
                // elsewhere; for example, i = 15 gives 4.
                var tick = i % 10 == 0 ? 6 : i % 5 == 0 ? 4 : 2;
                g.DrawLine(SystemPens.ControlDark, x, ruler - tick, x, ruler - 1);
                // No number is drawn at 0; the others sit just right of their tick.
                if (i % 10 == 0 && i > 0)
                    TextRenderer.DrawText(g, i.ToString(), font, new Point((int)x + 1, 0), SystemColors.ControlText, TextFormatFlags.NoPadding);
            }

            for (var row = 0; row < _lines.Count; row++)
            {
                // Rows start one inset below the ruler and step by the measured line height.
                var y = ruler + Inset + (int)(row * cs.Height);
                var line = _lines[row];
                // Drawn in runs of one character width each, so the text keeps to the ruler.
                for (var i = 0; i < line.Length; i++)
                    if (line[i] != ' ')
                        TextRenderer.DrawText(g, line[i].ToString(), font, new Point(Inset + (int)(i * cs.Width), y), ForeColor, TextFormatFlags.NoPadding);
            }

            foreach (var position in ColumnWidths)
            {
                // A division at position p is drawn at the left edge of character p, i.e. between
                // characters p - 1 and p, where Split starts the next field.
                var x = Inset + position * cs.Width;
                g.DrawLine(Pens.Blue, x, 0, x, _canvas.Height);
            }
        }

        private void Canvas_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left) return;
            // Rounds to the nearest character boundary; with width 7, a click at x = 25 gives (25
            // - 4) / 7 = 3. Add refuses positions at or below 0, so a click at the left edge
            // changes nothing.
            var position = (int)Math.Round((e.X - Inset) / CharSize.Width);
            if (!ColumnWidths.Remove(position)) ColumnWidths.Add(position);
            // A new division past the longest line can widen the canvas, so the canvas is re-sized
            // rather than only repainted.
            UpdateCanvasSize();
        }

        /// <summary>A double-buffered drawing surface.</summary>
        private sealed class Canvas : Control
        {
            public Canvas()
            {
                // Double buffering with all painting in WM_PAINT avoids flicker, and ResizeRedraw
                // repaints the whole canvas when its size changes.
                SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
            }
        }
    }
}
