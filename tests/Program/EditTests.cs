/*
 * Tests the Edit menu's commands, mostly over a small file of names and cities. The commands are
 * copy, paste in several placements, cut, paste special through the import wizard, delete, HTML
 * and column-name copy, the selection commands, and find and replace in the toolbox panel.
 * EditorGrid is the shared driver. It opens a file in a session, sets selections on the document
 * view and flattens the cells into one string. It runs copy and paste through the form's
 * InitializeCopyPaste delegate, as their bindings do. Answer runs a command that opens a modal
 * dialog while a background task waits for the dialog, fills it in and presses OK. AssertUndoRedo
 * checks that one undo restores the earlier cells and one redo gives back the current ones.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using WelmeLio.Core.DynamicTable.CellOperation;
using WelmeLio.Core.DynamicTable.GUI.Constant;
using WelmeLio.Core.Forms.CommandStructure;
using WelmeLio.Core.Forms.CommandStructure.Commands;
using WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdPanel.CmdsToolBoxPanel;
using WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdsView;
using WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdsViewEdit;
using WelmeLio.Editor.WinGUI.ControlsPanel;
using WelmeLio.Editor.WinGUI.ControlsView;
using WelmeLio.Editor.WinGUI.Wizards.ImportWizard;
using Xunit;

namespace Editor.Tests.Program
{
    /// <summary>The jobs of the Edit menu (with their toolbar buttons, keys and context-menu items).</summary>
    public class EditTests
    {
        /// <summary>
        /// A header and three rows. In the view, rows 0 to 2 hold the three people and columns 0
        /// and 1 are Name and City.
        /// </summary>
        private const string People = "Name,City\r\nAnna,Paris\r\nBob,London\r\nCarl,Rome\r\n";

        [Fact]
        public void CopyPutsTheSelectedCellsOnTheClipboardAsTabbedTextUnderTheirNames()
        {
            using var session = EditorGrid.Open(People);
            // Rows 0 to 1, columns 0 to 1.
            EditorGrid.Select(session, new CellRect(0, 1, 0, 1));

            Assert.True(EditorGrid.RunCopyPaste(session, typeof(CmdCopy)));
            // The first line holds the column names, cells are separated by tabs and rows by CRLF.
            // TrimEnd drops any trailing line break.
            Assert.Equal("Name\tCity\r\nAnna\tParis\r\nBob\tLondon", session.Ui(() => Clipboard.GetText()).TrimEnd());
            // Copy changes nothing, so no undo step exists.
            Assert.False(session.Ui(() => session.MainForm.CommandBroker.UndoStack.CanUndo()));
        }

        [Fact]
        public void PasteWritesTheCopiedBlockOverTheCellsFromTheSelection_UndoAndRedo()
        {
            using var session = EditorGrid.Open(People);
            // The 2x2 block goes to row 2, column 0. It overwrites Rome's row and, being two rows
            // tall, adds a fourth row.
            EditorGrid.Select(session, new CellRect(0, 1, 0, 1));
            EditorGrid.RunCopyPaste(session, typeof(CmdCopy));
            EditorGrid.Select(session, new CellRect(2, 2, 0, 0));
            var before = EditorGrid.Cells(session);

            Assert.True(EditorGrid.RunCopyPaste(session, typeof(CmdPaste)));
            Assert.Equal("Name,City|Anna,Paris|Bob,London|Anna,Paris|Bob,London", EditorGrid.Cells(session));
            EditorGrid.AssertUndoRedo(session, before);
        }

        [Fact]
        public void PasteOfOneCellFillsEverySelectedCell()
        {
            using var session = EditorGrid.Open(People);
            // One cell: Paris.
            EditorGrid.Select(session, new CellRect(0, 0, 1, 1));
            EditorGrid.RunCopyPaste(session, typeof(CmdCopy));
            // City of rows 1 and 2. The single copied value fills both cells.
            EditorGrid.Select(session, new CellRect(1, 2, 1, 1));

            Assert.True(EditorGrid.RunCopyPaste(session, typeof(CmdPaste)));
            Assert.Equal("Name,City|Anna,Paris|Bob,Paris|Carl,Paris", EditorGrid.Cells(session));
        }

        [Fact]
        public void PasteOfWholeRowsReplacesTheSelectedRows()
        {
            using var session = EditorGrid.Open(People);
            // SelectRows takes the first row and a count, so this selects only row 2.
            EditorGrid.SelectRows(session, 2, 1);
            EditorGrid.RunCopyPaste(session, typeof(CmdCopy));
            EditorGrid.SelectRows(session, 0, 1);

            Assert.True(EditorGrid.RunCopyPaste(session, typeof(CmdPaste)));
            // The one copied row replaces only the first selected row, row 0. Row 1 keeps London.
            Assert.Equal("Name,City|Carl,Rome|Bob,London|Carl,Rome", EditorGrid.Cells(session));
        }

        [Fact]
        public void PasteInsertMovesTheCellsThereDown()
        {
            using var session = EditorGrid.Open(People);
            // Row 0, both columns.
            EditorGrid.Select(session, new CellRect(0, 0, 0, 1));
            EditorGrid.RunCopyPaste(session, typeof(CmdCopy));
            EditorGrid.Select(session, new CellRect(1, 1, 0, 0));

            // RB_Before at row 1 inserts the copied row there and pushes the two later rows down
            // by one.
            Assert.True(EditorGrid.RunCopyPaste(session, typeof(CmdPaste), CellPlacement.RB_Before));
            Assert.Equal("Name,City|Anna,Paris|Anna,Paris|Bob,London|Carl,Rome", EditorGrid.Cells(session));
        }

        [Fact]
        public void PasteAppendAddsTheCellsBelowTheLastRow()
        {
            using var session = EditorGrid.Open(People);
            // City of rows 0 and 1.
            EditorGrid.Select(session, new CellRect(0, 1, 1, 1));
            EditorGrid.RunCopyPaste(session, typeof(CmdCopy));
            EditorGrid.Select(session, new CellRect(0, 0, 1, 1));

            // RB_Append adds the block as new rows after the last row. The Name cells of those
            // rows stay empty.
            Assert.True(EditorGrid.RunCopyPaste(session, typeof(CmdPaste), CellPlacement.RB_Append));
            Assert.Equal("Name,City|Anna,Paris|Bob,London|Carl,Rome|,Paris|,London", EditorGrid.Cells(session));
        }

        [Fact]
        public void PasteTransparentLeavesTheCellsUnderEmptyCopiedCells()
        {
            // The first person's City is empty.
            using var session = EditorGrid.Open("Name,City\r\nAnna,\r\nBob,London\r\n");
            EditorGrid.Select(session, new CellRect(0, 0, 0, 1));
            EditorGrid.RunCopyPaste(session, typeof(CmdCopy));
            EditorGrid.Select(session, new CellRect(1, 1, 0, 0));

            // With RB_TransparentAppend, the name is written onto row 1, but London survives under
            // the empty copied City cell.
            Assert.True(EditorGrid.RunCopyPaste(session, typeof(CmdPaste), CellPlacement.RB_TransparentAppend));
            Assert.Equal("Name,City|Anna,|Anna,London", EditorGrid.Cells(session));
        }

        [Fact]
        public void CutEmptiesTheCellsAndPasteElsewherePutsThemThere_UndoAndRedo()
        {
            using var session = EditorGrid.Open(People);
            // Row 0, both columns.
            EditorGrid.Select(session, new CellRect(0, 0, 0, 1));
            var before = EditorGrid.Cells(session);

            // Cut blanks the cells but keeps the row.
            Assert.True(session.Execute(typeof(CmdCut)));
            Assert.Equal("Name,City|,|Bob,London|Carl,Rome", EditorGrid.Cells(session));
            EditorGrid.AssertUndoRedo(session, before);

            // The cut block is still on the clipboard after the undo and redo, and pasting it onto
            // row 2 puts Paris's row there.
            EditorGrid.Select(session, new CellRect(2, 2, 0, 0));
            EditorGrid.RunCopyPaste(session, typeof(CmdPaste));
            Assert.Equal("Name,City|,|Bob,London|Anna,Paris", EditorGrid.Cells(session));
        }

        [Fact]
        public void CutOfAColumnTakesItOutAndPasteOfItAppendsItAgain()
        {
            using var session = EditorGrid.Open(People);
            // The whole Name column.
            EditorGrid.SelectColumns(session, 0, 1);

            // Cutting a whole column removes the column instead of blanking it.
            Assert.True(session.Execute(typeof(CmdCut)));
            Assert.Equal("City|Paris|London|Rome", EditorGrid.Cells(session));
            // Append puts the pasted column after City.
            Assert.True(EditorGrid.RunCopyPaste(session, typeof(CmdPaste), CellPlacement.RB_Append));
            Assert.Equal("City,Name|Paris,Anna|London,Bob|Rome,Carl", EditorGrid.Cells(session));
        }

        [Fact]
        public void PasteSpecialAppendsTheClipboardRowsThroughTheImportWizard_UndoAndRedo()
        {
            using var session = EditorGrid.Open(People);
            // The clipboard text has the columns in the reverse order of the document's.
            session.Ui(() => Clipboard.SetText("City,Name\r\nOslo,Zoe\r\n"));
            // Waits until ClipboardData.HaveClipboardData reports data before running the paste.
            ProgramDialogs.WaitFor(session, WelmeLio.Editor.WinGUI.ClipboardData.HaveClipboardData);
            var before = EditorGrid.Cells(session);

            Assert.True(EditorGrid.Answer<FormImportTextWizard>(session, wizard =>
            {
                // Two presses of Next, and then the mappings page is found among the wizard's
                // controls.
                var next = EditorGrid.Field<Button>(wizard, "_next");
                next.PerformClick();
                next.PerformClick();
                var mappings = EditorGrid.Find<Page3Mappings>(wizard);
                // Append puts the imported rows after the last row.
                mappings.Placement = CellPlacement.Append;
                // Its Auto Detect link maps the columns by name.
                typeof(Page3Mappings).GetMethod("llblAutoDetect_LinkClicked", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(mappings, new object[] { null, null });
            }, typeof(CmdPasteSpecial)));
            // Auto Detect matched City to City and Name to Name, so the new row's values land in
            // the right columns despite the swapped order.
            Assert.Equal("Name,City|Anna,Paris|Bob,London|Carl,Rome|Zoe,Oslo", EditorGrid.Cells(session));
            EditorGrid.AssertUndoRedo(session, before);
        }

        [Fact]
        public void DeleteSelectedRemovesSelectedRowsAndBlanksSelectedCells_UndoAndRedo()
        {
            using var session = EditorGrid.Open(People);
            // Rows 0 and 1 as whole rows.
            EditorGrid.SelectRows(session, 0, 2);
            var before = EditorGrid.Cells(session);

            // Selected whole rows are removed, leaving only row 2's values.
            Assert.True(session.Execute(typeof(CmdDelete)));
            Assert.Equal("Name,City|Carl,Rome", EditorGrid.Cells(session));
            EditorGrid.AssertUndoRedo(session, before);

            // A plain cell selection: City of the only remaining row.
            EditorGrid.Select(session, new CellRect(0, 0, 1, 1));
            Assert.True(session.Execute(typeof(CmdDelete)));
            // Deleting a cell selection blanks the cell and keeps the row.
            Assert.Equal("Name,City|Carl,", EditorGrid.Cells(session));
        }

        [Fact]
        public void CopyHtmlPutsATableOfTheSelectedCellsOnTheClipboard()
        {
            using var session = EditorGrid.Open(People);
            // Rows 1 and 2, both columns.
            EditorGrid.Select(session, new CellRect(1, 2, 0, 1));

            Assert.True(session.Execute(typeof(CmdCopyHTML)));
            // Accepts the HTML whether it is stored as the Html data format or as HTML text.
            var html = session.Ui(() => Clipboard.GetData(DataFormats.Html) as string ?? Clipboard.GetText(TextDataFormat.Html));
            Assert.Contains("<table", html, StringComparison.OrdinalIgnoreCase);
            Assert.Contains("London", html);
            Assert.Contains("Rome", html);
            // Paris is in row 0, outside the selection. London and Rome come from the selected
            // rows.
            Assert.DoesNotContain("Paris", html);
        }

        [Fact]
        public void CopyColumnNamesPutsTheNamesOfTheSelectedColumnsOnTheClipboard()
        {
            using var session = EditorGrid.Open("A,B,C\r\n1,2,3\r\n");
            // Row 0, columns 1 to 2.
            EditorGrid.Select(session, new CellRect(0, 0, 1, 2));

            Assert.True(session.Execute(typeof(CmdCopyColumnNames), true));
            // The names of the two selected columns, separated by a tab.
            Assert.Equal("B\tC", session.Ui(() => Clipboard.GetText()));
        }

        [Fact]
        public void SelectAllSelectsEveryCellAndSelectNoneNothing()
        {
            using var session = EditorGrid.Open(People);
            var view = EditorGrid.View(session);

            // CmdSelectAll with true selects everything, and with false clears the selection.
            Assert.True(session.Execute(typeof(CmdSelectAll), true));
            Assert.True(session.Ui(() => view.Selection.IsAll()));
            // 3 rows times 2 columns gives 6 cells; the header is not counted.
            Assert.Equal(6, session.Ui(() => view.Selection.CellCount));
            Assert.True(session.Execute(typeof(CmdSelectAll), false));
            Assert.True(session.Ui(() => view.Selection.IsEmpty()));
        }

        [Fact]
        public void ToggleCellSelectionTurnsWholeColumnsIntoTheirCellsAndBack()
        {
            using var session = EditorGrid.Open(People);
            var view = EditorGrid.View(session);
            // Column 1, City, as a whole column.
            EditorGrid.SelectColumns(session, 1, 1);

            Assert.True(session.Execute(typeof(CmdSelectToggleCells)));
            Assert.False(session.Ui(() => view.Selection.IsColumns()));
            Assert.True(session.Ui(() => view.Selection.IsCellColumns()));
            // As cells, the bounds become rows 0 to 2 of column 1, the full height of the three
            // rows.
            Assert.Equal(new CellRect(0, 2, 1, 1), session.Ui(() => view.Selection.Bounds));
            // A second toggle turns it back into a whole-column selection.
            session.Execute(typeof(CmdSelectToggleCells));
            Assert.True(session.Ui(() => view.Selection.IsColumns()));
        }

        [Fact]
        public void FindOpensTheToolboxAndFindNextGoesFromMatchToMatch_WrappingAtTheEndWhenAsked()
        {
            // Paris is in rows 0 and 2 of column 1.
            using var session = EditorGrid.Open("Name,City\r\nAnna,Paris\r\nBob,London\r\nCarl,Paris\r\n");
            EditorGrid.Select(session, new CellRect(0, 0, 0, 0));

            Assert.True(session.Execute(typeof(CmdFindApp)));
            var toolbox = EditorGrid.Toolbox(session);
            Assert.Equal(Control_PanelToolbox.Mode.Find, session.Ui(() => toolbox.ActionMode));
            // Lower-case "paris" still matches Paris in this state.
            session.Ui(() => EditorGrid.Field<TextBox>(toolbox, "tbFind").Text = "paris");
            session.Ui(() => EditorGrid.Field<CheckBox>(toolbox, "cbWrap").Checked = false);

            Assert.True(session.Execute(typeof(CmdMoveNext)));
            // Cell takes the column first and then the row, so this is column 1, row 0.
            Assert.Equal(new Cell(1, 0), EditorGrid.Current(session));
            session.Execute(typeof(CmdMoveNext));
            Assert.Equal(new Cell(1, 2), EditorGrid.Current(session));
            // With wrapping off, the third search stays on row 2 and the toolbox reports no match.
            session.Execute(typeof(CmdMoveNext));
            Assert.Equal(new Cell(1, 2), EditorGrid.Current(session));
            Assert.Equal("No match found", session.Ui(() => EditorGrid.Field<Label>(toolbox, "lblMessage").Text));

            // F3 and Shift+F3, as bound to the window's keys.
            session.Ui(() => EditorGrid.Field<CheckBox>(toolbox, "cbWrap").Checked = true);
            // With wrapping on, F3 after the last match goes round to row 0. Shift+F3 from row 0
            // then wraps back to row 2.
            EditorGrid.Press(session, Keys.F3);
            Assert.Equal(new Cell(1, 0), EditorGrid.Current(session));
            EditorGrid.Press(session, Keys.Shift | Keys.F3);
            Assert.Equal(new Cell(1, 2), EditorGrid.Current(session));

            // Ctrl+F while the toolbox is open hides it.
            EditorGrid.Press(session, Keys.Control | Keys.F);
            Assert.False(session.Ui(() => EditorGrid.View(session).Host.ToolBoxVisible));
        }

        [Fact]
        public void FindNextStaysInTheCellsSelectedWhenTheToolboxOpened()
        {
            using var session = EditorGrid.Open("Name,City\r\nAnna,Paris\r\nBob,Paris\r\nCarl,Paris\r\n");
            // Rows 1 and 2 of City.
            EditorGrid.Select(session, new CellRect(1, 2, 1, 1));
            session.Execute(typeof(CmdFindApp));
            var toolbox = EditorGrid.Toolbox(session);
            session.Ui(() => EditorGrid.Field<TextBox>(toolbox, "tbFind").Text = "Paris");
            // Opening find with a multi-cell selection turns ApplyToSelection on.
            Assert.True(session.Ui(() => toolbox.ApplyToSelection));

            // The first search finds row 2 and the second comes back to row 1, so the Paris in row
            // 0, outside the selection, is never reached.
            session.Execute(typeof(CmdMoveNext));
            Assert.Equal(new Cell(1, 2), EditorGrid.Current(session));
            session.Execute(typeof(CmdMoveNext));
            Assert.Equal(new Cell(1, 1), EditorGrid.Current(session));
        }

        [Fact]
        public void ReplaceAllChangesEveryMatch_OnlyInTheSelectionWhenApplyToSelection_UndoAndRedo()
        {
            using var session = EditorGrid.Open("Name,City\r\nAnna,Paris\r\nBob,Paris\r\nCarl,Paris\r\n");
            // Rows 1 and 2, both columns.
            EditorGrid.Select(session, new CellRect(1, 2, 0, 1));

            Assert.True(session.Execute(typeof(CmdReplaceApp)));
            var toolbox = EditorGrid.Toolbox(session);
            Assert.Equal(Control_PanelToolbox.Mode.Replace, session.Ui(() => toolbox.ActionMode));
            Assert.True(session.Ui(() => toolbox.ApplyToSelection));
            session.Ui(() => EditorGrid.Field<TextBox>(toolbox, "tbFind").Text = "Paris");
            session.Ui(() => EditorGrid.Field<TextBox>(toolbox, "tbReplace").Text = "Lyon");

            var before = EditorGrid.Cells(session);
            // Applying the replace changes only the two selected Paris cells.
            Assert.True(session.Execute(typeof(CmdComitEditToolBox)));
            Assert.Equal("Name,City|Anna,Paris|Bob,Lyon|Carl,Lyon", EditorGrid.Cells(session));
            EditorGrid.AssertUndoRedo(session, before);

            // Choosing the whole document also reaches the Paris in row 0.
            session.Ui(() => EditorGrid.Field<RadioButton>(toolbox, "rbWholeDocument").Checked = true);
            Assert.True(session.Execute(typeof(CmdComitEditToolBox)));
            Assert.Equal("Name,City|Anna,Lyon|Bob,Lyon|Carl,Lyon", EditorGrid.Cells(session));
        }

        [Fact]
        public void ABadRegularExpressionIsReportedInAMessageAndFindsAndReplacesNothing()
        {
            using var session = EditorGrid.Open(People);
            session.Execute(typeof(CmdReplaceApp));
            var toolbox = EditorGrid.Toolbox(session);
            // An opening parenthesis with no closing one fails to parse as a regular expression
            // once cbRegex is on.
            session.Ui(() => EditorGrid.Field<TextBox>(toolbox, "tbFind").Text = "(ab");
            session.Ui(() => EditorGrid.Field<TextBox>(toolbox, "tbReplace").Text = "x");
            session.Ui(() => EditorGrid.Field<CheckBox>(toolbox, "cbRegex").Checked = true);
            var before = EditorGrid.Cells(session);

            // Next, previous and apply each show a box titled Regular Expression Error and return
            // false.
            foreach (var command in new[] { typeof(CmdMoveNext), typeof(CmdMovePrev), typeof(CmdComitEditToolBox) })
            {
                string title = null;
                // ExecuteWithDialog<Form> accepts any shown form. Its title is kept and the box is
                // closed.
                Assert.False(session.ExecuteWithDialog<Form>(command, box => { title = box.Text; box.Close(); }));
                Assert.Equal("Regular Expression Error", title);
            }
            // No cell changed and no undo step was recorded.
            Assert.Equal(before, EditorGrid.Cells(session));
            Assert.False(session.Ui(() => session.MainForm.CommandBroker.UndoStack.CanUndo()));
        }

        [Fact]
        public void AnEmptyFindTextFindsAndReplacesNothing_NextPreviousAndReplaceAllStayDisabled()
        {
            // Nice in both cells, so the find text "i" has matches.
            using var session = EditorGrid.Open("Name,City\r\nNice,Nice\r\n");
            session.Execute(typeof(CmdReplaceApp));
            var toolbox = EditorGrid.Toolbox(session);
            session.Ui(() => EditorGrid.Field<TextBox>(toolbox, "tbReplace").Text = "x");
            // Refreshes the bound controls, then reads Enabled of next, previous and apply, in
            // that order.
            Func<bool[]> enabled = () => session.Ui(() =>
            {
                session.MainForm.CommandBroker.UpdateControls(false);
                return new[] { "btnNext", "btnPrev", "btnApply" }.Select(b => EditorGrid.Field<Button>(toolbox, b).Enabled).ToArray();
            });

            // With an empty find text, all three are off, and running apply reports false and
            // changes nothing.
            Assert.Equal(new[] { false, false, false }, enabled());
            Assert.False(session.Execute(typeof(CmdComitEditToolBox)));
            Assert.Equal("Name,City|Nice,Nice", EditorGrid.Cells(session));
            session.Ui(() => EditorGrid.Field<TextBox>(toolbox, "tbFind").Text = "i");
            // Any find text turns all three on.
            Assert.Equal(new[] { true, true, true }, enabled());
        }
    }

    /// <summary>The editor over a small file: selecting, running commands as their bindings do, reading the cells back.</summary>
    internal static class EditorGrid
    {
        public static EditorSession Open(string csv)
        {
            // Each open writes data.csv into a folder from NewFolder and starts a session on it.
            var path = Path.Combine(EditorSession.NewFolder(), "data.csv");
            File.WriteAllText(path, csv);
            return EditorSession.Start(path);
        }

        public static Control_ViewDocument View(EditorSession session) => session.Ui(() => session.MainForm.GetDocumentView());

        /// <summary>The column names and the rows of the document, a "|" before each row, cells joined by commas.</summary>
        public static string Cells(EditorSession session) => session.Ui(() =>
        {
            // An empty cell shows as nothing between its commas, as in "Carl,".
            var view = session.MainForm.GetDocumentView().DataView;
            var text = new StringBuilder(string.Join(",", view.Columns.Select(c => c.Name)));
            for (var r = 0; r < view.Rows.Count; r++)
                text.Append('|').Append(string.Join(",", Enumerable.Range(0, view.Columns.Count).Select(c => view.GetFormatedValue(r, c))));
            return text.ToString();
        });

        /// <summary>
        /// Converts the view's current cell. Tests compare it with Cell(column, row).
        /// </summary>
        public static Cell Current(EditorSession session) => session.Ui(() => Cell.FromICell(session.MainForm.GetDocumentView().CurrentCell));

        public static void Select(EditorSession session, CellRect cells) => session.Ui(() => session.MainForm.GetDocumentView().SelectCells(cells));

        public static void SelectRows(EditorSession session, int first, int count) => session.Ui(() => session.MainForm.GetDocumentView().SelectRows(first, count));

        public static void SelectColumns(EditorSession session, int first, int count) => session.Ui(() => session.MainForm.GetDocumentView().SelectColumns(first, count));

        /// <summary>Undo gives the cells before, redo the cells now.</summary>
        public static void AssertUndoRedo(EditorSession session, string before)
        {
            // Captured before undoing, so redo is checked against the edited state. A single undo
            // must restore everything the edit changed, which means the edit was one undo step.
            var after = Cells(session);
            Assert.True(session.Execute(typeof(CmdUndo)));
            Assert.Equal(before, Cells(session));
            Assert.True(session.Execute(typeof(CmdRedo)));
            Assert.Equal(after, Cells(session));
        }

        /// <summary>Runs a copy or paste as its bindings do, through the window's InitializeCopyPaste.</summary>
        public static bool RunCopyPaste(EditorSession session, Type command, params object[] args)
        {
            // Paste is enabled once the window's clipboard monitor has seen what is on the clipboard.
            if (command == typeof(CmdPaste)) ProgramDialogs.WaitFor(session, WelmeLio.Editor.WinGUI.ClipboardData.HaveClipboardData);
            // Binds the form's InitializeCopyPaste as an InitializeCommandDelegate and hands it to
            // Execute with the args, so the command is set up as the form's own copy and paste
            // bindings set it up.
            var result = session.Ui(() =>
            {
                var form = session.MainForm;
                var initialize = (InitializeCommandDelegate)Delegate.CreateDelegate(typeof(InitializeCommandDelegate), form, "InitializeCopyPaste");
                return form.CommandBroker.Execute(command, initialize, args);
            });
            // Waits for idle so callers read the cells after the command has settled.
            session.WaitIdle();
            return result;
        }

        /// <summary>
        /// Runs a command that asks through a modal dialog of type T: once the dialog shows, setUp
        /// fills it in (on the program's thread) and its OK button is pressed.
        /// </summary>
        public static bool Answer<T>(EditorSession session, Action<T> setUp, Type command, params object[] args) where T : Form
        {
            // The watcher runs on its own task so that it can answer the dialog while
            // session.Execute is still running. It polls every 50 ms up to 600 times, about thirty
            // seconds, and then throws TimeoutException.
            var answered = Task.Run(() =>
            {
                for (var i = 0; i < 600; i++)
                {
                    var done = session.Ui(() =>
                    {
                        // Returns false until a visible dialog of type T exists, so the loop keeps
                        // polling.
                        var dialog = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                        if (dialog == null) return false;
                        try
                        {
                            setUp(dialog);
                        }
                        catch
                        {
                            // Setting DialogResult on a modal form closes it. The command can then
                            // end, and answered.Wait rethrows the setUp failure inside an
                            // AggregateException.
                            dialog.DialogResult = DialogResult.Cancel;
                            throw;
                        }
                        ((Button)dialog.AcceptButton).PerformClick();
                        if (dialog.DialogResult != DialogResult.OK)
                        {
                            dialog.DialogResult = DialogResult.Cancel;
                            throw new InvalidOperationException("The OK button of " + typeof(T).Name + " did not close it");
                        }
                        return true;
                    });
                    if (done) return;
                    Thread.Sleep(50);
                }
                throw new TimeoutException("No " + typeof(T).Name + " showed");
            });
            // Runs the command on this thread while the task answers its dialog. Wait then
            // surfaces any timeout or failure from the task.
            var result = session.Execute(command, args);
            answered.Wait();
            return result;
        }

        /// <summary>A key pressed in the window, as its key bindings see it.</summary>
        public static void Press(EditorSession session, Keys keys)
        {
            // Invokes the form's protected OnKeyDown through reflection with the keys, then waits
            // for idle so the key's command has finished.
            session.Ui(() => typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(session.MainForm, new object[] { new KeyEventArgs(keys) }));
            session.WaitIdle();
        }

        /// <summary>The first control of the type inside the parent.</summary>
        public static T Find<T>(Control parent) where T : Control =>
            parent.Controls.OfType<T>().FirstOrDefault() ?? parent.Controls.Cast<Control>().Select(Find<T>).FirstOrDefault(c => c != null);

        /// <summary>
        /// The toolbox belongs to the view's host, whose ToolBoxVisible tells whether it is shown.
        /// </summary>
        public static Control_PanelToolbox Toolbox(EditorSession session) => session.Ui(() => View(session).Host.ToolBox);

        /// <summary>A control of a form or panel, by its field name.</summary>
        public static T Field<T>(object owner, string name)
        {
            // DeclaredOnly looks at one class at a time, from the runtime type up through its
            // bases, and the first class that declares the name wins.
            for (var type = owner.GetType(); ; type = type.BaseType)
            {
                var field = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly);
                if (field != null) return (T)field.GetValue(owner);
            }
        }
    }
}
