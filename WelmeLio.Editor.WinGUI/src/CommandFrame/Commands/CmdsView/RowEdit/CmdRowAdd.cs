/*
 * Inserts empty or duplicated rows into a ViewTable, sized by the selection height, and records
 * the edit for undo. Execute derives an index and a length from the placement parameter and the
 * selection, then inserts inside a BeginCapture/EndCapture bracket. After that it selects column 0
 * of the returned row. Undo and Redo alternate by reversing the stored EditCapture.
 */
using System;
using WelmeLio.Core.DynamicTable.GUI.Constant;
using WelmeLio.Core.DynamicTable.Grid.Interfaces;
using WelmeLio.Core.DynamicTable.ReportSource.Capture;
using WelmeLio.Core.DynamicTable.ReportSource.Views;
using WelmeLio.Core.Forms.CommandStructure;
using WelmeLio.Core.Forms.CommandStructure.Attributes;
using WelmeLio.Core.Forms.CommandStructure.Extension;
using WelmeLio.Core.Forms.CommandStructure.Interfaces;

namespace WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdsView.RowEdit
{
    [CommandTargets(typeof(ICellSelectionContainer))]
    public class CmdRowAdd : ICommandUndo
    {
        private EditCapture _ecUndo;
        private EditCapture _ecRedo;

        #region Construct

        public CmdRowAdd() { }

        #endregion


        #region ICommand Members

        public bool Execute(ITarget target, params object[] aobjParams)
        {
            var cscSource = (ICellSelectionContainer)target.Control;
            // Parameter 0 is the placement (default Absolute, which appends). Parameter 1 asks for
            // copies of the selected rows instead of empty rows (default false).
            var cpPlace = aobjParams.GetParameterAt(0, CellPlacement.Absolute);
            var bolDuplicate = aobjParams.GetParameterAt(1, false);

            var intIndex = -1;
            var viewTable = cscSource.DataSource as ViewTable;

            if (viewTable != null)
            {
                if (viewTable.Columns.Count == 0) return false;

                // A selection height of 0 or less still inserts one row.
                var intLength = Math.Max(1, cscSource.Selection.Bounds.Height);

                // A selection of columns only refuses duplication and forces Absolute, so a single
                // empty row is appended.
                if (cscSource.Selection.IsColumns() && !cscSource.Selection.IsRows())
                {
                    if (bolDuplicate) return false;

                    cpPlace = CellPlacement.Absolute;
                }

                switch (cpPlace)
                {
                    case CellPlacement.Before:
                        // Example: with rows 3 to 5 selected (height 3), Before inserts three rows
                        // at 3 and After inserts three at 6. Absolute inserts one row at
                        // Rows.Count.
                        intIndex = cscSource.Selection.Bounds.TopRow;
                        break;
                    case CellPlacement.After:
                        intIndex = cscSource.Selection.Bounds.BottomRow + 1;
                        break;
                    case CellPlacement.Absolute:
                        intIndex = viewTable.Rows.Count;
                        intLength = 1;
                        break;
                }

                // Any index that IsIndexInRange rejects is replaced by Rows.Count, which appends
                // at the end.
                if (!viewTable.Rows.IsIndexInRange(intIndex)) intIndex = viewTable.Rows.Count;

                viewTable.Source.BeginCapture();

                if (bolDuplicate)
                {
                    // Copies intLength rows starting at the selection's TopRow. A returned -1 from
                    // either insert skips the selection step below.
                    intIndex = viewTable.Rows.InsertCopy(cscSource.Selection.Bounds.TopRow, intIndex, intLength);
                }
                else
                {
                    intIndex = viewTable.Rows.InsertNew(intIndex, intLength);
                }

                _ecUndo = viewTable.Source.EndCapture();

                if (intIndex != -1)
                {
                    cscSource.SelectCell(new global::WelmeLio.Core.DynamicTable.CellOperation.Cell(0, intIndex));
                }

                // Execute returns true only when the capture holds changes.
                return (_ecUndo.ChangeCount > 0);
            }

            return false;
        }

        #endregion


        #region ICommandUndo Members

        public void Undo()
        {
            if (_ecUndo != null)
            {
                _ecRedo = _ecUndo.ReverseChanges();
                _ecUndo = null;
            }
        }
        public void Redo()
        {
            if (_ecRedo != null)
            {
                _ecUndo = _ecRedo.ReverseChanges();
                _ecRedo = null;
            }
        }
        #endregion


        #region Methods

        #region State

        public static CommandState GetCommandState(ITarget target)
        {
            var cscSource = target.Control as ICellSelectionContainer;

            if (cscSource != null && cscSource.DataSource is ViewTable && cscSource.DataSource.Columns.Count > 0)
            {
                // Enabled when the table has no rows, the selection is not columns only, or
                // everything is selected. A ViewTable without columns is disabled, matching
                // Execute's early return.
                if (cscSource.DataSource.Rows.Count == 0 || !cscSource.Selection.IsColumns() || cscSource.Selection.IsAll())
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
