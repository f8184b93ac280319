/*
 * Replace-all command for grids backed by a ViewTable. It runs the search instance's replace-all
 * inside one change capture on the table's source, so every replacement is undone or redone
 * together.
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
    public class CmdReplaceAllView : CmdReplaceAll
    {
        /// <summary>
        /// After Execute, _ecUndo holds the capture; Undo and Redo hand it back and forth as its
        /// reversal.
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
                    objGSI.OnReplaceAll();
                    _ecUndo = vtDataSource.Source.EndCapture();
                    // Returns true only when the capture recorded at least one change; if nothing
                    // was replaced, the result is false.
                    return _ecUndo.ChangeCount > 0;
                }
            }

            return false;
		}
		/// <summary>
		/// Does nothing unless a capture is held; it stores the reversal for Redo and clears the
		/// undo side.
		/// </summary>
		public override void Undo()
        {
            if (_ecUndo != null)
            {
                _ecRedo = _ecUndo.ReverseChanges();
                _ecUndo = null;
            }
        }

        public override void Redo()
        {
            if (_ecRedo != null)
            {
                _ecUndo = _ecRedo.ReverseChanges();
                _ecRedo = null;
            }
        }

        /// <summary>
        /// Enabled only for a cell-selection control with a ViewTable data source; Execute makes
        /// the same check through the search instance's target.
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
