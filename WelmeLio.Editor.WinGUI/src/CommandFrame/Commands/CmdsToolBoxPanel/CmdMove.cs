/*
 * Abstract ICommand base that leaves Execute to subclasses and gives them a settable
 * IncludeCurrent flag.
 */
using WelmeLio.Core.DynamicTable.ReportSource;
using WelmeLio.Core.DynamicTable.ReportSource.Extension;
using WelmeLio.Core.DynamicTable.ReportSource.Views;
using WelmeLio.Core.Forms.CommandStructure;
using WelmeLio.Core.Forms.CommandStructure.Extension;
using WelmeLio.Core.Forms.CommandStructure.Interfaces;
using WelmeLio.Editor.WinGUI.Panels;
using Parameters = WelmeLio.Core.Forms.CommandStructure.Extension.Parameters;

namespace WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdsToolBoxPanel
{
  public abstract class CmdMove : ICommand
  {
    /// <summary>
    /// Backs IncludeCurrent. It starts as false and nothing in this class reads it, so its effect
    /// depends entirely on how a subclass's Execute uses it.
    /// </summary>
    private bool _bIncludeCurrent;

    public abstract bool Execute(ITarget target, object[] aobjParams);

    protected CmdMove()
    {
    }

    public bool IncludeCurrent
    {
      get
      {
        return this._bIncludeCurrent;
      }
      set
      {
        this._bIncludeCurrent = value;
      }
    }
  }
}
