/*
 * Runs the editor's main user tasks end to end against files written into fresh folders. The tasks
 * are starting with or without files, parsing command-line options, handing files to a running
 * instance, dropping a file, typing, undo and redo, saving, closing with the save question,
 * exiting with stored settings, the row limit and the options dialog. Private controls and
 * handlers are reached by name through the Field and Invoke helpers, which search the object's
 * class and then its base classes. Cells flattens a document into one string so that each
 * assertion compares whole contents. Type imitates typing into a cell. CloseAnswering runs the
 * close command on a task while this thread polls for the confirmation box and clicks the chosen
 * button.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using WelmeLio.ApplicationCore.Common.Local;
using WelmeLio.ApplicationCore.Forms;
using WelmeLio.Core.DynamicTable.CellOperation;
using WelmeLio.Core.DynamicTable.Grid.EditorGrid;
using WelmeLio.Core.DynamicTable.GUI.Constant;
using WelmeLio.Core.Forms.CommandStructure.Commands;
using WelmeLio.Core.Text.TextFile;
using WelmeLio.Editor.WinGUI;
using WelmeLio.Editor.WinGUI.Code.Document;
using WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdsView;
using WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdsView.RowEdit;
using WelmeLio.Editor.WinGUI.ControlsView;
using WelmeLio.Editor.WinGUI.Wizards.ImportWizard;
using Xunit;

namespace Editor.Tests.Program
{
    /// <summary>The editor's core jobs as a user runs them: start, open, edit, undo, save, close, exit.</summary>
    public class CoreTests
    {
        /// <summary>A header, a quoted separator, escaped quotes, a line break in a cell and an empty field.</summary>
        private const string Comma = "Name,Quote,Notes,Amount\r\n\"Smith, John\",\"He said \"\"hi\"\"\",\"line one\r\nline two\",12\r\nAnna,plain,,7\r\n";

        /// <summary>
        /// Three lines and no header line, with the third row's middle field empty. Under /HEAD:no
        /// all three lines become data rows under generated column names.
        /// </summary>
        private const string Tabs = "alpha\tbeta\tgamma\r\n1\t2\t3\r\nx\t\tz\r\n";

        /// <summary>
        /// Used with every tab file: no header row, tab as the field separator, and UTF-16 little
        /// endian, which matches how WriteTabs encodes the file.
        /// </summary>
        private static readonly string[] TabOptions = { "/HEAD:no", "/FS:Tab", "/ENC:UTF-16LE" };

        [Fact]
        public void StartingWithNoFileShowsTheStartPage_WithOnlyCommandsThatNeedNoDocumentEnabled()
        {
            using var session = EditorSession.Start();
            session.Ui(() =>
            {
                var form = session.MainForm;
                // Found by field name through reflection. Single() also asserts that only one tab
                // page exists, and its first control must be the start page.
                var tabs = Field<TabControl>(form, "tcViews");
                Assert.IsType<Control_StartPage>(tabs.TabPages.Cast<TabPage>().Single().Controls[0]);
                Assert.True(Field<ToolStripMenuItem>(form, "miFileOpen").Enabled);
                Assert.True(Field<ToolStripMenuItem>(form, "miFileExit").Enabled);
                // Save, Close, Undo and the save button need a document, so they are off. Open and
                // Exit are on.
                Assert.False(Field<ToolStripMenuItem>(form, "miFileSave").Enabled);
                Assert.False(Field<ToolStripMenuItem>(form, "miFileClose").Enabled);
                Assert.False(Field<ToolStripMenuItem>(form, "miEditUndo").Enabled);
                Assert.False(Field<ToolStripButton>(form, "tbbSaveFile").Enabled);
                // With no document, the record count shows a dash instead of a number.
                Assert.Equal("-", Field<ToolStripStatusLabel>(form, "sbpRecCount").Text);
            });
        }

        [Fact]
        public void OpeningACommaFileShowsItsCells_AndTheStatusBarItsSizeAndCurrentCell()
        {
            using var session = EditorSession.Start(Write("people.csv", Comma));
            // The quotes around the quoted name are removed and doubled quotes become one quote.
            // The line break inside the Notes cell is kept, and the empty Notes field of the last
            // row stays empty between its commas.
            Assert.Equal("Name,Quote,Notes,Amount|Smith, John,He said \"hi\",line one\r\nline two,12|Anna,plain,,7", Cells(session));
            session.Ui(() =>
            {
                var form = session.MainForm;
                Assert.Equal("4", Field<ToolStripStatusLabel>(form, "sbpColCount").Text);
                // Two data records; the header line is not counted as a record.
                Assert.Equal("2", Field<ToolStripStatusLabel>(form, "sbpRecCount").Text);
                Assert.Equal("1", Field<ToolStripStatusLabel>(form, "sbpCurColumn").Text);
                Assert.Equal("1", Field<ToolStripStatusLabel>(form, "sbpCurRow").Text);
            });
        }

        [Fact]
        public void StartingWithFilesAndOptionsOpensEachFileInItsOwnWindowWithThoseOptions()
        {
            var first = WriteTabs("first.tsv");
            var second = WriteTabs("second.tsv");
            // Both paths come first and the options follow them; the same options are checked on
            // each opened file.
            using var session = EditorSession.Start(new[] { first, second }.Concat(TabOptions).ToArray());
            session.Ui(() =>
            {
                // One Form_Main per file, and the order of Context.Forms matches the order of the
                // paths.
                var windows = session.Context.Forms.Cast<Form_Main>().ToArray();
                Assert.Equal(new[] { first, second }, windows.Select(f => f.DocumentPath));
                foreach (var form in windows)
                {
                    Assert.Equal(TextFileEncoding.EncodingSupported.UTF16LE, form.Document.TextEncoding);
                    Assert.False(form.Document.HasHeader);
                    // The separator is read back through Format.ToTokens().
                    Assert.Equal('\t', form.Document.Format.ToTokens().FieldSeparate);
                }
            });
            // Cells reads only the first window. With no header, generated names Column 1 to
            // Column 3 appear and the alpha line becomes a data row.
            Assert.Equal("Column 1,Column 2,Column 3|alpha,beta,gamma|1,2,3|x,,z", Cells(session));
        }

        [Fact]
        public void EachCommandLineOptionReachesTheOpenParameters()
        {
            // Sets the field open and close characters, the separator given as the word Tab, the
            // header flag and the encoding.
            var parsed = new CmdLineParsed(new[] { "a.csv", "/FO:'", "/FC:]", "/FS:Tab", "/HEAD:no", "/ENC:UTF-16LE" });
            var open = new OpenParameters("a.csv", parsed);
            Assert.Equal('\'', open.Tokens.FieldOpen);
            Assert.Equal(']', open.Tokens.FieldClose);
            Assert.Equal('\t', open.Tokens.FieldSeparate);
            Assert.False(open.HasHeader);
            Assert.Equal(TextFileEncoding.EncodingSupported.UTF16LE, open.Encoding);

            // A lower-case option name with an upper-case YES value still turns the header on.
            Assert.True(new OpenParameters("a.csv", new CmdLineParsed(new[] { "a.csv", "/head:YES" })).HasHeader);
            // With no options, each parameter stays null. Null here means "not given", which
            // differs from false.
            var none = new OpenParameters("a.csv", new CmdLineParsed(new[] { "a.csv" }));
            Assert.Null(none.Tokens);
            Assert.Null(none.HasHeader);
            Assert.Null(none.Encoding);
        }

        [Fact]
        public void ASecondStartHandsItsFilesToTheRunningProgram_ReusingAnEmptyWindow()
        {
            var first = WriteTabs("first.tsv");
            var second = WriteTabs("second.tsv");
            using var session = EditorSession.Start();
            // Passes the arguments of a second start to the running program, which returns 1 in
            // both calls here.
            Assert.Equal(1, session.Ui(() => session.Context.ApplicationStartInstance(new[] { first }.Concat(TabOptions).ToArray())));
            // After WaitIdle, the first file occupies the empty start window, so the window count
            // stays at 1.
            session.WaitIdle();
            Assert.Equal(1, session.Ui(() => session.Context.Forms.Count));
            Assert.Equal(first, session.Ui(() => session.MainForm.DocumentPath));
            // The only window now holds a document, so the second file gets a new window at index
            // 1.
            Assert.Equal(1, session.Ui(() => session.Context.ApplicationStartInstance(new[] { second })));
            session.WaitIdle();
            Assert.Equal(second, session.Ui(() => ((Form_Main)session.Context.Forms[1]).DocumentPath));
        }

        [Fact]
        public void DroppingAFileOnTheStartPageOpensIt()
        {
            var path = Write("people.csv", Comma);
            using var session = EditorSession.Start();
            session.Ui(() =>
            {
                var form = session.MainForm;
                // The start page inside the first tab page is passed as the sender to both
                // handlers.
                var page = Field<TabControl>(form, "tcViews").TabPages[0].Controls[0];
                var data = new DataObject(DataFormats.FileDrop, new[] { path });
                // Key state 0, point (10, 10), allowed effects All and current effect None.
                // DragEnter is expected to change the effect from None to Copy for a file drop.
                var drag = new DragEventArgs(data, 0, 10, 10, DragDropEffects.All, DragDropEffects.None);
                // Both handlers are private form methods, invoked by name with the same event
                // arguments.
                Invoke(form, "cnrlTarget_DragEnter", page, drag);
                Assert.Equal(DragDropEffects.Copy, drag.Effect);
                Invoke(form, "cnrlTarget_DragDrop", page, drag);
            });
            // The opened path and cells are read only after WaitIdle.
            session.WaitIdle();
            Assert.Equal(path, session.Ui(() => session.MainForm.DocumentPath));
            Assert.StartsWith("Name,Quote,Notes,Amount|Smith, John", Cells(session));
        }

        [Fact]
        public void TypingInACellMarksTheDocumentChanged_UndoAndRedoRestoreEachState()
        {
            using var session = EditorSession.Start(Write("people.csv", Comma));
            var before = Cells(session);
            // Row 1, column 0 holds the second person's name, and it is replaced by a shorter one.
            Type(session, 1, 0, "Ann");
            var after = Cells(session);
            // Only that cell differs. The "|Anna," pattern matches just the start of that row.
            Assert.Equal(before.Replace("|Anna,", "|Ann,"), after);
            // Once the document changes, the title carries a * after the file name. The title is
            // polled for up to ten seconds.
            WaitFor(() => session.Ui(() => session.MainForm.Text.Contains("people.csv*")));

            Assert.True(session.Execute(typeof(CmdUndo)));
            Assert.Equal(before, Cells(session));
            // Undoing back to the opened state clears the dirty flag, and the title then shows the
            // name followed by a space with no *.
            Assert.False(session.Ui(() => session.MainForm.DocumentIsDirty()));
            WaitFor(() => session.Ui(() => session.MainForm.Text.StartsWith("people.csv ")));

            // Redo reapplies the edit, so the document is dirty again.
            Assert.True(session.Execute(typeof(CmdRedo)));
            Assert.Equal(after, Cells(session));
            Assert.True(session.Ui(() => session.MainForm.DocumentIsDirty()));
        }

        [Fact]
        public void SaveWritesTheEditedCellWithTheFilesSeparatorsQuotingAndLineBreaks()
        {
            var path = Write("people.csv", Comma);
            using var session = EditorSession.Start(path);
            // The new value contains the comma separator, so it must be quoted when written.
            Type(session, 1, 0, "Ann, Marie");
            Assert.True(session.Execute(typeof(CmdDocumentSave)));
            // Only that row's first field changes, to a quoted value. Every other quoted field,
            // doubled quote, embedded line break and CRLF ending is written back exactly as it was
            // read.
            Assert.Equal(Comma.Replace("\nAnna,", "\n\"Ann, Marie\","), File.ReadAllText(path));
            Assert.False(session.Ui(() => session.MainForm.DocumentIsDirty()));
        }

        [Fact]
        public void WithNoEncodingStoredAFileWithoutAByteOrderMarkIsSavedWithoutOne()
        {
            // LF line endings and ASCII text; File.WriteAllText writes UTF-8 without a byte order
            // mark.
            var path = Write("plain.csv", "a,b\n1,2\n");
            using var session = EditorSession.Start(path);
            Type(session, 0, 0, "3");
            Assert.True(session.Execute(typeof(CmdDocumentSave)));
            // Decoding as ASCII turns BOM bytes into non-letter characters, so StartsWith("a,b")
            // would fail if a mark had been written.
            var text = Encoding.ASCII.GetString(File.ReadAllBytes(path));
            Assert.StartsWith("a,b", text);
            // Cell (0, 0) was 1 and is now 3, so the first data row reads 3,2.
            Assert.Contains("3,2", text);
        }

        [Fact]
        public void SaveAsWritesANewFileInTheSameFormatAndEncoding_AndTheWindowFollowsIt()
        {
            var path = WriteTabs("data.tsv");
            // The copy sits beside the original in the same folder.
            var copy = Path.Combine(Path.GetDirectoryName(path), "copy.tsv");
            using var session = EditorSession.Start(new[] { path }.Concat(TabOptions).ToArray());
            // With /HEAD:no, row 0 is alpha,beta,gamma, so row 1, column 1 is the 2 in 1,2,3.
            Type(session, 1, 1, "two");
            // What Save As runs with the name its dialog returns.
            Assert.True(session.Ui(() => session.MainForm.Document_Save(copy)));
            var bytes = File.ReadAllBytes(copy);
            // The copy starts with FF FE, the UTF-16 little-endian byte order mark, so the
            // encoding option carried over.
            Assert.Equal(new byte[] { 0xFF, 0xFE }, bytes.Take(2));
            // The rest decodes to the tab text with only that one cell changed.
            Assert.Equal(Tabs.Replace("1\t2\t3", "1\ttwo\t3"), Encoding.Unicode.GetString(bytes, 2, bytes.Length - 2));
            // The original file is unchanged. Its BOM decodes as U+FEFF and is trimmed before the
            // comparison.
            Assert.Equal(Tabs, Encoding.Unicode.GetString(File.ReadAllBytes(path)).TrimStart('\uFEFF'));
            // The window and the first recent-files entry now both point at the copy.
            Assert.Equal(copy, session.Ui(() => session.MainForm.DocumentPath));
            Assert.Equal(copy, session.Ui(() => session.Context.RecentFiles[0]));
        }

        [Fact]
        public void ClosingAChangedDocumentAsks_CancelKeepsIt_YesSavesAndClosesIt()
        {
            var path = Write("people.csv", Comma);
            using var session = EditorSession.Start(path);
            var form = session.MainForm;
            Type(session, 1, 0, "Ann");

            // Execute itself reports true. The actual checks are that, after Cancel, the document
            // stays open and dirty and the file on disk is untouched.
            Assert.True(CloseAnswering(session, form, "Cancel"));
            Assert.True(session.Ui(() => form.HaveDocument() && form.DocumentIsDirty()));
            Assert.Equal(Comma, File.ReadAllText(path));

            // Yes saves first and then closes, so the document is gone and the file holds the
            // edited name.
            Assert.True(CloseAnswering(session, form, "Yes"));
            Assert.False(session.Ui(() => form.HaveDocument()));
            Assert.Equal(Comma.Replace("\nAnna,", "\nAnn,"), File.ReadAllText(path));
        }

        [Fact]
        public void YesOnClosingAChangedLiteDocumentOverTheRowLimitSavesNothing_AndKeepsItOpen()
        {
            var text = new StringBuilder("Id,Name\r\n");
            // 1500 data rows, above the 1000-row limit on saving that the lite test below shows.
            for (var i = 1; i <= 1500; i++) text.Append(i).Append(",n").Append(i).Append("\r\n");
            var path = Write("rows.csv", text.ToString());
            using var session = EditorSession.Start(path);
            var form = session.MainForm;
            Type(session, 0, 1, "edited");

            // Yes asks for a save, but no save happens over the limit. The file keeps its text and
            // the document stays open and dirty.
            Assert.True(CloseAnswering(session, form, "Yes"));
            Assert.Equal(text.ToString(), File.ReadAllText(path));
            Assert.True(session.Ui(() => form.HaveDocument() && form.DocumentIsDirty()));
            // The typed value is still in row 0, column 1.
            Assert.Equal("edited", session.Ui(() => form.GetDocumentView().DataView.GetFormatedValue(0, 1)));
        }

        [Fact]
        public void ClosingANewImportedDocumentAsks()
        {
            var path = Write("import.csv", Comma);
            using var session = EditorSession.Start();
            var form = session.MainForm;
            // Runs the new-from-import command and answers its wizard on the UI thread by setting
            // the file name and an OK result.
            ProgramDialogs.Run<FormImportTextWizard>(session, () => form.CommandBroker.Execute(typeof(WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdsMain.CmdDocumentNewImport)), wizard => session.Ui(() =>
            {
                wizard.FileName = path;
                wizard.DialogResult = DialogResult.OK;
            }));

            // Nothing was typed, yet closing still shows the save question, which CloseAnswering
            // asserts. Cancel keeps the document.
            Assert.True(CloseAnswering(session, form, "Cancel"));
            Assert.True(session.Ui(() => form.HaveDocument()));
        }

        [Fact]
        public void ClosingAChangedDocumentWithNoDiscardsTheChange_AndClosesItsWindowWhenAnotherIsOpen()
        {
            var other = Write("other.csv", Comma);
            var path = Write("people.csv", Comma);
            // Two files open in two windows. The second, at index 1, is the one that is edited and
            // closed.
            using var session = EditorSession.Start(other, path);
            var form = session.Ui(() => (Form_Main)session.Context.Forms[1]);
            // form is passed so that Type edits this window instead of the first one.
            Type(session, 1, 0, "Ann", form);
            // The keyboard focus stays in the grid of the page that the close removes.
            session.Ui(() => Field<EditorGridView>(form.GetDocumentView(), "_editorGrid").Focus());

            // No discards the edit. Because another window is open, this window closes and is
            // disposed, and the file keeps its original text.
            Assert.True(CloseAnswering(session, form, "No"));
            Assert.Equal(1, session.Ui(() => session.Context.Forms.Count));
            Assert.True(session.Ui(() => form.IsDisposed));
            Assert.Equal(Comma, File.ReadAllText(path));
        }

        [Fact]
        public void ExitWritesTheWindowPositionAndRecentFiles_WhichTheNextStartReadsBack()
        {
            var path = Write("people.csv", Comma);
            // The settings folder is carried out of the first session so the second session can
            // start from it.
            string settings;
            using (var session = EditorSession.Start(path))
            {
                session.Ui(() => session.MainForm.Location = new Point(130, 90));
                var form = session.MainForm;
                // After the exit command, this thread waits up to 30 seconds for the session to
                // finish before reading ConfigHome.
                session.Ui(() => form.CommandBroker.Execute(typeof(WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdsMain.CmdExit)));
                Assert.True(SpinWait.SpinUntil(() => session.Finished, 30000));
                settings = session.ConfigHome;
            }

            // The restarted window is at the stored point. The opened file heads the recent list,
            // and a Recent menu item carries its path in Tag.
            using var next = EditorSession.Restart(settings);
            next.Ui(() =>
            {
                var form = next.MainForm;
                Assert.Equal(new Point(130, 90), form.Location);
                Assert.Equal(path, next.Context.RecentFiles[0]);
                var recent = Field<ToolStripMenuItem>(form, "miFileRecent").DropDownItems.Cast<ToolStripItem>();
                Assert.Contains(recent, item => (string)item.Tag == path);
            });
        }

        [Fact]
        public void LiteEditionDisablesSaveAndSaveAsOnceTheDocumentHasMoreThan1000Rows()
        {
            var text = new StringBuilder("Id,Name\r\n");
            // Exactly 1000 rows is at the limit but not over it, so Save is still on.
            for (var i = 1; i <= 1000; i++) text.Append(i).Append(",n").Append(i).Append("\r\n");
            using var session = EditorSession.Start(Write("rows.csv", text.ToString()));
            var form = session.MainForm;
            Assert.False(session.Ui(() => form.Lite_IsOverRowLimit()));
            Assert.True(session.Ui(() => Field<ToolStripMenuItem>(form, "miFileSave").Enabled));

            // Appending one row gives 1001, just over the limit, which turns off Save, Save As and
            // the save button.
            Assert.True(session.Execute(typeof(CmdRowAdd), CellPlacement.RB_Append));
            session.Ui(() =>
            {
                Assert.Equal(1001, form.Document.Document.Rows.Count);
                Assert.True(form.Lite_IsOverRowLimit());
                Assert.False(Field<ToolStripMenuItem>(form, "miFileSave").Enabled);
                Assert.False(Field<ToolStripMenuItem>(form, "miFileSaveAs").Enabled);
                Assert.False(Field<ToolStripButton>(form, "tbbSaveFile").Enabled);
            });
            // The banner is looked up through FormManger and polled until it is visible.
            WaitFor(() => session.Ui(() => FormManger.FormFindBanner(form)?.Visible == true));
            session.Ui(() =>
            {
                var banner = FormManger.FormFindBanner(form);
                Assert.Contains("1000 rows", banner.Text);
                // The banner sits above the view tabs, not over their headers.
                var tabs = Field<TabControl>(form, "tcViews");
                var header = tabs.GetTabRect(0);
                // GetTabRect is relative to the tab control, so tabs.Top is added. The vertical
                // middle of the first tab header must lie below the banner's bottom edge.
                Assert.True(tabs.Top + header.Top + header.Height / 2 > banner.Bottom, $"{banner.Bounds} covers the tab {header} of {tabs.Bounds}");
            });
        }

        [Fact]
        public void ToolsOptionsOpens_ItsPreviewKeepingTextThatIsNoNumberInTheNumberColumn()
        {
            using var session = EditorSession.Start();
            // The callback receives the shown options dialog and closes it; the command run then
            // reports true.
            var ran = session.ExecuteWithDialog<Form_Options>(typeof(WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdsMain.CmdOptions), options =>
            {
                var preview = Field<Control_View>(options, "control_ViewReport").DataView;
                Assert.Equal("Number", preview.Columns[2].Name);
                // Column 2 holds numbers except in row 3, whose value is kept as text instead of
                // being formatted as a number.
                Assert.Equal(new[] { "10", "20", "30", "????", "-30" }, Enumerable.Range(0, 5).Select(r => preview.GetFormatedValue(r, 2)));
                options.Close();
            });
            Assert.True(ran);
        }

        #region Helpers

        /// <summary>
        /// File.WriteAllText without an encoding writes UTF-8 with no byte order mark.
        /// </summary>
        private static string Write(string name, string text)
        {
            var path = Path.Combine(EditorSession.NewFolder(), name);
            File.WriteAllText(path, text);
            return path;
        }

        /// <summary>The tab file, in UTF-16 little endian with its byte order mark.</summary>
        private static string WriteTabs(string name)
        {
            var path = Path.Combine(EditorSession.NewFolder(), name);
            // UnicodeEncoding(false, true) means little endian, with the byte order mark emitted.
            File.WriteAllText(path, Tabs, new UnicodeEncoding(false, true));
            return path;
        }

        /// <summary>The column names and the rows of the first window's document, a "|" before each row.</summary>
        private static string Cells(EditorSession session) => session.Ui(() =>
        {
            // GetFormatedValue gives each cell's shown text. Cells are joined by commas and rows
            // by "|", without escaping, so only whole strings are compared.
            var view = session.MainForm.GetDocumentView().DataView;
            var text = new StringBuilder(string.Join(",", view.Columns.Select(c => c.Name)));
            for (var r = 0; r < view.Rows.Count; r++)
                text.Append('|').Append(string.Join(",", Enumerable.Range(0, view.Columns.Count).Select(c => view.GetFormatedValue(r, c))));
            return text.ToString();
        });

        /// <summary>Types the text into the cell of the grid and presses Enter, as a user does.</summary>
        private static void Type(EditorSession session, int row, int column, string text, Form_Main form = null)
        {
            session.Ui(() =>
            {
                // A null form means the first window.
                var view = (form ?? session.MainForm).GetDocumentView();
                // The CellRect arguments are first row, last row, first column and last column, so
                // this selects the one cell.
                view.SelectCells(new CellRect(row, row, column, column));
                var grid = Field<EditorGridView>(view, "_editorGrid");
                // Sending the first character as a key press opens the grid's in-place editor, as
                // typing does. The whole text is then set at once.
                Invoke(grid, "OnKeyPress", new KeyPressEventArgs(text[0]));
                var editor = Field<TextBox>(grid, "_editor");
                editor.Text = text;
                // Enter in the editor commits the value to the cell.
                Invoke(editor, "OnKeyDown", new KeyEventArgs(Keys.Enter));
            });
            // Waits for idle so callers read the committed state.
            session.WaitIdle();
        }

        /// <summary>Runs File > Close on the window and answers its save question with the button given.</summary>
        private static bool CloseAnswering(EditorSession session, Form_Main form, string answer)
        {
            // Started on a task so that this thread stays free to poll for the save question while
            // the close command waits on it.
            var close = Task.Run(() => session.Ui(() => form.CommandBroker.Execute(typeof(CmdDocumentClose))));
            var answered = false;
            // Polls every 50 ms, up to 200 times (about ten seconds). It stops once a button is
            // clicked or the close ends.
            for (var i = 0; i < 200 && !answered && !close.IsCompleted; i++)
            {
                Thread.Sleep(50);
                answered = session.Ui(() =>
                {
                    // The box is found by its title among visible open forms.
                    var box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.Text == "Action Confirmation");
                    // The & is stripped because it marks the access key in WinForms button
                    // captions, for example &Yes.
                    var button = box?.Controls.OfType<Button>().FirstOrDefault(b => b.Text.Replace("&", "") == answer);
                    button?.PerformClick();
                    return button != null;
                });
            }
            // Fails when the close ended or the time ran out without the question showing.
            Assert.True(answered, "The save question did not show");
            Assert.True(close.Wait(30000), "The close did not end");
            session.WaitIdle();
            return close.Result;
        }

        /// <summary>
        /// Polls the condition for up to ten seconds.
        /// </summary>
        private static void WaitFor(Func<bool> condition) => Assert.True(SpinWait.SpinUntil(condition, 10000));

        private static T Field<T>(object owner, string name)
        {
            // GetField with NonPublic does not return private fields declared on a base class, so
            // each class up the chain is searched in turn. MissingFieldException is thrown when
            // none of them has the field.
            for (var type = owner.GetType(); type != null; type = type.BaseType)
            {
                var field = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (field != null) return (T)field.GetValue(owner);
            }
            throw new MissingFieldException(owner.GetType().Name, name);
        }

        private static void Invoke(object owner, string method, params object[] args)
        {
            for (var type = owner.GetType(); type != null; type = type.BaseType)
            {
                // Parameter types come from the runtime types of args, so each argument must be
                // non-null. The first class with a match has the method invoked, and its result is
                // dropped.
                var found = type.GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public, null, args.Select(a => a.GetType()).ToArray(), null);
                if (found != null)
                {
                    found.Invoke(owner, args);
                    return;
                }
            }
            throw new MissingMethodException(owner.GetType().Name, method);
        }

        #endregion
    }
}
