/*
 * Shows a label and an endless marquee bar docked inside a bordered panel, with the label
 * reporting the progress of the IMonitored task assigned to MonitoredTask. The control has no
 * timer of its own, so the label changes only when MonitoredTask is set or UpdateState is called
 * again.
 */
using System.Drawing;
using System.Windows.Forms;
using WelmeLio.Core.Architecture.Threading.Background;

namespace WelmeLio.Core.Forms.Background
{
    /// <summary>A small panel over the window saying a task is running, with a running bar.</summary>
    public class TaskProgressControl_Infinite : UserControl
    {
        private readonly Label _label = new() { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter };
        /// <summary>
        /// The Marquee style never changes here, so the bar never shows a position; only the label
        /// carries the percentage.
        /// </summary>
        private readonly ProgressBar _progress = new() { Dock = DockStyle.Bottom, Height = 18, Style = ProgressBarStyle.Marquee };
        private IMonitored _monitoredTask;

        public TaskProgressControl_Infinite()
        {
            BorderStyle = BorderStyle.FixedSingle;
            BackColor = SystemColors.Info;
            Padding = new Padding(8);
            Controls.Add(_label);
            Controls.Add(_progress);
            // No task is set yet, so this call clears the label.
            UpdateState();
        }

        public IMonitored MonitoredTask
        {
            get => _monitoredTask;
            set
            {
                _monitoredTask = value;
                UpdateState();
            }
        }

        /// <summary>Shows the task's progress as a percentage when it reports a size.</summary>
        public void UpdateState()
        {
            // Copying the field to a local means a concurrent set cannot turn the value to null
            // between the check and the reads. When TaskSize is positive, the percentage is
            // computed in 64 bits so 100 * position cannot overflow; position 50 of size 200 gives
            // "Working... 25%".
            var task = _monitoredTask;
            if (task == null)
                _label.Text = string.Empty;
            else if (task.TaskSize > 0)
                _label.Text = "Working... " + (int)(100L * task.TaskPosition / task.TaskSize) + "%";
            else
                _label.Text = "Working...";
        }
    }
}
