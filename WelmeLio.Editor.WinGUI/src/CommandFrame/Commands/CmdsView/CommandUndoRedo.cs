/*
 * Resets the view's column layout to its source and can undo or redo that reset. Each snapshot is
 * a TemplateColumnCollection taken from the view columns. Undo and Redo each use up one snapshot
 * and save the current layout as the opposite one, so they must alternate.
 */
using WelmeLio.Editor.WinGUI.ControlsView;
using WelmeLio.Core.Forms.CommandStructure;
using WelmeLio.Core.Forms.CommandStructure.Commands;
using WelmeLio.Core.Forms.CommandStructure.Interfaces;
using WelmeLio.Core.DynamicTable.Grid;
using WelmeLio.Core.DynamicTable.Grid.Interfaces;
using WelmeLio.Core.DynamicTable.ReportSource.Template;

namespace WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdsView
{ public class CmdLayoutReset : ICommandUndo
  { private Control_View _cvSource;
    /// <summary>
    /// Layout before the reset; it becomes null once Undo has applied it.
    /// </summary>
    private TemplateColumnCollection _lccUndo;
    private TemplateColumnCollection _lccRedo;

    private CmdLayoutReset()
    {
    }

    #region ICmd Members
    /// <summary>
    /// Execute must run before Undo or Redo, because it sets the view they work on. It returns true
    /// only when the reset changed the layout.
    /// </summary>
    public bool Execute(ITarget target, object[] aobjParams)
    { _cvSource = (Control_View)target.Control;
      _lccUndo = TemplateColumnCollection.FromView(_cvSource.DataView.ViewColumns);
      _cvSource.DataView.ViewColumns.SyncAll(true);
      return _lccUndo.IsDifferentTo(_cvSource.DataView.ViewColumns);
    }

    public void Undo()
    { if (_lccUndo != null)
      { _lccRedo = TemplateColumnCollection.FromView(_cvSource.DataView.ViewColumns);
        _lccUndo.ApplyTo(_cvSource.DataView.ViewColumns);
        _lccUndo = null;
      }
    }
  
    public void Redo()
    { if (_lccRedo != null)
      { _lccUndo = TemplateColumnCollection.FromView(_cvSource.DataView.ViewColumns);
        _lccRedo.ApplyTo(_cvSource.DataView.ViewColumns);
        _lccRedo = null;
      }
    }
    #endregion

    #region ICmdDyn Members
    public static Core.Forms.CommandStructure.CommandState GetCommandState(ITarget target)
    { Control_View control_view = target.Control as Control_View;
      // Enabled only when a data view exists and its columns differ from the source.
      if ((control_view != null) && (control_view.DataView != null) && ((control_view.DataView.ViewColumns.SourceDifferent)))
        return CommandState.Enabled;
      else return CommandState.Disabled;
    }
    #endregion
  }
}
