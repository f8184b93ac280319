/*
 * A modal dialog that follows an IMonitored task. A 100 ms timer, started once the form is shown,
 * polls the task: it switches the bar between Marquee (no size) and Continuous (a clamped
 * position). When the task reports Completed, the poll sets DialogResult to OK, which closes the
 * modal form. Cancel only calls Abandon and then waits for the poll to see completion, and with no
 * control box, completion is the dialog's only way to close.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using WelmeLio.Core.Architecture.Threading.Background;

namespace WelmeLio.Core.Forms.Background
{
    /// <summary>The modal window shown while a long task runs; it closes itself when the task ends.</summary>
    internal sealed class TaskProgressDialog : Form
    {
        private readonly IMonitored _task;
        private readonly ProgressBar _progress = new() { Dock = DockStyle.Top, Height = 20 };
        private readonly Label _label = new() { Dock = DockStyle.Top, Height = 24, TextAlign = ContentAlignment.MiddleLeft };
        private readonly Button _cancel = new() { Text = "Cancel", Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
        /// <summary>
        /// This is a Windows Forms timer (no other Timer namespace is imported), so Tick runs on
        /// the UI thread and may touch controls.
        /// </summary>
        private readonly Timer _timer = new() { Interval = 100 };

        public TaskProgressDialog(string title, IMonitored task, bool canCancel)
        {
            _task = task;
            Text = title;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = ShowInTaskbar = false;
            ControlBox = false;
            ClientSize = new Size(360, 100);
            Padding = new Padding(10);

            _label.Text = title + "...";
            _cancel.Visible = canCancel;
            // Keeps 10 px to the right and bottom edges: 360 - 85 + 75 = 350 and 100 - 33 + 23 =
            // 90.
            _cancel.SetBounds(ClientSize.Width - 85, ClientSize.Height - 33, 75, 23);
            // The dialog stays open after Cancel; disabling the button stops a second Abandon
            // call.
            _cancel.Click += (s, e) =>
            {
                _task.Abandon();
                _cancel.Enabled = false;
                _label.Text = "Cancelling...";
            };
            Controls.Add(_cancel);
            Controls.Add(_progress);
            Controls.Add(_label);

            _timer.Tick += (s, e) => UpdateState();
            Shown += (s, e) => _timer.Start();
            UpdateState();
        }

        private void UpdateState()
        {
            if (_task.Completed())
            {
                _timer.Stop();
                DialogResult = DialogResult.OK;
                return;
            }

            if (_task.TaskSize > 0)
            {
                _progress.Style = ProgressBarStyle.Continuous;
                // Maximum is set before Value, so Value is checked against the new range.
                _progress.Maximum = _task.TaskSize;
                // A ProgressBar throws when Value falls outside its range, so the position is
                // clamped; position 120 of size 100 shows as 100.
                _progress.Value = Math.Max(0, Math.Min(_task.TaskSize, _task.TaskPosition));
            }
            else
            {
                _progress.Style = ProgressBarStyle.Marquee;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The timer is not in Controls, so the form does not dispose it on its own.
            if (disposing) _timer.Dispose();
            base.Dispose(disposing);
        }
    }
}
