/*
 * Cuts the selection of the edit panel's current EditorText by copying it and then replacing the
 * selected text with an empty string. GetCommandState allows this only while that editor has a
 * non-empty selection.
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
  public class CmdCutEdit : CmdCut
  {
    private CmdCutEdit()
    {
    }

    /// <exception cref="Exception"><c>Exception</c>.</exception>
    public override bool Execute(ITarget target, object[] aobjParams)
    {
      // A target whose control is not a Control_PanelEdit throws InvalidCastException here.
      Control_PanelEdit panelEdit = (Control_PanelEdit) target.Control;
      EditorText editorText = panelEdit.CurrentEditor as EditorText;
      if (editorText != null)
      {
        // Copy must come first, because clearing SelectedText before it would leave an empty
        // selection and nothing would reach the copy.
        editorText.Copy();
        editorText.SelectedText = string.Empty;
      }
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
      if (editorText != null && editorText.SelectionLength > 0)
        return CommandState.Enabled;
      return CommandState.Disabled;
    }
  }
}
