using System;
using System.Reflection;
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
            catch (Exception)
            {
                // A format could not be read: under X some programs give their text for any format
                // asked, also for one this program puts as a serialized object. That is no data of
                // ours; look again next time without it.
                ForgetSerializedFormats();
                return null;
            }
        }

        /// <summary>
        /// Mono reads every format this program has put as a serialized object as one, whoever holds
        /// the clipboard now; this makes it skip them until this program puts them again.
        /// </summary>
        private static void ForgetSerializedFormats()
        {
            const BindingFlags field = BindingFlags.Instance | BindingFlags.NonPublic;
            var serialized = typeof(DataFormats.Format).GetField("is_serializable", field);
            var next = typeof(DataFormats.Format).GetField("next", field);
            if (serialized == null || next == null) return;
            var format = typeof(DataFormats.Format).GetField("formats", BindingFlags.Static | BindingFlags.NonPublic)?.GetValue(null);
            for (; format != null; format = next.GetValue(format)) serialized.SetValue(format, false);
        }

        [DllImport("user32.dll")]
        private static extern uint GetClipboardSequenceNumber();
    }
}
