using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace WelmeLio.Windows.API.Helper
{
    /// <summary>
    /// Raises ClipboardChanged when the clipboard's content changes. The clipboard is looked at
    /// on a timer while anyone listens: on Windows its sequence number, elsewhere its formats and
    /// text.
    /// </summary>
    public class ClipboardMonitor : IDisposable
    {
        private const int IntervalMs = 750;

        private readonly Timer _timer = new() { Interval = IntervalMs };
        private EventHandler _changed;
        private string _last;

        public ClipboardMonitor()
        {
            _timer.Tick += Timer_Tick;
        }

        public event EventHandler ClipboardChanged
        {
            add
            {
                _changed += value;
                if (!_timer.Enabled)
                {
                    _last = ReadState();
                    _timer.Start();
                }
            }
            remove
            {
                _changed -= value;
                if (_changed == null) _timer.Stop();
            }
        }

        public void Dispose()
        {
            _changed = null;
            _timer.Dispose();
        }

        private void Timer_Tick(object sender, EventArgs e)
        {
            var state = ReadState();
            if (state == null || state == _last) return;
            _last = state;
            _changed?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>What identifies the clipboard's content now; null when it can't be read.</summary>
        private static string ReadState()
        {
            try
            {
                if (Environment.OSVersion.Platform == PlatformID.Win32NT) return GetClipboardSequenceNumber().ToString();

                var data = Clipboard.GetDataObject();
                if (data == null) return string.Empty;
                var text = data.GetDataPresent(DataFormats.UnicodeText) ? data.GetData(DataFormats.UnicodeText) as string : null;
                return string.Join("|", data.GetFormats()) + "|" + text?.Length + "|" + text?.GetHashCode();
            }
            catch (ExternalException)
            {
                // Another program holds the clipboard; look again next time.
                return null;
            }
        }

        [DllImport("user32.dll")]
        private static extern uint GetClipboardSequenceNumber();
    }
}
