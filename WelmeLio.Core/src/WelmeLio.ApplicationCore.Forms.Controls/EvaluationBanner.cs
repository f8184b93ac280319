using System.Drawing;
using System.Windows.Forms;

namespace WelmeLio.ApplicationCore.Forms.Controls
{
    /// <summary>A strip at the top of a window telling about the lite edition's limits; hidden while empty.</summary>
    public class EvaluationBanner : Label
    {
        private bool _shown;

        public EvaluationBanner()
        {
            Dock = DockStyle.Top;
            Height = 22;
            TextAlign = ContentAlignment.MiddleCenter;
            BackColor = Color.LightGoldenrodYellow;
            ForeColor = Color.DarkRed;
            Visible = false;
        }

        /// <summary>Shows the message, or hides the banner for an empty one.</summary>
        public void ShowEvalMessage(string text)
        {
            if (Text != text) Text = text;
            var show = !string.IsNullOrEmpty(text);
            Visible = show;
            if (show == _shown || Parent == null) return;
            _shown = show;
            // Docked siblings make room by themselves; content anchored top and bottom below the
            // bars moves down under the strip while it shows.
            var offset = show ? Height : -Height;
            foreach (Control control in Parent.Controls)
            {
                if (control.Dock == DockStyle.None && (control.Anchor & (AnchorStyles.Top | AnchorStyles.Bottom)) == (AnchorStyles.Top | AnchorStyles.Bottom))
                    control.SetBounds(control.Left, control.Top + offset, control.Width, control.Height - offset);
            }
        }
    }
}
