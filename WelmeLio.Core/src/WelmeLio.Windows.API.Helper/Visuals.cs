using System;
using System.Drawing;

namespace WelmeLio.Windows.API.Helper
{
    public static class Visuals
    {
        /// <summary>The screen's horizontal resolution in dots per inch.</summary>
        public static float GetHorizontalDPI()
        {
            try
            {
                using var screen = Graphics.FromHwnd(IntPtr.Zero);
                return screen.DpiX;
            }
            catch (Exception ex) when (ex is ArgumentException || ex is NotImplementedException || ex is OutOfMemoryException)
            {
                // No screen graphics (Mono without a display handle): a bitmap's graphics carry the display DPI.
                using var bitmap = new Bitmap(1, 1);
                using var graphics = Graphics.FromImage(bitmap);
                return graphics.DpiX;
            }
        }
    }
}
