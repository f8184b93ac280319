using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace WelmeLio.Windows.API.API
{
    /// <summary>Window and icon calls, done with Windows Forms where Mono has no user32.</summary>
    public static class User32
    {
        public enum CmdShow
        {
            /// <summary>Shows the window and makes it the active one.</summary>
            Activate = 5
        }

        private static readonly Dictionary<IntPtr, Icon> Icons = new();

        private static bool IsWindows => Environment.OSVersion.Platform == PlatformID.Win32NT;

        /// <summary>
        /// Shows a window as asked. On Windows any process's window; elsewhere only this
        /// program's own. Returns whether the window was found.
        /// </summary>
        public static bool ShowWindow(IntPtr handle, CmdShow command)
        {
            if (IsWindows)
            {
                NativeShowWindow(handle, (int)command);
                return handle != IntPtr.Zero;
            }

            if (!(Control.FromHandle(handle) is Form form)) return false;
            form.Show();
            if (form.WindowState == FormWindowState.Minimized) form.WindowState = FormWindowState.Normal;
            form.Activate();
            return true;
        }

        /// <summary>Releases an icon handed out by Shell.GetFileIcon; false for an unknown handle.</summary>
        public static bool DestroyIcon(IntPtr handle)
        {
            Icon icon;
            lock (Icons)
            {
                if (!Icons.TryGetValue(handle, out icon)) return false;
                Icons.Remove(handle);
            }
            icon.Dispose();
            return true;
        }

        internal static void Register(Icon icon)
        {
            lock (Icons) Icons[icon.Handle] = icon;
        }

        [DllImport("user32.dll", EntryPoint = "ShowWindow")]
        private static extern bool NativeShowWindow(IntPtr hWnd, int nCmdShow);
    }
}
