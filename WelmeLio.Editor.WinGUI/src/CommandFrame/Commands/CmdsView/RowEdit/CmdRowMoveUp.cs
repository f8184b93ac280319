/*
 * Moves the selected rows up one place through CmdRowMove. The command is enabled only for a
 * read-write selection of whole rows in a View with a row above it.
 */
using WelmeLio.Core.DynamicTable.Grid.Interfaces;
using WelmeLio.Core.DynamicTable.ReportSource.Views;
using WelmeLio.Core.Forms.CommandStructure;
using WelmeLio.Core.Forms.CommandStructure.Attributes;
using WelmeLio.Core.Forms.CommandStructure.Interfaces;

namespace WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdsView.RowEdit
{
    public class CmdRowMoveUp : CmdRowMove
    {
        #region Construct

        private CmdRowMoveUp()
        {
            Movement = Shared.MovementVirtical.Up;
        }

        #endregion


        #region Methods

        #region State

        public static CommandState GetCommandState(ITarget target)
        {
            var cscSource = target.Control as ICellSelectionContainer;

            if (cscSource != null && cscSource.DataSource is View && cscSource.Selection.IsRows() && !cscSource.Selection.IsReadOnly())
            {
                // One free row above is enough because the move covers a single place: TopRow 1
                // enables it and TopRow 0 does not.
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
