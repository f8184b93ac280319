using System;
using System.Runtime.InteropServices;
using System.Text;

namespace WelmeLio.Windows.API.Helper
{
    public static class ClipboardExt
    {
        /// <summary>
        /// The title of the window that holds the clipboard open (so others can't use it), or ""
        /// when none does. Only Windows locks the clipboard this way.
        /// </summary>
        public static string GetLockingWindowText()
        {
            if (Environment.OSVersion.Platform != PlatformID.Win32NT) return string.Empty;

            var window = GetOpenClipboardWindow();
            if (window == IntPtr.Zero) return string.Empty;
            var text = new StringBuilder(256);
            GetWindowText(window, text, text.Capacity);
            return text.ToString();
        }

        [DllImport("user32.dll")]
        private static extern IntPtr GetOpenClipboardWindow();

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        private static extern int GetWindowText(IntPtr hWnd, StringBuilder text, int count);
    }
}
