/*
 * These tests check how a running editor session handles the clipboard, and how keys typed in the
 * cell editor and the Find box reach their controls. The clipboard tests put data on the system
 * clipboard, select a cell, paste, and read the grid back through EditorGrid.Cells, which joins
 * rows with '|' and cells with ',' and includes the header row. The key tests reach protected
 * Control and TextBox methods through reflection, so the key takes the path the message loop gives
 * it.
 */
using System;
using System.Reflection;
using System.Runtime.Serialization;
using System.Threading;
using System.Windows.Forms;
using WelmeLio.Core.DynamicTable.CellOperation;
using WelmeLio.Core.DynamicTable.Grid.EditorGrid;
using WelmeLio.Core.Forms.CommandStructure.Commands;
using WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdPanel.CmdsToolBoxPanel;
using WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdsView;
using WelmeLio.Editor.WinGUI.Wizards.ExportWizard;
using Xunit;

namespace Editor.Tests.Program
{
    /// <summary>The clipboard as other programs share it, and keys typed in the cell editor and the Find box.</summary>
    public class ClipboardTests
    {
        /// <summary>
        /// This CSV has a header row and three rows; row 2 of the data is "Carl,Rome".
        /// </summary>
        private const string People = "Name,City\r\nAnna,Paris\r\nBob,London\r\nCarl,Rome\r\n";

        [Fact]
        public void AFormatThatCannotBeReadEndsNothing_AndTheTextOnTheClipboardPastes()
        {
            using var session = EditorGrid.Open(People);
            // Another program's text, with a format whose data does not read back.
            session.Ui(() =>
            {
                // SetDataObject with true leaves the data on the clipboard after the call returns,
                // so the editor's own reads see it.
                var data = new DataObject(DataFormats.UnicodeText, "Name\tCity\r\nZoe\tOslo\r\n");
                // Unreadable's deserialization constructor throws, so any read of this format
                // fails, while the Unicode text alongside it stays readable.
                data.SetData("Unreadable", new Unreadable());
                Clipboard.SetDataObject(data, true);
            });
            // The editor looks at the clipboard every 750 ms.
            Assert.False(SpinWait.SpinUntil(() => session.Finished, 2500), "The editor ended");
            Assert.Equal("Name\tCity\r\nZoe\tOslo\r\n", session.Ui(() => Clipboard.GetText()));
            EditorGrid.Select(session, new CellRect(2, 2, 0, 0));
            Assert.True(EditorGrid.RunCopyPaste(session, typeof(CmdPaste)));
            // Carl's row is overwritten by Zoe. The clipboard's first line "Name\tCity" does not
            // appear in the grid, so the paste treated it as a header.
            Assert.Equal("Name,City|Anna,Paris|Bob,London|Zoe,Oslo", EditorGrid.Cells(session));
        }

        [Fact]
        public void WithHeaderUntickedOnTheClipboardFormatPasteKeepsTheFirstLine()
        {
            using var session = EditorGrid.Open(People);
            session.Ui(() =>
            {
                // A format added in Tools > File Separators as the clipboard default, its Header unticked.
                var format = session.Context.SeparatorFormats.AddNextName("New Format");
                format.Reset();
                format.ClipboardDefault = true;
                format.FirstRowHeader = false;
                Clipboard.SetText("Zoe\tOslo\r\nYan\tLima\r\n");
            });
            EditorGrid.Select(session, new CellRect(2, 2, 0, 0));
            Assert.True(EditorGrid.RunCopyPaste(session, typeof(CmdPaste)));
            // With no header taken, "Zoe\tOslo" overwrites Carl's row and "Yan\tLima" is added
            // after it.
            Assert.Equal("Name,City|Anna,Paris|Bob,London|Zoe,Oslo|Yan,Lima", EditorGrid.Cells(session));
        }

