using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace WelmeLio.Core.Forms.Controls
{
    /// <summary>A heading label on a rounded background shaded from a lighter tone to BackColor.</summary>
    public class LabelRounded : Label
    {
        private float _angle = 0.5f;
        private float _contrast = 0.5f;
        private LinearGradientMode _direction = LinearGradientMode.Vertical;
        private BorderStyle _borderStyle = BorderStyle.None;

        public LabelRounded()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
        }

        /// <summary>How round the corners are, 0 (square) to 1.</summary>
        public float Angle
        {
            get => _angle;
            set
            {
                _angle = value;
                Invalidate();
            }
        }

        /// <summary>How much lighter the shading starts, 0 to 1.</summary>
        public float Contrast
        {
            get => _contrast;
            set
            {
                _contrast = value;
                Invalidate();
            }
        }

        public LinearGradientMode Direction
        {
            get => _direction;
            set
            {
                _direction = value;
                Invalidate();
            }
        }

        /// <summary>Any style other than None draws a rounded outline.</summary>
        public new BorderStyle BorderStyle
        {
            get => _borderStyle;
            set
            {
                _borderStyle = value;
                Invalidate();
            }
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            using (var back = new SolidBrush(Parent?.BackColor ?? SystemColors.Control))
                e.Graphics.FillRectangle(back, ClientRectangle);
            Shading.Paint(e.Graphics, ClientRectangle, BackColor, _angle, _contrast, _direction,
                _borderStyle == BorderStyle.None ? null : SystemColors.ControlDark);
        }
    }
}
