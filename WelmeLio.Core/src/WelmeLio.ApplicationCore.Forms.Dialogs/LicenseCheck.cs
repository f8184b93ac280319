using System;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using WelmeLio.ApplicationCore.Common;

namespace WelmeLio.ApplicationCore.Forms.Dialogs
{
    /// <summary>
    /// Asks the licence server about every registered key and shows the answers. When not
    /// started by the user (ManualStart false) it closes by itself if every key was accepted.
    /// </summary>
    public class LicenseCheck : Form
    {
        private readonly ExecutionContextCommon _context = ExecutionContextCommon.Current;
        private readonly Label _edition = new() { Dock = DockStyle.Top, Height = 40, Padding = new Padding(6) };
        private readonly TextBox _results = new() { Dock = DockStyle.Fill, Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical };

        public LicenseCheck()
        {
            Text = "Check Licences";
            ClientSize = new Size(480, 240);
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = ShowInTaskbar = false;

            var close = new Button { Text = "Close", DialogResult = DialogResult.OK };
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
            buttons.Controls.Add(close);
            Controls.Add(_results);
            Controls.Add(_edition);
            Controls.Add(buttons);
            AcceptButton = CancelButton = close;
            Shown += LicenseCheck_Shown;
        }

        /// <summary>True when the user asked for the check.</summary>
        public bool ManualStart { get; set; }

        private void LicenseCheck_Shown(object sender, EventArgs e)
        {
            _edition.Text = LicenseText.DescribeEdition(_context);
            if (_context.LicenseKeys.Count == 0)
            {
                _results.Text = "No licence keys are registered.";
                if (!ManualStart) Close();
                return;
            }

            _results.Text = "Asking the licence server at " + LicenseText.LicenseServer(_context) + "...";
            UseWaitCursor = true;
            Task.Run(() => _context.AskLicenseServer()).ContinueWith(t =>
            {
                UseWaitCursor = false;
                if (IsDisposed) return;
                if (t.IsFaulted)
                {
                    _results.Text = "The licence server at " + LicenseText.LicenseServer(_context) + " could not be reached:\r\n" +
                                    t.Exception.GetBaseException().Message;
                    return;
                }

                _context.ApplyLicenseReplies(t.Result);
                _edition.Text = LicenseText.DescribeEdition(_context);
                _results.Text = string.Join("\r\n", t.Result.Select(r =>
                    r.Key + ": " + (r.Accepted ? "accepted" : "refused") + (string.IsNullOrEmpty(r.Message) ? string.Empty : " - " + r.Message)));
                if (!ManualStart && t.Result.All(r => r.Accepted)) Close();
            }, TaskScheduler.FromCurrentSynchronizationContext());
        }
    }
}
