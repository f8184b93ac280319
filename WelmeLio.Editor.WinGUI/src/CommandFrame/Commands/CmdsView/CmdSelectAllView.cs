/*
 * Select-all command for grids whose data source is a View. It passes an optional data-rows-only
 * flag to the grid's SelectAll and returns false when the data source is not a View.
 */
using System.Windows.Forms;

using WelmeLio.Core.Forms.CommandStructure.Interfaces;
using WelmeLio.Core.Forms.CommandStructure.Commands;
using WelmeLio.Core.Forms.CommandStructure.Extension;

using WelmeLio.Core.DynamicTable.Grid.Interfaces;
using WelmeLio.Core.DynamicTable.ReportSource.Views;
using View = WelmeLio.Core.DynamicTable.ReportSource.Views.View;

using WelmeLio.Editor.WinGUI.Forms;
using WelmeLio.Core.Forms.CommandStructure;

namespace WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdsView
{
    public class CmdSelectAllView : CmdSelectAll
    {
        private CmdSelectAllView() : base() { }

        public override bool Execute(ITarget target, object[] aobjParams)
        {
            ICellSelectionContainer vwForm = (ICellSelectionContainer)target.Control;
            // The first parameter defaults to false and is forwarded unchanged to SelectAll.
            bool blnDataRowsOnly = aobjParams.GetParameterAt<bool>(0, false);

            View vb = vwForm.DataSource as View;
            if (vb != null)
            {
                vwForm.SelectAll(blnDataRowsOnly);
                return true;
            }

            return false;
        }

        public static CommandState GetCommandState(ITarget target)
        {
            ICellSelectionContainer vwTarget = target.Control as ICellSelectionContainer;

            if (vwTarget != null)
            {
                // This check accepts any data source with at least one row, not only a View, so
                // the command can be enabled while Execute still returns false.
                if (vwTarget.DataSource != null && (vwTarget.DataSource.Rows.Count > 0))
				{
					return CommandState.Enabled;
				}
            }

            return CommandState.Disabled;
        }
    }
}
