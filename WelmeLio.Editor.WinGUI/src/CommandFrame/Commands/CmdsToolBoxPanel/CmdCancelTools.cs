/*
 * Cancels the toolbox panel by closing the panel of its ViewHost, always returning true.
 */
using WelmeLio.Editor.WinGUI.Panels;
using WelmeLio.Core.Forms.CommandStructure;
using WelmeLio.Core.Forms.CommandStructure.Commands;
using WelmeLio.Core.Forms.CommandStructure.Interfaces;

namespace WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdsToolBoxPanel
{
  public class CmdCancelTools : CmdCancel
  {
    private CmdCancelTools()
    {
    }

    public override bool Execute(ITarget target, object[] aobjParams)
    {
      // A target whose control is not a Control_PanelToolbox throws InvalidCastException.
      Control_PanelToolbox panelToolbox = (Control_PanelToolbox) target.Control;
      panelToolbox.ViewHost.ClosePanel();
      return true;
    }
  }
}
