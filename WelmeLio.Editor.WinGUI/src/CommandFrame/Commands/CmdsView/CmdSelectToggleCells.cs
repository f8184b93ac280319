/*
 * Toggles the grid selection between whole rows or columns and plain cells covering the same span.
 * It works only when the data source is a View. Columns are handled first, then rows, each in its
 * own direction.
 */
using System;
using System.Windows.Forms;

using WelmeLio.Core.Forms.CommandStructure;
using WelmeLio.Core.Forms.CommandStructure.Interfaces;

using WelmeLio.Core.DynamicTable.CellOperation;
using WelmeLio.Core.DynamicTable.Grid.Interfaces;
using WelmeLio.Core.DynamicTable.ReportSource.Views;
using View = WelmeLio.Core.DynamicTable.ReportSource.Views.View;

namespace WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdsView
{
    public class CmdSelectToggleCells : ICommand
    {
        private CmdSelectToggleCells() : base() { }

        public bool Execute(ITarget target, object[] aobjParams)
        {
            ICellSelectionContainer vwForm = (ICellSelectionContainer)target.Control;

            View vb = vwForm.DataSource as View;
            if (vb != null)
            {
                // Whole columns become cells over the same columns from row 0 to Rows.Count; a
                // cell selection that spans columns becomes whole columns of the same width.
                if (vwForm.Selection.IsColumns() == true)
                {
                    CellRect crSelection = new CellRect(0, vb.Rows.Count, vwForm.Selection.Bounds.LeftColumn, vwForm.Selection.Bounds.RightColumn);
                    vwForm.SelectCells(crSelection);
                }
                else if (vwForm.Selection.IsCellColumns() == true) vwForm.SelectColumns(vwForm.Selection.Bounds.LeftColumn, vwForm.Selection.Bounds.Width);

                // The row test reads the selection left by the column step. Whole rows, for
                // example rows 2 to 4, become cells in those rows from column 0 to Columns.Count.
                if (vwForm.Selection.IsRows() == true)
                {
                    CellRect crSelection = new CellRect(vwForm.Selection.Bounds.TopRow, vwForm.Selection.Bounds.BottomRow, 0, vb.Columns.Count);
                    vwForm.SelectCells(crSelection);
                }
                else if (vwForm.Selection.IsCellRows() == true) vwForm.SelectRows(vwForm.Selection.Bounds.TopRow, vwForm.Selection.Bounds.Height);

                return true;
            }

            return false;
        }

        public static CommandState GetCommandState(ITarget target)
        {
            ICellSelectionContainer vwTarget = target.Control as ICellSelectionContainer;

            // Enabled when a View-backed grid has a whole-row, whole-column or spanning cell
            // selection.
            if (vwTarget.DataSource as View != null)
            {
                if (vwTarget.Selection.IsColumns() || vwTarget.Selection.IsCellColumns() || vwTarget.Selection.IsRows() || vwTarget.Selection.IsCellRows()) return CommandState.Enabled;
            }

            return CommandState.Disabled;
        }
    }
}
