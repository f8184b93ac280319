/*
 * Selects or clears all text in the edit panel's current editor, as chosen by a boolean first
 * parameter. Unlike the copy, cut and paste commands, it accepts any TextBox editor and returns
 * true.
 */
using System.Windows.Forms;
using WelmeLio.Core.Forms.CommandStructure;
using WelmeLio.Core.Forms.CommandStructure.Commands;
using WelmeLio.Core.Forms.CommandStructure.Extension;
using WelmeLio.Core.Forms.CommandStructure.Interfaces;
using WelmeLio.Editor.WinGUI.Panels;

namespace WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdsEditPanel
{
  public class CmdSelectAllEdit : CmdSelectAll
  {
    private CmdSelectAllEdit()
    {
    }

    /// <exception cref="Exception"><c>Exception</c>.</exception>
    public override bool Execute(ITarget target, object[] aobjParams)
    {
      Control_PanelEdit panelEdit = (Control_PanelEdit) target.Control;
      // The false argument is the fallback value, so a call with no parameters deselects rather
      // than selects.
      bool flag = aobjParams.GetParameterAt(0, false);
      TextBox textBox = panelEdit.CurrentEditor as TextBox;
      if (textBox != null)
      {
        if (flag)
          textBox.SelectAll();
        else
          textBox.DeselectAll();
      }
      return true;
    }

    public static CommandState GetCommandState(ITarget target)
    {
      Control_PanelEdit panelEdit = (Control_PanelEdit) target.Control;
      // The command is enabled whenever the current editor is any TextBox, even one with empty
      // text.
      TextBox textBox = panelEdit.CurrentEditor as TextBox;
      if (textBox != null)
        return CommandState.Enabled;
      return CommandState.Disabled;
    }
  }
}
