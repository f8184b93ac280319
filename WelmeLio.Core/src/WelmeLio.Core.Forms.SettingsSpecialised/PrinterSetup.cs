/*
 * Saves and restores a PrintDocument's printer, landscape flag, paper, margins and the
 * PaperMeasure unit under a settings path, and answers whether any printer is installed. Load
 * reads each value from the node at the path, falling back to what the document or measure already
 * holds, and applies a saved printer or paper only when this machine still offers it. Save writes
 * the same keys that load reads. Both printer checks go through one helper that treats a machine
 * without a printing system as having no printers.
 */
using System;
using System.ComponentModel;
using System.Drawing.Printing;
using System.Linq;
using WelmeLio.Core.Forms.Printing;
using WelmeLio.Core.Settings;

namespace WelmeLio.Core.Forms.SettingsSpecialised
{
    /// <summary>Keeps the printer, paper, orientation, margins and unit of a print document in settings.</summary>
    public static class PrinterSetup
    {
        public static void Printing_LoadSettings(Setting settings, string path, PrintDocument document, PaperMeasure measure)
        {
            var node = settings.GotoPath(path);
            // When GotoPath finds no node at the path, the document and the measure keep their
            // current settings.
            if (node == null) return;

            measure.Units = node.GetValue("Units", measure.Units);
            var printer = node.GetValue("Printer", string.Empty);
            // An empty name, or a printer that is no longer installed, is skipped, so the document
            // keeps its current printer.
            if (printer.Length > 0 && PrinterNames().Contains(printer)) document.PrinterSettings.PrinterName = printer;

            var page = document.DefaultPageSettings;
            page.Landscape = node.GetValue("Landscape", page.Landscape);
            var paper = node.GetValue("Paper", string.Empty);
            // Paper is matched by name among the sizes of the printer chosen above, which is why
            // the printer must be set first; an unknown name keeps the current paper.
            var size = document.PrinterSettings.PaperSizes.Cast<PaperSize>().FirstOrDefault(p => p.PaperName == paper);
            if (size != null) page.PaperSize = size;
            // Each margin falls back to the page's current one; the Margins constructor takes
            // left, right, top, bottom, in hundredths of an inch.
            page.Margins = new Margins(
                node.GetValue("MarginLeft", page.Margins.Left), node.GetValue("MarginRight", page.Margins.Right),
                node.GetValue("MarginTop", page.Margins.Top), node.GetValue("MarginBottom", page.Margins.Bottom));
        }

        public static void Printing_SaveSettings(Setting settings, string path, PrintDocument document, PaperMeasure measure)
        {
            var node = settings.AddPath(path);
            var page = document.DefaultPageSettings;
            node["Units"] = measure.Units;
            node["Printer"] = document.PrinterSettings.PrinterName;
            node["Landscape"] = page.Landscape;
            node["Paper"] = page.PaperSize?.PaperName;
            node["MarginLeft"] = page.Margins.Left;
            node["MarginRight"] = page.Margins.Right;
            node["MarginTop"] = page.Margins.Top;
            node["MarginBottom"] = page.Margins.Bottom;
        }

        /// <summary>
        /// Cache for HavePrinters, shared by every caller: when the printers were last counted, and
        /// the answer given then.
        /// </summary>
        private static DateTime s_printersAskedAt;
        private static bool s_havePrinters;

        /// <summary>
        /// True when at least one printer is installed. The print commands ask on every idle pass and
        /// asking the printing system takes milliseconds, so the answer is kept for a second.
        /// </summary>
        public static bool HavePrinters()
        {
            // On the first call s_printersAskedAt is still DateTime.MinValue, so the difference is
            // far above one second and the printers are counted at once.
            if (DateTime.UtcNow - s_printersAskedAt > TimeSpan.FromSeconds(1))
            {
                s_havePrinters = PrinterNames().Length > 0;
                // The time is taken after the query, so the one-second window starts once the
                // answer is known.
                s_printersAskedAt = DateTime.UtcNow;
            }
            return s_havePrinters;
        }

        private static string[] PrinterNames()
        {
            try
            {
                // InstalledPrinters is a non-generic collection of printer names, hence the Cast.
                return PrinterSettings.InstalledPrinters.Cast<string>().ToArray();
            }
            catch (Win32Exception)
            {
                // No printing system on the machine.
                return new string[0];
            }
        }
    }
}
