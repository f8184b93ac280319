/*
 * Single replace command for grids backed by a ViewTable. It wraps the search instance's OnReplace
 * in a change capture on the table's source, so that replacement becomes one undoable step.
 */
using System.Windows.Forms;

using WelmeLio.Core.DynamicTable.Grid.Interfaces;
using WelmeLio.Core.DynamicTable.ReportSource;
using WelmeLio.Core.DynamicTable.ReportSource.Capture;
using WelmeLio.Core.DynamicTable.ReportSource.Views;
using WelmeLio.Core.Forms.CommandStructure.Commands;
using WelmeLio.Core.Forms.CommandStructure.Extension;
using WelmeLio.Core.Forms.CommandStructure.Interfaces;

using WelmeLio.Editor.WinGUI.Forms;
using WelmeLio.Core.Forms.CommandStructure;

namespace WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdsView
{
    public class CmdReplaceView : CmdReplace
	{
		/// <summary>
		/// Only one of the pair is consumed per Undo or Redo call; each call clears the field it
		/// reversed.
		/// </summary>
		private EditCapture _ecUndo, _ecRedo;
        
		public override bool Execute(ITarget target, object[] aobjParams)
		{
            GridSearchInstance objGSI = aobjParams.GetParameterAt<GridSearchInstance>(0, null);
            if (objGSI != null)
            {
                ViewTable vtDataSource = objGSI.Target.DataSource as ViewTable;
                if (vtDataSource != null)
                {
                    vtDataSource.Source.BeginCapture();
                    objGSI.OnReplace();
                    _ecUndo = vtDataSource.Source.EndCapture();
                    // Reports success only if the capture holds at least one change, so a replace
                    // that matched nothing returns false.
                    return _ecUndo.ChangeCount > 0;
                }
            }

            return false;
		}
        public override void Undo()
        {
            if (_ecUndo != null)
            {
                _ecRedo = _ecUndo.ReverseChanges();
                _ecUndo = null;
            }
        }

        /// <summary>
        /// Reverses the capture produced by Undo, which makes it available to Undo again.
        /// </summary>
        public override void Redo()
        {
            if (_ecRedo != null)
            {
                _ecUndo = _ecRedo.ReverseChanges();
                _ecRedo = null;
            }
        }

        /// <summary>
        /// The state check looks at the control's data source, while Execute looks at the search
        /// instance's target; both require a ViewTable.
        /// </summary>
        public static CommandState GetCommandState(ITarget target)
        {
            ICellSelectionContainer vwTarget = target.Control as ICellSelectionContainer;

            if (vwTarget != null && vwTarget.DataSource as ViewTable != null)
            {
                return CommandState.Enabled;
            }

            return CommandState.Disabled;
        }
    }
}
