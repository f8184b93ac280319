using System;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using WelmeLio.ApplicationCore.Common;

namespace WelmeLio.ApplicationCore.Forms.Dialogs
{
    /// <summary>Asks the update service for the latest version and says how the running one compares.</summary>
    public class VersionCheck : Form
    {
        private readonly ExecutionContextCommon _context = ExecutionContextCommon.Current;
        private readonly Label _message = new() { Dock = DockStyle.Fill, Padding = new Padding(8) };

        public VersionCheck()
        {
            Text = "Check for Updates";
            ClientSize = new Size(420, 140);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = ShowInTaskbar = false;

            var close = new Button { Text = "Close", DialogResult = DialogResult.OK };
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
            buttons.Controls.Add(close);
            Controls.Add(_message);
            Controls.Add(buttons);
            AcceptButton = CancelButton = close;
            Shown += VersionCheck_Shown;
        }

        /// <summary>Says whether the latest version is newer, the same or older than the running one.</summary>
        public static string DescribeVersions(Version running, Version latest)
        {
            var compare = latest.CompareTo(running);
            if (compare > 0) return "A newer version (" + latest + ") is available. You are running version " + running + ".";
            if (compare == 0) return "You are running the latest version (" + running + ").";
            return "You are running version " + running + ", which is newer than the latest release (" + latest + ").";
        }

        private void VersionCheck_Shown(object sender, EventArgs e)
        {
            var server = _context.GetAppSetting(@"Application\Updates", "Server", ExecutionContextCommon.DefaultUpdateService);
            _message.Text = "Asking the update service at " + server + "...";
            UseWaitCursor = true;
            Task.Run(() => _context.GetLatestVersion()).ContinueWith(t =>
            {
                UseWaitCursor = false;
                if (IsDisposed) return;
                _message.Text = t.IsFaulted
                    ? "The update service at " + server + " could not be reached:\r\n" + t.Exception.GetBaseException().Message
                    : DescribeVersions(_context.ProductVersion, t.Result);
            }, TaskScheduler.FromCurrentSynchronizationContext());
        }
    }
}