        [Fact]
        public void HtmlExportToTheClipboardReadsBackAsTextAndAsCopyHtmlPutsIt()
        {
            using var session = EditorGrid.Open(People);
            // The wizard is set to the whole document, HTML output and the clipboard as target,
            // then Next and Finish run the export.
            ProgramDialogs.Run<FormExportWizard>(session, () => session.MainForm.CommandBroker.Execute(typeof(CmdExport)), wizard => session.Ui(() =>
            {
                ProgramDialogs.Find<RadioButton>(wizard, "rbWholeDocument").Checked = true;
                ProgramDialogs.Find<RadioButton>(wizard, "rbHtml").Checked = true;
                ProgramDialogs.Find<RadioButton>(wizard, "rbClipboard").Checked = true;
                ProgramDialogs.Find<Button>(wizard, "Next >").PerformClick();
                ProgramDialogs.Find<Button>(wizard, "Finish").PerformClick();
            }));

            // Read as plain text, the clipboard holds the table markup itself.
            Assert.StartsWith("<table>", session.Ui(() => Clipboard.GetText()));
            var html = session.Ui(() => Clipboard.GetData(DataFormats.Html) as string);
            // The HTML clipboard format wraps the fragment in a header that starts with a version
            // line, and in StartFragment and EndFragment markers.
            Assert.StartsWith("Version:0.9", html);
            Assert.Contains("<!--StartFragment--><table>", html);
        }

        [Fact]
        public void DeleteInTheCellEditorDeletesACharacterAndLeavesTheCell()
        {
            using var session = EditorGrid.Open(People);
            EditorGrid.Select(session, new CellRect(0, 0, 0, 0));
            var editor = session.Ui(() =>
            {
                var grid = EditorGrid.Field<EditorGridView>(EditorGrid.View(session), "_editorGrid");
                // F2 sent to the grid's OnKeyDown opens the cell editor on "Anna".
                Call(grid, "OnKeyDown", new KeyEventArgs(Keys.F2));
                var text = EditorGrid.Field<TextBox>(grid, "_editor");
                // With the caret before the first character, Delete removes "A".
                text.Select(0, 0);
                Send(text, Keys.Delete);
                return text;
            });
            session.WaitIdle();

            // The text is read only while the editor is visible, so the test fails if Delete
            // closed it. The grid still shows "Anna", because the edit is not committed.
            Assert.Equal("nna", session.Ui(() => editor.Visible ? editor.Text : null));
            Assert.Equal("Name,City|Anna,Paris|Bob,London|Carl,Rome", EditorGrid.Cells(session));
        }

        [Fact]
        public void CtrlAInTheFindBoxSelectsNoCells()
        {
            using var session = EditorGrid.Open(People);
            EditorGrid.Select(session, new CellRect(0, 0, 0, 0));
            session.Execute(typeof(CmdFindApp));
            var find = session.Ui(() => EditorGrid.Field<TextBox>(EditorGrid.Toolbox(session), "tbFind"));
            session.Ui(() =>
            {
                find.Text = "Rome";
                find.Focus();
                Send(find, Keys.Control | Keys.A);
            });
            session.WaitIdle();

            // The key is the box's (Mono selects its text by the keyboard's own Ctrl state), not Select All's.
            Assert.Equal(1, session.Ui(() => EditorGrid.View(session).Selection.Bounds.Size));
        }

        /// <summary>A key down as the message loop hands it to the focused control, with the modifiers given.</summary>
        private static void Send(TextBox text, Keys keys)
        {
            // 0x100 is the Win32 WM_KEYDOWN message. Its wParam carries only the key code, with
            // the modifiers masked off, while ProcessCmdKey gets the full keys value with the
            // modifiers.
            var args = new object[] { Message.Create(text.Handle, 0x100, (IntPtr)(keys & Keys.KeyCode), IntPtr.Zero), keys };
            var processCmdKey = typeof(TextBox).GetMethod("ProcessCmdKey", BindingFlags.Instance | BindingFlags.NonPublic);
            // ProcessCmdKey runs first, as the message loop runs it for command keys. WndProc gets
            // the message only when ProcessCmdKey does not handle it.
            if (!(bool)processCmdKey.Invoke(text, args)) Call(text, "WndProc", args[0]);
        }

        /// <summary>
        /// Both methods are non-public members of Control, so they are found through reflection and
        /// given their single argument.
        /// </summary>
        private static void Call(Control control, string method, object args) =>
            typeof(Control).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new[] { args });

        /// <summary>Data whose serialized form does not read back, as another program's bytes under a format of ours.</summary>
        [Serializable]
        private sealed class Unreadable : ISerializable
        {
            public Unreadable()
            {
            }

            /// <summary>
            /// Only this deserialization constructor fails; GetObjectData writes nothing, so
            /// storing the object succeeds and reading it back throws.
            /// </summary>
            private Unreadable(SerializationInfo info, StreamingContext context) => throw new SerializationException("Not ours");

            public void GetObjectData(SerializationInfo info, StreamingContext context)
            {
            }
        }
    }
}
