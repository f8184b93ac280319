using System.Drawing;
using System.Windows.Forms;

namespace WelmeLio.Core.Forms.Extensions
{
    public static class FormExtensions
    {
        /// <summary>Where a window goes on one axis, relative to an anchor rectangle.</summary>
        public enum RelativeAlignment
        {
            /// <summary>Outside, before the anchor (left of it or above it).</summary>
            Before,
            /// <summary>Inside, lined up with the anchor's left or top edge.</summary>
            Start,
            Centre,
            /// <summary>Inside, lined up with the anchor's right or bottom edge.</summary>
            End,
            /// <summary>Outside, after the anchor (right of it or below it).</summary>
            After
        }

        /// <summary>
        /// The screen bounds for a window of the given size placed relative to the anchor; with
        /// keepOnScreen they are moved into the working area of the anchor's screen.
        /// </summary>
        public static Rectangle GetRelativeScreenPosition(this Form form, Rectangle anchor,
            RelativeAlignment horizontal, RelativeAlignment vertical, bool keepOnScreen, Size size)
        {
            var bounds = new Rectangle(
                Place(anchor.Left, anchor.Width, size.Width, horizontal),
                Place(anchor.Top, anchor.Height, size.Height, vertical),
                size.Width, size.Height);

            if (keepOnScreen)
            {
                var area = Screen.FromRectangle(anchor).WorkingArea;
                bounds.X = System.Math.Max(area.Left, System.Math.Min(bounds.X, area.Right - bounds.Width));
                bounds.Y = System.Math.Max(area.Top, System.Math.Min(bounds.Y, area.Bottom - bounds.Height));
            }
            return bounds;
        }

        private static int Place(int start, int length, int size, RelativeAlignment alignment) => alignment switch
        {
            RelativeAlignment.Before => start - size,
            RelativeAlignment.Start => start,
            RelativeAlignment.Centre => start + (length - size) / 2,
            RelativeAlignment.End => start + length - size,
            _ => start + length
        };
    }
}
