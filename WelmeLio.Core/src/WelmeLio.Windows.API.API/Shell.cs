using System;
using System.Drawing;
using System.IO;

namespace WelmeLio.Windows.API.API
{
    public static class Shell
    {
        /// <summary>
        /// The icon the system shows for the file, at 32 pixels (large) or 16; the generic
        /// program icon when the file has none or does not exist. Release it with User32.DestroyIcon.
        /// </summary>
        public static Icon GetFileIcon(string path, bool large)
        {
            Icon source = null;
            try
            {
                if (File.Exists(path)) source = Icon.ExtractAssociatedIcon(path);
            }
            catch (ArgumentException)
            {
                // A file without an icon of its own.
            }

            var size = large ? 32 : 16;
            var icon = new Icon(source ?? SystemIcons.Application, size, size);
            source?.Dispose();
            User32.Register(icon);
            return icon;
        }
    }
}
