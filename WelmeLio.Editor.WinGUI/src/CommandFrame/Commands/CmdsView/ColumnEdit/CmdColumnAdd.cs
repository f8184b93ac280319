/*
 * Inserts one new column into a ViewTable, next to the selection or the last clicked column, and
 * records the change for undo. Execute computes the insert index and brackets the add and the
 * selection moves between BeginCapture and EndCapture on the table's source. Undo and Redo
 * alternate by reversing the stored EditCapture; each reversal yields the capture for the opposite
 * step.
 */
using WelmeLio.Core.DynamicTable.Extensions;
using WelmeLio.Core.DynamicTable.GUI.Constant;
using WelmeLio.Core.DynamicTable.Grid.Interfaces;
using WelmeLio.Core.DynamicTable.ReportSource;
using WelmeLio.Core.DynamicTable.ReportSource.Capture;
using WelmeLio.Core.DynamicTable.ReportSource.Views;
using WelmeLio.Core.Forms.CommandStructure;
using WelmeLio.Core.Forms.CommandStructure.Attributes;
using WelmeLio.Core.Forms.CommandStructure.Extension;
using WelmeLio.Core.Forms.CommandStructure.Interfaces;

namespace WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdsView.ColumnEdit
{
    [CommandTargets(typeof(ICellSelectionContainer))]
    public class CmdColumnAdd : ICommandUndo
    {
        private EditCapture _ecUndo;
        private EditCapture _ecRedo;
        #region Construct

        protected CmdColumnAdd() { }

        #endregion


        #region ICommand Members

        public bool Execute(ITarget target, params object[] aobjParams)
        {
            var cscSource = (ICellSelectionContainer)target.Control;
            // Parameter 0 picks the side (default Before). Parameter 1 picks the selection block
            // (default true) or, when false, the last hit column as the anchor.
            var cpPlace = aobjParams.GetParameterAt(0, CellPlacement.Before);
            var bolBlock = aobjParams.GetParameterAt(1, true);

            var intIndex = -1;
            var viewTable = cscSource.DataSource as ViewTable;

            if (viewTable != null)
            {
                switch (cpPlace)
                {
                    case CellPlacement.Before:
                        if (bolBlock)
                        {
                            // Example: with columns 2 to 4 selected, Before gives 2 and After
                            // gives 5. With the block flag false and LastColumnIndexHit 3, they
                            // give 3 and 4.
                            intIndex = cscSource.Selection.Bounds.LeftColumn;
                        }
                        else
                        {
                            intIndex = cscSource.LastColumnIndexHit;
                        }
                        break;
                    case CellPlacement.After:
                        if (bolBlock)
                        {
                            intIndex = cscSource.Selection.Bounds.RightColumn + 1;
                        }
                        else
                        {
                            intIndex = cscSource.LastColumnIndexHit + 1;
                        }
                        break;
                }

                // Any other placement leaves -1 here. Any index that IsIndexInRange rejects
                // becomes Count, which appends the column at the end.
                if (!viewTable.Columns.IsIndexInRange(intIndex)) intIndex = viewTable.Columns.Count;

                viewTable.Source.BeginCapture();

                var brefNew = viewTable.ColumnAdd(intIndex);
                cscSource.SelectColumn(brefNew);
                cscSource.GotoColumn(brefNew);

                // Execute returns true only if the capture recorded at least one change.
                _ecUndo = viewTable.Source.EndCapture();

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
                // ReverseChanges reverts the captured edits and returns a capture that reapplies
                // them. Clearing _ecUndo stops a repeated Undo from reverting twice.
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

            if (cscSource != null && cscSource.DataSource is ViewTable)
            {
                return CommandState.Enabled;
            }

            return CommandState.Disabled;
        }

        #endregion

        #endregion
    }
}
