using System.Drawing;
using System.Windows.Forms;

namespace WelmeLio.Core.Forms.Controls
{
    /// <summary>A tool bar that lets what is behind it show: it paints only an opaque BackColor.</summary>
    public class ToolStripTransparent : ToolStrip
    {
        public ToolStripTransparent()
        {
            Renderer = new TransparentRenderer();
        }

        /// <summary>Keeps the see-through renderer when RenderMode is set (as designers do).</summary>
        protected override void OnRendererChanged(System.EventArgs e)
        {
            if (!(Renderer is TransparentRenderer)) Renderer = new TransparentRenderer();
            base.OnRendererChanged(e);
        }

        private sealed class TransparentRenderer : ToolStripProfessionalRenderer
        {
            protected override void OnRenderToolStripBackground(ToolStripRenderEventArgs e)
            {
                // A transparent BackColor was already painted as the parent's background.
                if (e.BackColor.A < 255) return;
                using var brush = new SolidBrush(e.BackColor);
                e.Graphics.FillRectangle(brush, e.AffectedBounds);
            }
        }
    }
}
