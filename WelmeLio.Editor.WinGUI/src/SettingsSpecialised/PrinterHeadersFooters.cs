/*
 * Copies the six page-sector texts of a printer header and footer between a settings subtree and a
 * PrinterHeaderFooter object, one method per direction. Both methods reach the subtree through
 * AddPath on the given path and use the same six HeaderFooter\ key names, so a value is read back
 * only if both sides keep those names in step.
 */
using System.Windows.Forms;
using WelmeLio.ApplicationCore.Common;
using WelmeLio.Core.DynamicTable.GUI.ReportOutput;
using WelmeLio.Core.Settings;

namespace WelmeLio.Editor.WinGUI.SettingsSpecialised {
    class PrinterHeadersFooters {

        // Handle all the Settings for the Printer data
        public static void Printing_LoadSettings(Setting ssSettings, string strPath, PrinterHeaderFooter headerFooter) {
            // Every key below is relative to this node, so load and save must be given the same
            // strPath to meet the same values.
            Setting setRoot = ssSettings.AddPath(strPath);

            // Get the corner elements
            headerFooter[PrinterHeaderFooter.PageSector.TopLeft] = setRoot.GetValue<string>(@"HeaderFooter\TopLeft", "<%DocumentName%>");
            headerFooter[PrinterHeaderFooter.PageSector.TopCenter] = setRoot.GetValue<string>(@"HeaderFooter\TopCenter", string.Empty);
            headerFooter[PrinterHeaderFooter.PageSector.TopRight] = setRoot.GetValue<string>(@"HeaderFooter\TopRight", string.Empty);
            headerFooter[PrinterHeaderFooter.PageSector.BottomLeft] = setRoot.GetValue<string>(@"HeaderFooter\BottomLeft", "<%ShortDate%> <%ShortTime%>");
            headerFooter[PrinterHeaderFooter.PageSector.BottomCenter] = setRoot.GetValue<string>(@"HeaderFooter\BottomCenter", "Page - <%PageNumber%>");
            headerFooter[PrinterHeaderFooter.PageSector.BottomRight] = setRoot.GetValue<string>(@"HeaderFooter\BottomRight", "<%UserName%>");
        }

        /// <summary>
        /// Writes all six sectors every time, including empty strings, under the same keys the load
        /// method reads.
        /// </summary>
        public static void Printing_SaveSettings(Setting ssSettings, string strPath, PrinterHeaderFooter headerFooter) {
            Setting setRoot = ssSettings.AddPath(strPath);

            setRoot[@"HeaderFooter\TopLeft"] = headerFooter[PrinterHeaderFooter.PageSector.TopLeft];
            setRoot[@"HeaderFooter\TopCenter"] = headerFooter[PrinterHeaderFooter.PageSector.TopCenter];
            setRoot[@"HeaderFooter\TopRight"] = headerFooter[PrinterHeaderFooter.PageSector.TopRight];
            
            setRoot[@"HeaderFooter\BottomLeft"] = headerFooter[PrinterHeaderFooter.PageSector.BottomLeft];
            setRoot[@"HeaderFooter\BottomCenter"] = headerFooter[PrinterHeaderFooter.PageSector.BottomCenter];
            setRoot[@"HeaderFooter\BottomRight"] = headerFooter[PrinterHeaderFooter.PageSector.BottomRight];
            
        }

    }
}
