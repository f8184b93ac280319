/*
 * Label with a hand cursor that draws a frame in BorderColor over its text. The frame is one pixel
 * wide normally and two while the mouse is over the label. The mouse enter and leave overrides set
 * the hover flag and invalidate, so OnPaint redraws the frame.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace WelmeLio.Core.Forms.Controls
{
    /// <summary>A clickable label with a coloured frame that thickens while the mouse is over it.</summary>
    public class LabelHover : Label
    {
        private Color _borderColor = SystemColors.ControlDark;
        private bool _hover;

        public LabelHover()
        {
            Cursor = Cursors.Hand;
            TextAlign = ContentAlignment.MiddleLeft;
            // Repaints on resize so the frame follows the new size.
            SetStyle(ControlStyles.ResizeRedraw, true);
        }

        public Color BorderColor
        {
            get => _borderColor;
            set
            {
                _borderColor = value;
                Invalidate();
            }
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            _hover = true;
            Invalidate();
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            _hover = false;
            Invalidate();
            base.OnMouseLeave(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using var pen = new Pen(_borderColor, _hover ? 2f : 1f);
            var r = ClientRectangle;
            // The rectangle is shrunk so the whole pen stays inside the client area. A 1-pixel pen
            // at (0,0), sized W-1 by H-1, ends on the last pixel. A centred 2-pixel pen at (1,1),
            // sized W-2 by H-2, covers pixels 0 to 1 and W-2 to W-1.
            e.Graphics.DrawRectangle(pen, r.X + (_hover ? 1 : 0), r.Y + (_hover ? 1 : 0), r.Width - (_hover ? 2 : 1), r.Height - (_hover ? 2 : 1));
        }
    }
}
