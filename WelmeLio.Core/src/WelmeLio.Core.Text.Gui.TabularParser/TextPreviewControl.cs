using System.Drawing;
using System.Windows.Forms;

namespace WelmeLio.Core.Text.Gui.TabularParser
{
    /// <summary>A read-only, scrollable view of text as it would be written, without wrapping.</summary>
    public class TextPreviewControl : UserControl
    {
        private readonly TextBox _text = new()
        {
            Multiline = true,
            ReadOnly = true,
            WordWrap = false,
            ScrollBars = ScrollBars.Both,
            Dock = DockStyle.Fill,
        };

        public TextPreviewControl()
        {
            Controls.Add(_text);
        }

        public Color TextBackgroundColor
        {
            get => _text.BackColor;
            set => _text.BackColor = value;
        }

        /// <summary>Shows the text; line breaks of any kind show as new lines.</summary>
        public void UpdatePreview(string text)
        {
            _text.Text = (text ?? string.Empty).Replace("\r\n", "\n").Replace('\r', '\n').Replace("\n", "\r\n");
        }
    }
}
