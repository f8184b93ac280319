/*
 * Pastes into the edit panel's current editor when it is an EditorText. The command is enabled
 * only when such an editor is active and ClipboardData.HaveClipboardText() reports true, so a
 * panel with no EditorText or no clipboard text shows it disabled.
 */
using System.Windows.Forms;
using WelmeLio.Core.DynamicTable.GUI.Editors;
using WelmeLio.Core.DynamicTable.GUI.Macro;
using WelmeLio.Core.Forms.CommandStructure;
using WelmeLio.Core.Forms.CommandStructure.Commands;
using WelmeLio.Core.Forms.CommandStructure.Extension;
using WelmeLio.Core.Forms.CommandStructure.Interfaces;
using WelmeLio.Editor.WinGUI.Panels;

namespace WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdsEditPanel
{
  public class CmdPasteEdit : CmdPaste
  {
    private CmdPasteEdit()
    {
    }

    /// <exception cref="Exception"><c>Exception</c>.</exception>
    public override bool Execute(ITarget target, object[] aobjParams)
    {
      Control_PanelEdit panelEdit = (Control_PanelEdit) target.Control;
      EditorText editorText = panelEdit.CurrentEditor as EditorText;
      // With any other editor type, or no editor, the call is skipped and the command still
      // returns false.
      if (editorText != null)
        editorText.Paste();
      return false;
    }

    public override void Undo()
    {
    }

    public override void Redo()
    {
    }

    public static CommandState GetCommandState(ITarget target)
    {
      Control_PanelEdit panelEdit = (Control_PanelEdit) target.Control;
      EditorText editorText = panelEdit.CurrentEditor as EditorText;
      if (editorText != null && ClipboardData.HaveClipboardText())
        return CommandState.Enabled;
      return CommandState.Disabled;
    }
  }
}
