/*
 * Moves the selected rows to the bottom of the view through CmdRowMove. The command is enabled
 * only for a read-write selection of whole rows in a View with at least one row below it.
 */
using WelmeLio.Core.DynamicTable.Grid.Interfaces;
using WelmeLio.Core.DynamicTable.ReportSource.Views;
using WelmeLio.Core.Forms.CommandStructure;
using WelmeLio.Core.Forms.CommandStructure.Attributes;
using WelmeLio.Core.Forms.CommandStructure.Interfaces;

namespace WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdsView.RowEdit
{
    public class CmdRowMoveBottom : CmdRowMove
    {
        #region Construct

        private CmdRowMoveBottom()
        {
            Movement = Shared.MovementVirtical.Bottom;
        }

        #endregion


        #region Methods

        #region State

        public static CommandState GetCommandState(ITarget target)
        {
            var cscSource = target.Control as ICellSelectionContainer;

            if (cscSource != null && cscSource.DataSource is View && cscSource.Selection.IsRows() && !cscSource.Selection.IsReadOnly())
            {
                // Example: in a 10-row view, a selection ending at row 9 fails 9 < 9 and is
                // disabled; one ending at row 7 is enabled.
                if (cscSource.Selection.Bounds.BottomRow < (cscSource.DataSource.Rows.Count - 1))
                {
                    return CommandState.Enabled;
                }
            }

            return CommandState.Disabled;
        }

        #endregion

        #endregion

    }
}
