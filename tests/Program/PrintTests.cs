using System.Diagnostics;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using WelmeLio.Core.Forms.Dialogs.Printing;
using WelmeLio.Core.Forms.SettingsSpecialised;
using WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdsView;
using Xunit;

namespace Editor.Tests.Program
{
    /// <summary>Print, Print Preview and Page Setup on the stand-in printer, the queue "PDF" (stubs/printer.sh).</summary>
    public class PrintTests
    {
        private const string People = "Name,City\r\nAnna,Paris\r\nBob,London\r\n";

        // Without a printer the print dialogs would wait on an error box and hold the program's thread.
        public PrintTests() => Assert.True(PrinterSetup.HavePrinters(), "No printer: stubs/printer.sh starts the stand-in");

        [Fact]
        public void PrintCommandsAreEnabledWithAPrinter()
        {
            using var session = EditorSession.Start(FileTests.WriteFile("people.csv", People));

            session.Ui(() => session.MainForm.CommandBroker.UpdateControls(false));
            foreach (var item in new[] { "miFilePrint", "miFilePrintPreview", "miFilePageSetup" })
                Assert.True(session.Ui(() => ProgramDialogs.Field<ToolStripMenuItem>(session.MainForm, item).Enabled), item);
        }

        [Fact]
        public void PreviewsFirstPageIsLandscapeAsSetUp_AndDrawsTheColumnHeadingsText()
        {
            using var session = EditorSession.Start(FileTests.WriteFile("people.csv", People));
            // As Page Setup keeps a landscape page.
            session.Ui(() => session.Context.UserSettings.AddPath(@"MainWindow\Printing")["Landscape"] = true);

            // The document the preview shows, drawn as its preview controller draws it.
            Bitmap page = null;
            var left = 0;
            session.ExecuteWithDialog<PrintPreviewDialogEx>(typeof(CmdPrintPreview), dialog =>
            {
                try
                {
                    var controller = new PreviewPrintController();
                    dialog.Document.PrintController = controller;
                    dialog.Document.Print();
                    page = (Bitmap)controller.GetPreviewPageInfo()[0].Image;
                    left = dialog.Document.DefaultPageSettings.Margins.Left;
                }
                finally
                {
                    dialog.Close();
                }
            });

            Assert.True(page.Width > page.Height, page.Size.ToString());
            // The shaded heading row at the left margin, and text in it (darker than the cells' grey borders).
            var heading = Enumerable.Range(0, page.Height).Where(y => page.GetPixel(left + 2, y).ToArgb() == Color.Gainsboro.ToArgb()).ToArray();
            Assert.NotEmpty(heading);
            Assert.Contains(heading.SelectMany(y => Enumerable.Range(0, page.Width).Select(x => page.GetPixel(x, y))), c => c.R < 100);
        }

        [Fact]
        public void PrintPutsAJobOnThePdfQueue()
        {
            using var session = EditorSession.Start(FileTests.WriteFile("people.csv", People));
            var before = Jobs();

            // The print dialog (Mono's own form), answered OK.
            session.ExecuteWithDialog<Form>(typeof(CmdPrint), dialog =>
            {
                Assert.Equal("Print", dialog.Text);
                ProgramDialogs.Find<Button>(dialog, "OK").PerformClick();
            });

            Assert.NotEmpty(Jobs().Except(before));
        }

        /// <summary>The ids of the PDF queue's jobs, done or not.</summary>
        private static string[] Jobs()
        {
            using var lpstat = Process.Start(new ProcessStartInfo("lpstat", "-W all -o PDF") { RedirectStandardOutput = true, UseShellExecute = false });
            var jobs = lpstat.StandardOutput.ReadToEnd().Split('\n').Select(line => line.Split(' ')[0]).Where(id => id.Length > 0).ToArray();
            lpstat.WaitForExit();
            return jobs;
        }
    }
}
