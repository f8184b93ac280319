/*
 * Deletes rows from a View, either one row given by index or all rows of the current selection,
 * and records the change for undo. The deletion runs between BeginCapture and EndCapture on the
 * view's source. Undo and Redo then reverse the resulting EditCapture back and forth.
 */
using WelmeLio.Core.DynamicTable.Extensions;
using WelmeLio.Core.DynamicTable.Grid.Interfaces;
using WelmeLio.Core.DynamicTable.ReportSource.Capture;
using WelmeLio.Core.DynamicTable.ReportSource.Views;
using WelmeLio.Core.Forms.CommandStructure;
using WelmeLio.Core.Forms.CommandStructure.Extension;
using WelmeLio.Core.Forms.CommandStructure.Interfaces;

namespace WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdsView.RowEdit
{
    public class CmdRowDelete : ICommandUndo
    {
        private EditCapture _ecUndo;
        private EditCapture _ecRedo;


        #region Construct

        public CmdRowDelete() { }

        #endregion


        #region ICommand Members

        public bool Execute(ITarget target, params object[] aobjParams)
        {
            var cscSource = (ICellSelectionContainer)target.Control;
            // Parameter 0 is a row index; the default of -1 means the selection is deleted
            // instead.
            var intIndex = aobjParams.GetParameterAt(0, -1);

            var view = cscSource.DataSource as View;

            if (view != null)
            {
                view.Source.BeginCapture();

                if (intIndex != -1)
                {
                    view.RowDelete(intIndex);
                }
                else
                {
                    // TopRow is read before the delete, so the row that now occupies that position
                    // can be selected afterwards.
                    var intRow = cscSource.Selection.Bounds.TopRow;
                    view.RowsDelete(cscSource.Selection);
                    cscSource.SelectRow(intRow);
                }

                _ecUndo = view.Source.EndCapture();

                // Execute returns true only when the capture recorded changes, for example not
                // when the selection held nothing to delete.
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
                // Each reversal returns the capture for the opposite step, and the spent capture
                // is cleared so it cannot be applied twice.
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

            // Enabled only for a non-empty selection on a View, even though Execute with an
            // explicit index does not read the selection.
            if (cscSource != null && cscSource.DataSource is View && !cscSource.Selection.IsEmpty())
            {
                return CommandState.Enabled;
            }
            else
            {
                return CommandState.Disabled;
            }
        }

        #endregion

        #endregion

    }
}
