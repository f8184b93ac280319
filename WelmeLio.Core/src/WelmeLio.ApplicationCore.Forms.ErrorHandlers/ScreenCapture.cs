using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using WelmeLio.ApplicationCore.Common;
using WelmeLio.ApplicationCore.Common.ErrorHandlers;

namespace WelmeLio.ApplicationCore.Forms.ErrorHandlers
{
    /// <summary>Saves a picture of each open window to the temporary folder and adds it to the crash report.</summary>
    public class ScreenCapture : IErrorHandler
    {
        public void Handle(ErrorReport report)
        {
            var folder = ExecutionContextCommon.Current?.TempDataPath ?? Path.GetTempPath();
            var stamp = DateTime.Now.ToString("yyyyMMdd-HHmmss");
            var index = 0;
            foreach (Form form in Application.OpenForms)
            {
                if (!form.Visible || form.Width <= 0 || form.Height <= 0) continue;

                using var image = new Bitmap(form.Width, form.Height);
                form.DrawToBitmap(image, new Rectangle(Point.Empty, form.Size));
                var path = Path.Combine(folder, "Crash-" + stamp + "-" + ++index + ".png");
                image.Save(path, ImageFormat.Png);
                report.Files.Add(path);
            }
        }
    }
}
