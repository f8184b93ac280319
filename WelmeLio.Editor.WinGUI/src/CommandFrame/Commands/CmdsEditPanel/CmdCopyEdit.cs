/*
 * Copies the selected text of the edit panel's current editor when that editor is an EditorText.
 * GetCommandState enables the command only while such an editor has a selection of at least one
 * character, so Execute normally runs with text to copy.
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
  public class CmdCopyEdit : CmdCopy
  {
    private CmdCopyEdit()
    {
    }

    /// <exception cref="Exception"><c>Exception</c>.</exception>
    public override bool Execute(ITarget target, object[] aobjParams)
    {
      // This is a hard cast, so a target whose control is not a Control_PanelEdit throws
      // InvalidCastException instead of being skipped.
      Control_PanelEdit panelEdit = (Control_PanelEdit) target.Control;
      EditorText editorText = panelEdit.CurrentEditor as EditorText;
      if (editorText != null)
        editorText.Copy();
      return false;
    }

    public static CommandState GetCommandState(ITarget target)
    {
      Control_PanelEdit panelEdit = (Control_PanelEdit) target.Control;
      EditorText editorText = panelEdit.CurrentEditor as EditorText;
      if (editorText != null && editorText.SelectionLength > 0)
        return CommandState.Enabled;
      return CommandState.Disabled;
    }
  }
}
