/*
 * Runs the Help menu commands in a live EditorSession and checks what each one starts or shows:
 * the help viewer's command line, the update-check message, the licence dialogs and the About box.
 * Control access goes through session.Ui. Dialog tests let ProgramDialogs.Run execute the command
 * and pass the dialog to a lambda that reads it and closes it. The update and licence tests first
 * point the program's server setting at a local listener on a free port.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Editor.Stubs;
using Editor.Tests.App;
using WelmeLio.ApplicationCore.Forms.Dialogs;
using WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdsMain;
using Xunit;

namespace Editor.Tests.Program
{
    /// <summary>The jobs of the Help menu. The program stays Lite: the licence stand-in refuses every key.</summary>
    public class HelpTests
    {
        [Fact]
        public void ViewHelpStartsTheHelpViewerAtTheTopicOfTheDocumentView()
        {
            using var session = EditorSession.Start(FileTests.WriteFile("people.csv", "Name\r\nAnna\r\n"));
            // The document view is made the active control before the command runs, so the help
            // viewer opens at that view's topic.
            session.Ui(() => session.MainForm.ActiveControl = session.MainForm.GetDocumentView());

            Assert.True(session.Execute(typeof(CmdHelp)));

            Process viewer = null;
            // The predicate stores the first help viewer it finds in viewer, so once WaitFor
            // returns, viewer holds the started process.
            ProgramDialogs.WaitFor(session, () => (viewer = HelpViewers().FirstOrDefault()) != null);
            try
            {
                // cmdline holds the arguments separated and ended by NUL characters, so the split
                // leaves a trailing empty element; the EndsWith check below skips it by taking the
                // last non-empty one.
                var args = File.ReadAllText("/proc/" + viewer.Id + "/cmdline").Split('\0');
                // The two arguments right after the one ending in hh.exe are compared, whatever
                // comes before hh.exe on the command line.
                Assert.Equal(new[] { "-mapid", "300" }, args.SkipWhile(a => !a.EndsWith("hh.exe")).Skip(1).Take(2));
                Assert.EndsWith("Editor.chm", args.Last(a => a.Length > 0));
            }
            finally
            {
                // The viewer is killed in finally, so it does not outlive a failed assertion.
                viewer.Kill();
            }
        }

        [Fact]
        public void CheckForUpdatesSaysTheUpdateServicesVersionIsNewer()
        {
            using var service = new UpdateServiceStandIn(new Version(9, 9, 9), "http://127.0.0.1:" + LicenceTests.FreePort() + "/");
            using var session = EditorSession.Start();
            // The setting is written before the command runs, so the check asks the local service
            // at its prefix.
            session.Ui(() => session.Context.AppSettings.AddPath(@"Application\Updates")["Server"] = service.Prefix);

            var message = ProgramDialogs.Run<VersionCheck, string>(session, () => session.MainForm.CommandBroker.Execute(typeof(CmdCheckUpdate)), dialog =>
            {
                // The first label is polled until it no longer starts with "Asking", so the reply
                // is not read too early.
                ProgramDialogs.WaitFor(session, () => !Text<Label>(dialog).StartsWith("Asking"));
                var text = session.Ui(() => Text<Label>(dialog));
                session.Ui(() => dialog.Close());
                return text;
            });

            Assert.StartsWith("A newer version (9.9.9) is available. You are running version " + session.Ui(() => session.Context.ProductVersion), message);
        }

        [Fact]
        public void CheckLicencesShowsTheLiteEditionWithoutKeys()
        {
            using var session = EditorSession.Start();

            var shown = ProgramDialogs.Run<LicenseCheck, string>(session, () => session.MainForm.CommandBroker.Execute(typeof(CmdCheckLicense)), dialog => session.Ui(() =>
            {
                // The first label and the first text box are joined with "|", so one Equal checks
                // both.
                var text = Text<Label>(dialog) + "|" + Text<TextBox>(dialog);
                dialog.Close();
                return text;
            }));

            Assert.Equal("No licence is held: Editor runs as the Lite edition, with its limits.|No licence keys are registered.", shown);
        }

        [Fact]
        public void ManageLicencesAddsNoKeyTheServerRefuses_TheProgramStaysLite()
        {
            using var server = new LicenseServerStandIn("http://127.0.0.1:" + LicenceTests.FreePort() + "/");
            using var session = EditorSession.Start();
            // The licence server setting is pointed at the local server before the dialog opens.
            session.Ui(() => session.Context.AppSettings.AddPath(@"Application\Licensing")["Server"] = server.Prefix);

            var status = ProgramDialogs.Run<LicenseManageDialog, string>(session, () => session.MainForm.CommandBroker.Execute(typeof(CmdLicenses)), dialog => session.Ui(() =>
            {
                // The first text box in depth-first order takes the key, and the last label is
                // read back as the status after Add is clicked in the same UI call.
                All(dialog).OfType<TextBox>().First().Text = "ABCD-1234-EFGH";
                ProgramDialogs.Find<Button>(dialog, "Add").PerformClick();
                var text = All(dialog).OfType<Label>().Last().Text;
                dialog.Close();
                return text;
            }));

            Assert.StartsWith("The licence server refused the key", status);
            // After the refusal, no key may be stored and the Lite role must still hold.
            Assert.Empty(session.Ui(() => session.Context.LicenseKeys));
            Assert.True(session.Ui(() => session.Context.IsRole_LiteFunctionaly()));
        }

        [Fact]
        public void AboutShowsTheProductAsLiteWithItsMessage()
        {
            using var session = EditorSession.Start();

            var shown = ProgramDialogs.Run<AboutDialog, string[]>(session, () => session.MainForm.CommandBroker.Execute(typeof(CmdAbout)), dialog => session.Ui(() =>
            {
                var texts = All(dialog).OfType<Label>().Select(l => l.Text).ToArray();
                dialog.Close();
                return texts;
            }));

            // One label must read exactly the product name, the version and " Lite".
            Assert.Contains(session.Ui(() => session.Context.ProductName + " " + session.Context.ProductVersion) + " Lite", shown);
            Assert.Contains(shown, text => text.StartsWith("Thank you for using " + session.Ui(() => session.Context.ProductName) + "."));
        }

        /// <summary>Help viewers this process started.</summary>
        private static Process[] HelpViewers()
        {
            // Each numeric /proc entry is a process. Only those whose parent id is this test
            // process and whose command line contains hh.exe are returned.
            var self = Process.GetCurrentProcess().Id.ToString();
            return Directory.GetDirectories("/proc").Select(Path.GetFileName).Where(p => p.All(char.IsDigit)).Where(pid =>
            {
                try
                {
                    var stat = File.ReadAllText("/proc/" + pid + "/stat");
                    // The name field in stat is in parentheses and may contain spaces, so parsing
                    // starts two characters past the last ')', where the state comes first and the
                    // parent id second: "812 (hh.exe) S 700 ..." gives "S 700 ..." and so the
                    // parent "700".
                    var parent = stat.Substring(stat.LastIndexOf(')') + 2).Split(' ')[1];
                    return parent == self && File.ReadAllText("/proc/" + pid + "/cmdline").Contains("hh.exe");
                }
                catch (IOException)
                {
                    // A process that exits between the directory listing and these reads makes
                    // them throw an IOException, and that process is skipped.
                    return false;
                }
            }).Select(pid => Process.GetProcessById(int.Parse(pid))).ToArray();
        }

        /// <summary>
        /// Returns the first control of type T anywhere below the dialog; First throws if there is
        /// none.
        /// </summary>
        private static string Text<T>(Control dialog) where T : Control => All(dialog).OfType<T>().First().Text;

        /// <summary>
        /// Pre-order walk: each child comes before its own descendants, in the order of Controls.
        /// </summary>
        private static System.Collections.Generic.IEnumerable<Control> All(Control control) =>
            control.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));
    }
}
