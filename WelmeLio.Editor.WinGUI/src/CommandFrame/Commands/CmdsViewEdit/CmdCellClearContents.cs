/*
 * Clears the contents of the selected cells in a document view as an undoable command. Execute
 * wraps the blanking in a capture on the view's source, so the returned EditCapture records the
 * changes it made. Undo and Redo then hand that capture back and forth between _ecUndo and
 * _ecRedo. Each ReverseChanges call applies the reversal and returns a capture that would reverse
 * it again. Redo does nothing until an Undo has filled _ecRedo.
 */
using WelmeLio.Core.Forms.CommandStructure;
using WelmeLio.Core.Forms.CommandStructure.Interfaces;
using WelmeLio.Core.DynamicTable.ReportSource;
using WelmeLio.Core.DynamicTable.ReportSource.Views;
using WelmeLio.Core.DynamicTable.Extensions;
using WelmeLio.Core.DynamicTable.Interfaces;
using WelmeLio.Editor.WinGUI.ViewControl;

namespace WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdsViewEdit
{
    public class CmdCellClearContents : ICommandUndo, ICommand
    {
        #region Instance Variables

        /// <summary>
        /// Changes to reverse on Undo; null after an Undo until a Redo refills it.
        /// </summary>
        private EditCapture _ecUndo;
        private EditCapture _ecRedo;

        #endregion

        #region Constructors

        protected CmdCellClearContents()
        {
        }

        #endregion

        #region ICommand Members

        public bool Execute(ITarget target, object[] aobjParams)
        {
            Control_ViewDocument ctViewDoc = (Control_ViewDocument)target.Control;

            if (!ctViewDoc.Selection.IsEmpty())
            {
                // BeginCapture and EndCapture bracket the edit so that the capture holds just the
                // cell changes made by RangeBlank.
                ctViewDoc.DataView.Source.BeginCapture();
                View vwView = ctViewDoc.DataView;
                vwView.RangeBlank((IStoreEnumerator)ctViewDoc.Selection);
                _ecUndo = ctViewDoc.DataView.Source.EndCapture();
            }

            // Returns false when blanking changed no cells, e.g. when every selected cell was
            // already empty.
            return (_ecUndo.ChangeCount > 0);
        }

        #endregion

        #region ICommandUndo Members

        public void Undo()
        {
            if (_ecUndo != null)
            {
                // The capture returned here undoes the undo and so becomes the redo record;
                // clearing _ecUndo makes a second Undo a no-op.
                _ecRedo = _ecUndo.ReverseChanges();
                _ecUndo = null;
            }
        }

        #endregion

        #region Redo Members

        public void Redo()
        {
            if (_ecRedo != null)
            {
                _ecUndo = _ecRedo.ReverseChanges();
                _ecRedo = null;
            }
        }

        #endregion

        #region Static Methods

        public static CommandState GetCommandState(ITarget target)
        {
            Control_ViewDocument ctViewDoc = target.Control as Control_ViewDocument;

            if (ctViewDoc != null && !ctViewDoc.Selection.IsEmpty())
                return CommandState.Enabled;

            return CommandState.Disabled;
        }

        #endregion
    }
}
