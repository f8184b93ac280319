/*
 * Drives the main window through its named menu items and key presses instead of running commands
 * directly, then checks the grid and the Undo and Redo menu items. Menu items are found by a
 * depth-first search of the main menu strip. Keys reach the form through its protected OnKeyDown,
 * called by reflection. Each read of a menu item's Enabled follows a call to
 * CommandBroker.UpdateControls(false). Each test writes its own CSV file into a folder from
 * EditorSession.NewFolder and reads the form only inside session.Ui.
 */
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdsView;
using Xunit;

namespace Editor.Tests.Program
{
    /// <summary>The program's menus and keys, bound in Form_Main.InitializeCommands, reaching its commands.</summary>
    public class CommandBindingTests
    {
        /// <summary>
        /// Returns null when no item of that name exists at any depth of the main menu.
        /// </summary>
        private static ToolStripMenuItem MenuItem(Form form, string name) => Find(form.MainMenuStrip.Items, name);

        /// <summary>
        /// Walks items in order. Each item either matches itself or is searched through its
        /// drop-down items, and the lazy Select stops at the first non-null result. Separators and
        /// other non-menu items are skipped by OfType.
        /// </summary>
        private static ToolStripMenuItem Find(ToolStripItemCollection items, string name) =>
            items.OfType<ToolStripMenuItem>().Select(item => item.Name == name ? item : Find(item.DropDownItems, name)).FirstOrDefault(item => item != null);

        /// <summary>
        /// OnKeyDown is protected on Control, so it is found by reflection. Invoking the virtual
        /// method on the form dispatches to any override in the form's class, so the key goes
        /// through the window's own handling.
        /// </summary>
        private static void Press(Form form, Keys keys) =>
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(form, new object[] { new KeyEventArgs(keys) });

        [Fact]
        public void MenuAndKeyRunTheirCommandsOnTheDocument_StateFollows_UndoAndRedoRestore()
        {
            var path = Path.Combine(EditorSession.NewFolder(), "a.csv");
            // A header and two data rows, so the view starts with 2 rows and the 2 columns A and
            // B.
            File.WriteAllText(path, "A,B\r\n1,2\r\n3,4\r\n");
            using var session = EditorSession.Start(path);
            var form = session.MainForm;
            var view = session.Ui(() => form.GetDocumentView().DataView);

            // Refreshes the enabled state of bound controls. A freshly opened document has nothing
            // to undo.
            session.Ui(() => form.CommandBroker.UpdateControls(false));
            Assert.False(session.Ui(() => MenuItem(form, "miEditUndo").Enabled));

            // Row > Append Row: CmdRowAdd with RB_Append.
            session.Ui(() => MenuItem(form, "miRowAppendRow").PerformClick());
            // The two data rows plus the appended one.
            Assert.Equal(3, session.Ui(() => view.Rows.Count));

            // Ctrl+Plus: CmdColumnAdd after the selection.
            session.Ui(() => Press(form, Keys.Control | Keys.Add));
            // The array only supplies a length of 3: the two original columns plus the one
            // Ctrl+Plus added.
            Assert.Equal(new[] { "A", "B", string.Empty }.Length, session.Ui(() => view.Columns.Count));

            // Two undoable steps now exist and none has been undone, so Undo is on and Redo is off
            // after the refresh.
            session.Ui(() => form.CommandBroker.UpdateControls(false));
            Assert.True(session.Ui(() => MenuItem(form, "miEditUndo").Enabled));
            Assert.False(session.Ui(() => MenuItem(form, "miEditRedo").Enabled));

            // Undo goes last-in-first-out. The first click takes away the added column and the
            // second takes away the appended row.
            session.Ui(() => MenuItem(form, "miEditUndo").PerformClick());
            Assert.Equal(2, session.Ui(() => view.Columns.Count));
            session.Ui(() => MenuItem(form, "miEditUndo").PerformClick());
            Assert.Equal(2, session.Ui(() => view.Rows.Count));
            session.Ui(() => form.CommandBroker.UpdateControls(false));
            Assert.True(session.Ui(() => MenuItem(form, "miEditRedo").Enabled));

            // Two redos replay both steps, giving back 3 rows and 3 columns.
            session.Ui(() => MenuItem(form, "miEditRedo").PerformClick());
            session.Ui(() => MenuItem(form, "miEditRedo").PerformClick());
            Assert.Equal(3, session.Ui(() => view.Rows.Count));
            Assert.Equal(3, session.Ui(() => view.Columns.Count));
        }

        [Fact]
        public void APasteWithNothingOnTheClipboardChangesNothingAndLeavesNoUndoStep()
        {
            var path = Path.Combine(EditorSession.NewFolder(), "a.csv");
            File.WriteAllText(path, "A,B\r\n1,2\r\n");
            using var session = EditorSession.Start(path);
            var form = session.MainForm;
            // With the clipboard emptied, the paste has nothing to insert.
            session.Ui(() => Clipboard.Clear());

            // The paste command reports false and leaves the undo stack empty, so nothing was
            // recorded. Cell [0, 0] still holds "1"; the ?. guards against a null cell value.
            Assert.False(session.Execute(typeof(CmdPasteView)));
            Assert.False(session.Ui(() => form.CommandBroker.UndoStack.CanUndo()));
            Assert.Equal("1", session.Ui(() => form.GetDocumentView().DataView[0, 0]?.ToString()));
        }
    }
}
