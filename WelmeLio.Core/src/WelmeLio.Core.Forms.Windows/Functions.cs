using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Text;
using System.Windows.Forms;
using WelmeLio.Core.Architecture.Logging;
using WelmeLio.Core.Architecture.Logging.Extentions;

namespace WelmeLio.Core.Forms.Windows
{
    public static class Functions
    {
        /// <summary>Opens the address in the user's web browser.</summary>
        public static void OpenURL(string url) => Open(url);

        /// <summary>Opens a file or folder with the program the system associates with it.</summary>
        public static void OpenFile(string path) => Open(path);

        /// <summary>
        /// Puts the HTML on the data object in the clipboard's HTML format, whose header gives
        /// the byte offsets of the document and of the copied fragment.
        /// </summary>
        public static void CopyHtmlToDataObject(string html, IDataObject data)
        {
            const string startMarker = "<!--StartFragment-->";
            const string endMarker = "<!--EndFragment-->";
            const string header = "Version:0.9\r\nStartHTML:{0:D10}\r\nEndHTML:{1:D10}\r\nStartFragment:{2:D10}\r\nEndFragment:{3:D10}\r\n";

            var document = html.IndexOf("<html", StringComparison.OrdinalIgnoreCase) >= 0
                ? startMarker + html + endMarker
                : "<html><body>" + startMarker + html + endMarker + "</body></html>";

            var headerLength = string.Format(CultureInfo.InvariantCulture, header, 0, 0, 0, 0).Length;
            var startFragment = headerLength + Encoding.UTF8.GetByteCount(document.Substring(0, document.IndexOf(startMarker, StringComparison.Ordinal) + startMarker.Length));
            var endFragment = headerLength + Encoding.UTF8.GetByteCount(document.Substring(0, document.LastIndexOf(endMarker, StringComparison.Ordinal)));
            var endHtml = headerLength + Encoding.UTF8.GetByteCount(document);

            data.SetData(DataFormats.Html, string.Format(CultureInfo.InvariantCulture, header, headerLength, endHtml, startFragment, endFragment) + document);
        }

        private static void Open(string target)
        {
            try
            {
                Process.Start(new ProcessStartInfo(target) { UseShellExecute = true });
            }
            catch (Win32Exception ex)
            {
                AppLog.Output.WriteError("Opening '" + target + "'", ex);
                MessageBox.Show("'" + target + "' could not be opened:\n\n" + ex.Message, Application.ProductName,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
    }
}
