using System.Drawing;
using System.Windows.Forms;

namespace WelmeLio.ApplicationCore.Forms.Controls
{
    /// <summary>A strip at the top of a window telling about the lite edition's limits; hidden while empty.</summary>
    public class EvaluationBanner : Label
    {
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
            Visible = !string.IsNullOrEmpty(text);
        }
    }
}
