/*
 * Tests of the editor's File-menu jobs. Each test starts a real editor through EditorSession,
 * usually over a CSV written to a fresh temporary folder, runs a command through the main window's
 * command broker, and then reads the document view's size and cells on the program's thread. A
 * command that shows a modal dialog goes through ProgramDialogs.Run, which posts the command to
 * the program's thread so the test thread stays free to find the dialog in Application.OpenForms,
 * answer it through session.Ui, and wait for the job and the editor's background work to end.
 * Designer controls are reached by name with Find or by reflection with Field. Protected event
 * raisers are called by reflection to act as a user's click.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using WelmeLio.Core.DynamicTable.ReportSource;
using WelmeLio.Editor.WinGUI;
using WelmeLio.Editor.WinGUI.CommandFrame.Commands;
using WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdsMain;
using WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdsView;
using WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdsViewEdit;
using WelmeLio.Editor.WinGUI.Code.Helper;
using WelmeLio.Editor.WinGUI.ControlsView;
using WelmeLio.Editor.WinGUI.Forms;
using WelmeLio.Editor.WinGUI.Forms.Presentation;
using WelmeLio.Editor.WinGUI.Wizards.ExportWizard;
using WelmeLio.Editor.WinGUI.Wizards.ImportWizard;
using Xunit;

namespace Editor.Tests.Program
{
    /// <summary>The jobs of the File menu other than open, save, close and recent files, with the start page's New Document links.</summary>
    public class FileTests
    {
        /// <summary>
        /// A header line plus two data lines, so a document loaded with a header has 2 columns and
        /// 2 rows, and appending "Cara,Rome" makes 3 rows.
        /// </summary>
        private const string People = "Name,City\r\nAnna,Paris\r\nBob,London\r\n";

        [Fact]
        public void NewEmptyDocumentFromTheMenuStartsWithTwentyColumnsAndTenRows()
        {
            using var session = EditorSession.Start();

            // The command runs as Run's posted job because it shows Form_SchemaEditSimple modally;
            // OK accepts the dialog's defaults, which the assertions expect to give 20 columns and
            // 10 rows.
            ProgramDialogs.Run<Form_SchemaEditSimple>(session, () => Broker(session).Execute(typeof(CmdDocumentNew)),
                dialog => session.Ui(() => dialog.DialogResult = DialogResult.OK));

            // Size puts columns first, so "20 x 10" reads as 20 columns by 10 rows.
            Assert.Equal("20 x 10", Size(session));
            Assert.Equal("Column 1", session.Ui(() => Document(session).Columns[0].Name));
        }

        [Fact]
        public void StartPageLinkEmptyMakesTenColumnsAndFiveRows()
        {
            using var session = EditorSession.Start();

            // The link shows the same schema dialog as the menu command, but accepting its
            // defaults gives 10 columns and 5 rows.
            ProgramDialogs.Run<Form_SchemaEditSimple>(session, () => ClickStartPageLink(session, "llblNewEmpty"),
                dialog => session.Ui(() => dialog.DialogResult = DialogResult.OK));

            Assert.Equal("10 x 5", Size(session));
        }

        [Fact]
        public void StartPageLinkFilledRandomMakesTenColumnsOfAHundredRandomRows()
        {
            using var session = EditorSession.Start();

            // Form_GetTableSize is accepted as it opens; the first column's name is expected to
            // end in " Column 01", so generated names carry a two-digit number.
            ProgramDialogs.Run<Form_GetTableSize>(session, () => ClickStartPageLink(session, "llblNewFilled"),
                dialog => session.Ui(() => dialog.DialogResult = DialogResult.OK));

            Assert.Equal("10 x 100", Size(session));
            Assert.EndsWith(" Column 01", session.Ui(() => Document(session).Columns[0].Name));
        }

        [Fact]
        public void NewFromClipboardMakesADocumentOfTheClipboardText()
        {
            using var session = EditorSession.Start();
            // The clipboard is set on the program's STA thread, the thread the editor's own
            // clipboard reads run on.
            session.Ui(() => Clipboard.SetText("Anna\tParis\r\nBob\tLondon\r\n"));
            // The command is enabled once the window's clipboard monitor has seen the text.
            ProgramDialogs.WaitFor(session, ClipboardData.HaveClipboardData);

            // No dialog shows here, so Execute runs the command straight through session.Ui and
            // then waits for background work.
            Assert.True(session.Execute(typeof(CmdDocumentNewClipboard)));

            Assert.Equal("2 x 2", Size(session));
            // Cells are indexed [row, column]: both tab-separated lines become rows, so row 1,
            // column 1 holds "London".
            Assert.Equal("London", session.Ui(() => Document(session)[1, 1]?.ToString()));
        }

        [Fact]
        public void NewFromImportLoadsTheFileTheWizardReads()
        {
            // The editor starts with no file; the wizard is pointed at this one below.
            var path = WriteFile("import.csv", People);
            using var session = EditorSession.Start();

            ProgramDialogs.Run<FormImportTextWizard>(session, () => Broker(session).Execute(typeof(CmdDocumentNewImport)), wizard => session.Ui(() =>
            {
                // FileName plus OK skips stepping through the pages; the header line becomes the
                // column names, which leaves two rows.
                wizard.FileName = path;
                wizard.DialogResult = DialogResult.OK;
            }));

            Assert.Equal("2 x 2", Size(session));
            Assert.Equal("City", session.Ui(() => Document(session).Columns[1].Name));
            Assert.Equal("Bob", session.Ui(() => Document(session)[1, 0]?.ToString()));
        }

        [Fact]
        public void NewFromImportOfTheClipboardGivesTheDocumentWithoutAnError()
        {
            using var session = EditorSession.Start();
            session.Ui(() => Clipboard.SetText(People));

            ProgramDialogs.Run<FormImportTextWizard>(session, () => Broker(session).Execute(typeof(CmdDocumentNewImport)), wizard => session.Ui(() =>
            {
                // rbClipboard makes the wizard read the clipboard text instead of a file.
                ProgramDialogs.Find<RadioButton>(wizard, "rbClipboard").Checked = true;
                wizard.DialogResult = DialogResult.OK;
            }));

            // A message box that the load showed, closed so that the session can end.
            var messages = session.Ui(() => Application.OpenForms.Cast<Form>().Where(f => f.Visible && !(f is Form_Main)).ToArray());
            // Any such box is closed before the assertion, so that a failing test does not leave a
            // window open that would keep the session's Dispose from ending.
            session.Ui(() => Array.ForEach(messages, f => f.Close()));
            Assert.Empty(messages);
            Assert.Equal("2 x 2", Size(session));
        }

        [Fact]
        public void NewFromColumnTemplateTakesTheTemplatesColumnsWithTenBlankRows()
        {
            using var session = EditorSession.Start();
            // The templates folder is made first so that the template file can be written into it.
            Directory.CreateDirectory(TemplatesHelper.TemplatesPath);
            var template = Path.Combine(TemplatesHelper.TemplatesPath, "people.template");
            File.WriteAllText(template, "<Template Units=\"px\"><Column Name=\"Name\" Type=\"String\" Visible=\"true\" Width=\"40\" />" +
                                        "<Column Name=\"Age\" Type=\"Int32\" Visible=\"true\" Width=\"30\" /></Template>");

            // The template's path is the command's argument; its two columns give the new
            // document's columns, and the document gets 10 blank rows.
            Assert.True(session.Execute(typeof(CmdDocumentNewTemplate), template));

            Assert.Equal("2 x 10", Size(session));
            Assert.Equal(new[] { "Name", "Age" }, session.Ui(() => Document(session).Columns.Select(c => c.Name).ToArray()));
        }

        [Fact]
        public void RefreshReadsTheFileAgain()
        {
            var path = WriteFile("people.csv", People);
            // The path on the command line opens the file as the first document; the line appended
            // after the load is only seen once the document is refreshed.
            using var session = EditorSession.Start(path);
            File.AppendAllText(path, "Cara,Rome\r\n");

            Assert.True(session.Execute(typeof(CmdDocumentRefresh)));

            Assert.Equal("2 x 3", Size(session));
            // Row 2 is the appended line, and column 1 is its city.
            Assert.Equal("Rome", session.Ui(() => Document(session)[2, 1]?.ToString()));

            // A refresh that fails (the file is gone) still lets the program see the file change later.
            File.Delete(path);
            // Document_Refresh is called directly inside WithDialog's background job, so the error
            // box it shows modally can be found and closed from the test thread.
            session.WithDialog<Form>(() => session.Ui(() => { session.MainForm.Document_Refresh(null); return true; }), box => box.Close());
            File.WriteAllText(path, People);
            // After the failed refresh the file is written again, and the document must still
            // report the change.
            Assert.True(session.Ui(() => session.MainForm.Document.File.HasCHanged()));
        }

        [Fact]
        public void PropertiesWithoutAHeaderRowReadTheFileAgainWithTheNamesAsARow()
        {
            var path = WriteFile("people.csv", People);
            using var session = EditorSession.Start(path);

            // Unticking cbHasHeader and pressing btnDone reads the file again, so the header line
            // turns into row 0: 3 rows with "Name" at [0, 0].
            ProgramDialogs.Run<Form_DocumentProperties>(session, () => Broker(session).Execute(typeof(CmdDocumentProperties)), dialog => session.Ui(() =>
            {
                ProgramDialogs.Find<CheckBox>(dialog, "cbHasHeader").Checked = false;
                ProgramDialogs.Find<Button>(dialog, "btnDone").PerformClick();
            }));

            Assert.Equal("2 x 3", Size(session));
            Assert.Equal("Name", session.Ui(() => Document(session)[0, 0]?.ToString()));
            Assert.False(session.Ui(() => session.MainForm.Document.HasHeader));
        }

        [Fact]
        public void SaveViewAsWritesTheQuickFindRowsOnly()
        {
            var path = WriteFile("people.csv", People + "Cara,Rome\r\n");
            using var session = EditorSession.Start(path);
            var form = session.MainForm;
            // With no quick find page shown, Save View As is disabled.
            Assert.False(Enabled(session, "miFileViewSaveAs"));

            // QuickFindPage_Show returns the page's host. Its ReportView filters by tbFind's text:
            // "o" matches Bob/London and Cara/Rome but not Anna/Paris, which leaves 2 rows.
            var host = session.Ui(() => form.QuickFindPage_Show());
            session.Ui(() => ProgramDialogs.Field<TextBox>(host.ReportView, "tbFind").Text = "o");
            // The filtered row count is polled rather than read at once after the text is set.
            ProgramDialogs.WaitFor(session, () => host.ReportView.DataView.Rows.Count == 2);
            Assert.True(Enabled(session, "miFileViewSaveAs"));

            // What the command runs with the name from its save dialog.
            var saved = Path.Combine(Path.GetDirectoryName(path), "view.csv");
            // Document_SaveView gets the name its save dialog would give, so no file dialog opens;
            // it writes the current host's filtered view.
            Assert.True(session.Ui(() => form.Document_SaveView(saved, form.GetCurrentHost().ReportView.DataView)));

            // The header and the two filtered rows; a leading byte order mark, if written, is
            // trimmed before the lines are compared.
            Assert.Equal("Name,City|Bob,London|Cara,Rome", string.Join("|", File.ReadAllLines(saved)).Trim('\uFEFF'));
        }

        [Fact]
        public void ImportAddsTheFileRowsToTheDocumentThroughTheMappings()
        {
            var path = WriteFile("people.csv", People);
            var more = WriteFile("more.txt", "Town;Who\r\nOslo;Dan\r\n");
            using var session = EditorSession.Start(path);

            ProgramDialogs.Run<FormImportTextWizard>(session, () => Broker(session).Execute(typeof(CmdImportFile), more), wizard => session.Ui(() =>
            {
                // The tokens are read, changed and assigned back, so the page receives the ';'
                // separator through its setter.
                var tokens = wizard.SeparatorsPage.Tokens;
                tokens.FieldSeparate = ';';
                wizard.SeparatorsPage.Tokens = tokens;
                // Name takes the second column of the file, City the first.
                wizard.Mappings[0].Destination = new Mapping.Column("Who", 1);
                wizard.Mappings[1].Destination = new Mapping.Column("Town", 0);
                // OK imports the file's data line as row 2, with Dan under Name and Oslo under
                // City.
                wizard.DialogResult = DialogResult.OK;
            }));

            Assert.Equal("2 x 3", Size(session));
            Assert.Equal("Dan", session.Ui(() => Document(session)[2, 0]?.ToString()));
            Assert.Equal("Oslo", session.Ui(() => Document(session)[2, 1]?.ToString()));
        }

        [Fact]
        public void MappingsPageTakesAPickInEachRowOneAfterAnother()
        {
            // Three columns on each side, so each document column can be mapped to a different
            // file column.
            var path = WriteFile("people.csv", "Name,City,Age\r\nAnna,Paris,30\r\n");
            var more = WriteFile("more.txt", "Who,Town,Years\r\nDan,Oslo,50\r\n");
            using var session = EditorSession.Start(path);

            ProgramDialogs.Run<FormImportTextWizard>(session, () => Broker(session).Execute(typeof(CmdImportFile), more), wizard => session.Ui(() =>
            {
                var grid = ToMappingsPage(wizard);
                // Row 0 picks item 3, row 1 item 2 and row 2 item 1. The assertion below expects
                // 50, Oslo and Dan, so item k maps to the file's column k − 1 and the columns come
                // out reversed.
                for (var row = 0; row < 3; row++)
                {
                    // As a click on the row's combo and a pick from its list do.
                    grid.CurrentCell = grid[1, row];
                    // BeginEdit makes the grid create the row's ComboBox editing control.
                    grid.BeginEdit(false);
                    var combo = (ComboBox)grid.EditingControl;
                    combo.SelectedIndex = 3 - row;
                    // Setting SelectedIndex in code raises SelectedIndexChanged but not
                    // SelectionChangeCommitted, which Windows Forms raises only for a user's pick,
                    // so the protected raiser is invoked by reflection.
                    typeof(ComboBox).GetMethod("OnSelectionChangeCommitted", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(combo, new object[] { EventArgs.Empty });
                }
                ProgramDialogs.Find<Button>(wizard, "Finish").PerformClick();
            }));

            // Row 1 is the imported line; row 0 is Anna's row from the file.
            Assert.Equal("50,Oslo,Dan", session.Ui(() => string.Join(",", Enumerable.Range(0, 3).Select(c => Document(session)[1, c]))));
        }

        [Fact]
        public void MappingsPageOpensWithTheColumnsOfTheDocumentsNamesMapped()
        {
            var path = WriteFile("people.csv", People);
            var more = WriteFile("more.txt", "City,Name\r\nOslo,Dan\r\n");
            using var session = EditorSession.Start(path);

            // This overload of Run returns the answer's result, here whether Finish was enabled
            // before the wizard was closed.
            var ready = ProgramDialogs.Run<FormImportTextWizard, bool>(session, () => Broker(session).Execute(typeof(CmdImportFile), more), wizard => session.Ui(() =>
            {
                // No mapping is set by hand, so Finish is enabled only if matching names mapped
                // every column.
                ToMappingsPage(wizard);
                var finish = ProgramDialogs.Find<Button>(wizard, "Finish").Enabled;
                wizard.DialogResult = DialogResult.OK;
                return finish;
            }));

            Assert.True(ready);
            // The file's City,Name order comes back as Name,City in the document.
            Assert.Equal("Dan,Oslo", session.Ui(() => Document(session)[2, 0] + "," + Document(session)[2, 1]));
        }

        [Fact]
        public void OnlyPasteSpecialOffersWhereTheRowsGo()
        {
            var path = WriteFile("people.csv", People);
            using var session = EditorSession.Start(path);
            session.Ui(() => Clipboard.SetText(People));
            ProgramDialogs.WaitFor(session, ClipboardData.HaveClipboardData);

            // The helper opens the wizard, reads whether cbPlacement shows on the mappings page,
            // and cancels so that nothing is imported.
            bool Offered(Type command, params object[] args) => ProgramDialogs.Run<FormImportTextWizard, bool>(session, () => Broker(session).Execute(command, args), wizard => session.Ui(() =>
            {
                ToMappingsPage(wizard);
                var offered = ProgramDialogs.Find<ComboBox>(wizard, "cbPlacement").Visible;
                wizard.DialogResult = DialogResult.Cancel;
                return offered;
            }));

            // Importing a file hides the placement choice; paste special, over the clipboard text
            // that WaitFor saw, shows it.
            Assert.False(Offered(typeof(CmdImportFile), path));
            Assert.True(Offered(typeof(CmdPasteSpecial)));
        }

        [Fact]
        public void QuotesGivenOnTheCommandLineKeepTheFilesSeparator()
        {
            var path = WriteFile("quoted.csv", "'a,b',c\r\n'd,e',f\r\n");
            // With ' given by both switches, 'a,b' stays one field. The first line is the header,
            // so there is 1 row of 2 columns.
            using var session = EditorSession.Start(path, "/FO:'", "/FC:'");

            Assert.Equal("2 x 1", Size(session));
            Assert.Equal("d,e", session.Ui(() => Document(session)[0, 0]?.ToString()));
        }

        [Fact]
        public void ExportWizardWritesEachTextTarget()
        {
            var path = WriteFile("people.csv", People);
            using var session = EditorSession.Start(path);
            var folder = Path.GetDirectoryName(path);

            // The helper chooses the whole document and the target, steps Next until it is
            // disabled, and then runs the export pump itself on the program's thread with an empty
            // monitor. The file is therefore written before it is read, with each line's trailing
            // spaces trimmed.
            string Export(string target, string file, int nameWidth = 0) => ProgramDialogs.Run<FormExportWizard, string>(session, () => Broker(session).Execute(typeof(CmdExport)), wizard =>
            {
                session.Ui(() =>
                {
                    ProgramDialogs.Find<RadioButton>(wizard, "rbWholeDocument").Checked = true;
                    ProgramDialogs.Find<RadioButton>(wizard, target).Checked = true;
                    wizard.FileName = Path.Combine(folder, file);
                });
                // Through the wizard's pages to its last, as Next does (the fixed width page measures the columns meanwhile).
                while (session.Ui(() => ProgramDialogs.Find<Button>(wizard, "Next >").Enabled))
                {
                    session.Ui(() => ProgramDialogs.Find<Button>(wizard, "Next >").PerformClick());
                    // WaitIdle after each click waits for that background work to end before
                    // Enabled is read again.
                    session.WaitIdle();
                }
                session.Ui(() =>
                {
                    // With the spacer ticked, a space is written after each padded column.
                    if (target == "rbFixedWidth") ProgramDialogs.Find<CheckBox>(wizard, "cbIncludeSpacer").Checked = true;
                    if (nameWidth > 0) ProgramDialogs.Find<NumericUpDown>(wizard, "nudColWidth0").Value = nameWidth;
                    // Cancel closes the wizard after the pump has run, so that Run's job can end.
                    wizard.CreateExportPump().ExecuteTask(WelmeLio.Core.Architecture.Threading.Background.Monitor.Empty);
                    wizard.DialogResult = DialogResult.Cancel;
                });
                return string.Join("\n", File.ReadAllLines(Path.Combine(folder, file)).Select(line => line.TrimEnd()));
            });

            Assert.Equal("Name,City\nAnna,Paris\nBob,London", Export("rbSeparated", "out.csv"));
            // The scanned Name width is 4, since "Name" and "Anna" are the longest, so "Bob" is
            // padded to "Bob " and the spacer adds a second space before "London".
            Assert.Equal("Name City\nAnna Paris\nBob  London", Export("rbFixedWidth", "out.txt"));
            // A width typed as the scanned one, the spacer's character included, is kept as typed.
            Assert.Equal("NameCity\nAnnaParis\nBob London", Export("rbFixedWidth", "out.txt", 4));
            // HTML and XML are checked with Contains, so only one row's markup is pinned.
            Assert.Contains("<tr><td>Bob</td><td>London</td></tr>", Export("rbHtml", "out.html"));
            Assert.Contains("<Row><Name>Bob</Name><City>London</City></Row>", Export("rbXml", "out.xml"));
        }

        [Fact]
        public void ExportToTheClipboardPutsTheSeparatedText()
        {
            var path = WriteFile("people.csv", People);
            using var session = EditorSession.Start(path);
            // The clipboard is cleared first, so the assertion can pass only on the export's text.
            session.Ui(() => Clipboard.Clear());

            ProgramDialogs.Run<FormExportWizard>(session, () => Broker(session).Execute(typeof(CmdExport)), wizard => session.Ui(() =>
            {
                ProgramDialogs.Find<RadioButton>(wizard, "rbWholeDocument").Checked = true;
                ProgramDialogs.Find<RadioButton>(wizard, "rbSeparated").Checked = true;
                // With the clipboard as target, one Next leads to the page where Finish runs the
                // export.
                ProgramDialogs.Find<RadioButton>(wizard, "rbClipboard").Checked = true;
                ProgramDialogs.Find<Button>(wizard, "Next >").PerformClick();
                ProgramDialogs.Find<Button>(wizard, "Finish").PerformClick();
            }));

            // The CSV clipboard format is read; carriage returns are removed and the text is
            // trimmed, so line endings and a trailing newline don't matter.
            Assert.Equal("Name,City\nAnna,Paris\nBob,London", session.Ui(() => Clipboard.GetText(TextDataFormat.CommaSeparatedValue)).Replace("\r", string.Empty).Trim());
        }

        [Fact]
        public void ExcelButtonSendsTheViewWithItsHeadersToExcel()
        {
            var path = WriteFile("people.csv", People);
            var output = EditorSession.NewFolder();
            // The variable is set before the session starts; after the command, the test expects
            // exactly one file to appear in that folder.
            Environment.SetEnvironmentVariable("EXCEL_STANDIN_OUTPUT", output);
            using var session = EditorSession.Start(path);
            // UpdateControls refreshes the toolbar button's state before its Enabled is read.
            session.Ui(() => session.MainForm.CommandBroker.UpdateControls(false));
            Assert.True(session.Ui(() => ProgramDialogs.Field<ToolStripItem>(session.MainForm, "tbbExportExcel").Enabled));

            Assert.True(session.Execute(typeof(CmdExportExcel)));

            ProgramDialogs.WaitFor(session, () => Directory.GetFiles(output).Length == 1);
            // The view goes out tab-separated, headers first, with a newline after each row.
            Assert.Equal("Name\tCity\nAnna\tParis\nBob\tLondon\n", File.ReadAllText(Directory.GetFiles(output)[0]));
        }

        internal static string WriteFile(string name, string text)
        {
            // Each file gets a new temporary folder of its own, so tests never share files and an
            // export's output sits beside its source.
            var path = Path.Combine(EditorSession.NewFolder(), name);
            File.WriteAllText(path, text);
            return path;
        }

        /// <summary>Next to the import wizard's mappings page; its mappings grid.</summary>
        private static DataGridView ToMappingsPage(Form wizard)
        {
            var next = ProgramDialogs.Find<Button>(wizard, "Next >");
            next.PerformClick();
            next.PerformClick();
            return ProgramDialogs.Find<DataGridView>(wizard, "dgMappings");
        }

        private static WelmeLio.Core.Forms.CommandStructure.CommandBroker Broker(EditorSession session) => session.MainForm.CommandBroker;

        /// <summary>
        /// The document page's view; its cells are indexed [row, column].
        /// </summary>
        private static WelmeLio.Core.DynamicTable.ReportSource.Views.View Document(EditorSession session) => session.MainForm.GetDocumentView().DataView;

        /// <summary>The document's columns by rows, "c x r".</summary>
        private static string Size(EditorSession session) =>
            session.Ui(() => Document(session).Columns.Count + " x " + Document(session).Rows.Count);

        private static bool Enabled(EditorSession session, string menuItem) => session.Ui(() =>
        {
            // UpdateControls(false) runs first, so the menu item's Enabled shows the present state
            // and not a stale one.
            session.MainForm.CommandBroker.UpdateControls(false);
            return ProgramDialogs.Field<ToolStripMenuItem>(session.MainForm, menuItem).Enabled;
        });

        /// <summary>Clicks a link of the start page, as the user does.</summary>
        private static void ClickStartPageLink(EditorSession session, string name)
        {
            // The start page is the first tab of tcViews; Single throws unless there is exactly
            // one such control.
            var page = session.MainForm.Controls.Find("tcViews", true).OfType<TabControl>().Single().TabPages[0].Controls.OfType<Control_StartPage>().Single();
            var link = ProgramDialogs.Field<LinkLabel>(page, name);
            // OnLinkClicked is protected, so it is invoked by reflection with the label's first
            // link, raising LinkClicked as a real click does.
            typeof(LinkLabel).GetMethod("OnLinkClicked", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(link, new object[] { new LinkLabelLinkClickedEventArgs(link.Links[0]) });
        }
    }

    /// <summary>Runs a job that shows a modal dialog and answers the dialog, as the user would.</summary>
    internal static class ProgramDialogs
    {
        /// <summary>
        /// Starts the job on the program's thread, waits for its dialog, answers it (from the test's
        /// thread, reaching the dialog through session.Ui) and waits for the job to end.
        /// </summary>
        public static void Run<TDialog>(EditorSession session, Action job, Action<TDialog> answer) where TDialog : Form =>
            Run<TDialog, int>(session, job, dialog => { answer(dialog); return 0; });

        public static TResult Run<TDialog, TResult>(EditorSession session, Action job, Func<TDialog, TResult> answer) where TDialog : Form
        {
            using var done = new ManualResetEventSlim();
            Exception failure = null;
            // The job is posted with BeginInvoke, so session.Ui returns at once; a direct Ui call
            // would block the test thread until the modal dialog closed.
            session.Ui(() => session.MainForm.BeginInvoke(new Action(() =>
            {
                // The job's exception is kept and done is set in finally, so the polling loop and
                // the wait below end even if the job fails.
                try { job(); }
                catch (Exception ex) { failure = ex; }
                finally { done.Set(); }
            })));

            TDialog dialog = null;
            // Up to 600 polls of 50 ms, about 30 seconds; the loop stops early if the job ends
            // without showing a dialog.
            for (var i = 0; i < 600 && dialog == null && !done.IsSet; i++)
            {
                Thread.Sleep(50);
                // Any visible form of the type counts, modal or not.
                dialog = session.Ui(() => Application.OpenForms.OfType<TDialog>().FirstOrDefault(f => f.Visible));
            }
            // The assertion's message carries the job's exception, if the job failed before a
            // dialog showed.
            Assert.True(dialog != null, typeof(TDialog).Name + " was not shown" + (failure != null ? ": " + failure : string.Empty));
            // The answer runs on the test thread, so it reaches the dialog's controls through
            // session.Ui itself.
            var result = answer(dialog);
            Assert.True(done.Wait(30000), "The job did not end");
            if (failure != null) throw new InvalidOperationException("The job failed", failure);
            // WaitIdle lets work that the command started in the background end before the test
            // asserts.
            session.WaitIdle();
            return result;
        }

        /// <summary>Waits until the condition, read on the program's thread, holds.</summary>
        public static void WaitFor(EditorSession session, Func<bool> condition)
        {
            // Up to 200 checks of 50 ms, about 10 seconds.
            for (var i = 0; i < 200; i++)
            {
                if (session.Ui(condition)) return;
                Thread.Sleep(50);
            }
            // Assert.True(false, ...) fails the test with this message.
            Assert.True(false, "The condition was not met in time");
        }

        /// <summary>The control of the form with that name, or else with that text.</summary>
        public static T Find<T>(Control form, string nameOrText) where T : Control =>
            form.Controls.Find(nameOrText, true).OfType<T>().FirstOrDefault() ?? All(form).OfType<T>().First(c => c.Text == nameOrText);

        /// <summary>A private field of the object (a designer's control).</summary>
        public static T Field<T>(object owner, string name)
        {
            // GetField does not return private fields declared on base types, so each base type in
            // the chain is searched in turn.
            for (var type = owner.GetType(); type != null; type = type.BaseType)
            {
                var field = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (field != null) return (T)field.GetValue(owner);
            }
            throw new MissingFieldException(owner.GetType().Name, name);
        }

        /// <summary>
        /// Depth-first: each child comes before its own descendants, then the next child follows.
        /// </summary>
        private static System.Collections.Generic.IEnumerable<Control> All(Control control) =>
            control.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));
    }
}
