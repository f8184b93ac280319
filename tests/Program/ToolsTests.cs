/*
 * Drives dialogs of the Tools menu as a user would. Each test executes a command through the main
 * form's CommandBroker inside ProgramDialogs.Run and works the named controls of the modal dialog
 * inside session.Ui. After the dialog closes, it checks the context, the user settings or the
 * files on disk. The last test nests a second dialog, the template one, inside the column layout
 * dialog and then undoes the layout change.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using WelmeLio.Core.DynamicTable.ReportSource.RowManipulation;
using WelmeLio.Core.Forms.CommandStructure.Commands;
using WelmeLio.Editor.WinGUI;
using WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdsMain;
using WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdsView;
using WelmeLio.Editor.WinGUI.Code.Helper;
using WelmeLio.Editor.WinGUI.Forms.FormatList;
using WelmeLio.Editor.WinGUI.Forms.Presentation;
using Xunit;

namespace Editor.Tests.Program
{
    /// <summary>The jobs of the Tools menu, and the column layout editor with its templates.</summary>
    public class ToolsTests
    {
        /// <summary>
        /// A header and two data rows with CRLF line ends; the second column is City.
        /// </summary>
        private const string People = "Name,City\r\nAnna,Paris\r\nBob,London\r\n";

        [Fact]
        public void OptionsDoneSavesEveryTabAndTheSettingsApply()
        {
            using var session = EditorSession.Start(FileTests.WriteFile("people.csv", People));
            // RowSort.SizeLimit is static, so it is saved here and put back in the finally block;
            // otherwise later tests would run with the value 5.
            var sortLimit = RowSort.SizeLimit;
            // Taken before the dialog so the check below can expect exactly one more format after
            // tsbAdd.
            var formats = session.Ui(() => session.Context.SeparatorFormats.Count);
            try
            {
                ProgramDialogs.Run<Form_Options>(session, () => session.MainForm.CommandBroker.Execute(typeof(CmdOptions)), dialog => session.Ui(() =>
                {
                    // General: sorting, measures, line numbers.
                    ProgramDialogs.Find<NumericUpDown>(dialog, "nudMaxSortColumns").Value = 5;
                    var action = ProgramDialogs.Find<ComboBox>(dialog, "cbHeaderDCAction");
                    // Picks the entry by its text rather than a fixed index, so item order in the
                    // combo box does not matter.
                    action.SelectedIndex = action.FindStringExact("Nothing");
                    ProgramDialogs.Find<NumericUpDown>(dialog, "nudMinColWidth").Value = 50;
                    ProgramDialogs.Find<RadioButton>(dialog, "rbLineNumNo").PerformClick();
                    // Copy/paste formats: a new one.
                    ProgramDialogs.Field<ToolStripButton>(ProgramDialogs.Find<Control_EditSeparatorFormats>(dialog, "control_EditSeparatorFormats"), "tsbAdd").PerformClick();
                    // Appearance and external editors are shown as they stand.
                    var tabs = ProgramDialogs.Find<TabControl>(dialog, "tcMain");
                    // Every tab page is selected once before Done, so each page has been shown by
                    // the time the dialog saves.
                    foreach (TabPage page in tabs.TabPages) tabs.SelectedTab = page;
                    ProgramDialogs.Find<Button>(dialog, "btnDone").PerformClick();
                }));

                Assert.Equal(5, RowSort.SizeLimit);
                Assert.Equal(ExecutionContext.HeaderAction.Nothing, session.Ui(() => session.Context.HeaderDoubleClickAction));
                Assert.Equal(formats + 1, session.Ui(() => session.Context.SeparatorFormats.Count));
                // GetValue falls back to true here, so reading false means the dialog really wrote
                // false for the line numbers.
                Assert.False(session.Ui(() => session.Context.UserSettings.AddPath(@"Appearance\General").GetValue("ShownLineNumbers", true)));
                // The open view takes the new minimum column width.
                Assert.Equal(50, session.Ui(() => session.MainForm.GetDocumentView().ColumnWidths.MinColumnWidth));
            }
            finally
            {
                // Runs even when an assertion fails, so the static limit is always restored.
                RowSort.SizeLimit = sortLimit;
            }
        }

        [Fact]
        public void FileSeparatorsOkKeepsTheEditedFormatList()
        {
            using var session = EditorSession.Start();
            // Count before the dialog, so the assertion after it expects exactly one added format.
            var before = session.Ui(() => session.Context.SeparatorFormats.Count);

            ProgramDialogs.Run<Form_Seperators>(session, () => session.MainForm.CommandBroker.Execute(typeof(CmdSeperators)), dialog => session.Ui(() =>
            {
                ProgramDialogs.Field<ToolStripButton>(ProgramDialogs.Find<Control_EditSeparatorFormats>(dialog, "control_EditSeparatorFormats"), "tsbAdd").PerformClick();
                ProgramDialogs.Find<Button>(dialog, "btnDone").PerformClick();
            }));

            Assert.Equal(before + 1, session.Ui(() => session.Context.SeparatorFormats.Count));
            // A format added with tsbAdd gets the name "New Format".
            Assert.Contains("New Format", session.Ui(() => session.Context.SeparatorFormats.Select(f => f.Name).ToArray()));
        }

        [Fact]
        public void ManageTemplatesRenamesATemplate()
        {
            using var session = EditorSession.Start();
            // Makes sure the templates folder exists before the template file is written into it.
            Directory.CreateDirectory(TemplatesHelper.TemplatesPath);
            File.WriteAllText(Path.Combine(TemplatesHelper.TemplatesPath, "old.template"), "<Template />");

            ProgramDialogs.Run<Form_TemplateManage>(session, () => session.MainForm.CommandBroker.Execute(typeof(CmdManageTemplates)), dialog => session.Ui(() =>
            {
                // Index 0 is the one template written above.
                ProgramDialogs.Find<ListBox>(dialog, "lbTemplates").SelectedIndex = 0;
                ProgramDialogs.Find<TextBox>(dialog, "tbName").Text = "new";
                ProgramDialogs.Find<Button>(dialog, "btnRename").PerformClick();
                // Cancel, not Done, closes the dialog, so the assertion shows the rename reached
                // the disk when Rename was clicked.
                ProgramDialogs.Find<Button>(dialog, "btnCancel").PerformClick();
            }));

            // Only "new.template" remains, so the file was renamed, not copied.
            Assert.Equal(new[] { "new.template" }, Directory.GetFiles(TemplatesHelper.TemplatesPath).Select(Path.GetFileName).ToArray());
        }

        [Fact]
        public void ColumnLayoutHidesAColumn_SavesItAsATemplate_AndUndoShowsItAgain()
        {
            using var session = EditorSession.Start(FileTests.WriteFile("people.csv", People));
            var view = session.Ui(() => session.MainForm.GetDocumentView());
            var template = Path.Combine(TemplatesHelper.TemplatesPath, "layout.template");

            // The outer callback makes separate session.Ui calls, with the nested
            // ProgramDialogs.Run for the template dialog between them.
            ProgramDialogs.Run<Form_LayoutEdit>(session, () => session.MainForm.CommandBroker.Execute(typeof(CmdLayoutEdit)), dialog =>
            {
                // Item 1 is City, the second column of People; unchecking it hides that column.
                session.Ui(() => ProgramDialogs.Field<ListView>(dialog, "lvColumns").Items[1].Checked = false);
                // Templates > Save as Template names the template in the template dialog.
                ProgramDialogs.Run<Form_TemplateManage>(session, () => ProgramDialogs.Field<ToolStripMenuItem>(dialog, "tsmiTemplateSaveAs").PerformClick(),
                    names => session.Ui(() =>
                    {
                        ProgramDialogs.Find<TextBox>(names, "tbName").Text = "layout";
                        ProgramDialogs.Find<Button>(names, "btnDone").PerformClick();
                    }));
                session.Ui(() => ProgramDialogs.Find<Button>(dialog, "btnDone").PerformClick());
            });

            // City is column 1 of the view and is hidden once the layout dialog is done.
            Assert.False(session.Ui(() => view.DataView.ViewColumns[1].Visible));
            // The saved template records City as a String column with Visible="false".
            Assert.Contains("Name=\"City\" Type=\"String\" Visible=\"false\"", File.ReadAllText(template));
            // Execute reports whether the command ran; one undo brings the hidden column back.
            Assert.True(session.Execute(typeof(CmdUndo)));
            Assert.True(session.Ui(() => view.DataView.ViewColumns[1].Visible));
        }
    }
}
