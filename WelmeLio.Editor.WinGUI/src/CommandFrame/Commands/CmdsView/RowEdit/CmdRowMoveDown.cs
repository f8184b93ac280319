/*
 * Moves the selected rows down one place through CmdRowMove. The command is enabled only for a
 * read-write selection of whole rows in a View when a row exists below the selection.
 */
using WelmeLio.Core.DynamicTable.Grid.Interfaces;
using WelmeLio.Core.DynamicTable.ReportSource.Views;
using WelmeLio.Core.Forms.CommandStructure;
using WelmeLio.Core.Forms.CommandStructure.Attributes;
using WelmeLio.Core.Forms.CommandStructure.Interfaces;

namespace WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdsView.RowEdit
{
    public class CmdRowMoveDown : CmdRowMove
    {
        #region Construct

        private CmdRowMoveDown()
        {
            Movement = Shared.MovementVirtical.Down;
        }

        #endregion


        #region Methods

        #region State

        public static CommandState GetCommandState(ITarget target)
        {
            var cscSource = target.Control as ICellSelectionContainer;

            if (cscSource != null && cscSource.DataSource is View && cscSource.Selection.IsRows() && !cscSource.Selection.IsReadOnly())
            {
                // With 10 rows, a selection ending at row 8 can move down one place, while one
                // ending at row 9 cannot.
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
