using System.Drawing;
using System.Windows.Forms;
using WelmeLio.ApplicationCore.Common;

namespace WelmeLio.ApplicationCore.Forms.Dialogs
{
    /// <summary>Shows the program's command line usage.</summary>
    public class CommandLineHelp : Form
    {
        private readonly TextBox _text = new()
        {
            Dock = DockStyle.Fill,
            Multiline = true,
            ReadOnly = true,
            ScrollBars = ScrollBars.Both,
            WordWrap = false,
            Font = new Font(FontFamily.GenericMonospace, 9f)
        };

        public CommandLineHelp()
        {
            Text = (ExecutionContextCommon.Current?.ProductName ?? Application.ProductName) + " Command Line";
            ClientSize = new Size(640, 360);
            StartPosition = FormStartPosition.CenterScreen;
            MinimizeBox = MaximizeBox = false;

            var ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
            buttons.Controls.Add(ok);
            Controls.Add(_text);
            Controls.Add(buttons);
            AcceptButton = CancelButton = ok;
        }

        public string HelpText
        {
            get => _text.Text;
            set => _text.Text = (value ?? string.Empty).Replace("\r\n", "\n").Replace("\n", "\r\n");
        }
    }
}
