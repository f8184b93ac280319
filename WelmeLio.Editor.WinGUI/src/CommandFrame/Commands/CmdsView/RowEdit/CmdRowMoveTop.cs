/*
 * Moves the selected rows to the top of the view through CmdRowMove. The command is enabled only
 * for a read-write selection of whole rows in a View that does not already start at row 0.
 */
using WelmeLio.Core.DynamicTable.Grid.Interfaces;
using WelmeLio.Core.DynamicTable.ReportSource.Views;
using WelmeLio.Core.Forms.CommandStructure;
using WelmeLio.Core.Forms.CommandStructure.Attributes;
using WelmeLio.Core.Forms.CommandStructure.Interfaces;

namespace WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdsView.RowEdit
{
    public class CmdRowMoveTop : CmdRowMove
    {
        #region Construct

        private CmdRowMoveTop()
        {
            Movement = Shared.MovementVirtical.Top;
        }

        #endregion


        #region Methods

        #region State

        public static CommandState GetCommandState(ITarget target)
        {
            var cscSource = target.Control as ICellSelectionContainer;

            if (cscSource != null && cscSource.DataSource is View && cscSource.Selection.IsRows() && !cscSource.Selection.IsReadOnly())
            {
                // A TopRow of 0 leaves nothing above the block. TopRow 3 enables the move, which
                // CmdRowMove turns into an offset of -3.
                if (cscSource.Selection.Bounds.TopRow > 0)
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
