/*
 * Applies a one-column sort to a View-backed grid with undo support. Parameters are the column and
 * an ascending flag; the flag defaults to false, so the default is descending. On a ViewTable, the
 * current sort and row order are saved first. The column is then combined into the sort with +=
 * for ascending or %= otherwise. Undo and Redo swap saved and current sort and order, each keeping
 * the state it replaced.
 */
using System.Windows.Forms;

using WelmeLio.Core.Forms.CommandStructure;
using WelmeLio.Core.Forms.CommandStructure.Commands;
using WelmeLio.Core.Forms.CommandStructure.Extension;
using WelmeLio.Core.Forms.CommandStructure.Interfaces;

using WelmeLio.Core.DynamicTable.Grid.Interfaces;
using WelmeLio.Core.DynamicTable.ReportSource;
using WelmeLio.Core.DynamicTable.ReportSource.Views;
using View = WelmeLio.Core.DynamicTable.ReportSource.Views.View;

using WelmeLio.Core.Collections.IDCollection;
using WelmeLio.Core.DynamicTable.ReportSource.RowManipulation;

namespace WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdsView
{
    public class CmdSortExecute : ICommandUndo, ICommandPersist
    {
        /// <summary>
        /// Set by Execute and reused by Undo and Redo, so both act on the view that was sorted.
        /// </summary>
        private ICellSelectionContainer _vwTarget;
        private View _viewUpdate;

        // Undo:
        private IDIndexStatic64<Row> _indexUndo = null;
        /// <summary>
        /// Sort restored with _indexUndo; both are taken before the change.
        /// </summary>
        private RowSort _rsUndo;

        // Redo:
        private IDIndexStatic64<Row> _indexRedo = null;
        /// <summary>
        /// Sort restored with _indexRedo; both are filled when Undo runs.
        /// </summary>
        private RowSort _rsRedo;

		private CmdSortExecute() : base() { }
		
		public bool Execute(ITarget target, object[] aobjParams)
        {
            _vwTarget = (ICellSelectionContainer)target.Control;
            _viewUpdate = _vwTarget.DataSource as View;

            if (_viewUpdate != null)
            {
                // A missing column leaves the sort untouched.
                Column objColumn = aobjParams.GetParameterAt<Column>(0, null);
                bool blnAscending = aobjParams.GetParameterAt<bool>(1, false);

                if (objColumn != null)
                {
                    // Only a ViewTable gets an undo snapshot; other views are sorted with no way
                    // back through this command.
                    if (_viewUpdate is ViewTable)
                    {
                        _rsUndo = _viewUpdate.Rows.Sort.Clone();
                        _indexUndo = _viewUpdate.Rows.GetRowOrder();
                    }

                    if (blnAscending)
                    {
                        _viewUpdate.Rows.Sort += objColumn;
                    }
                    else
                    {
                        _viewUpdate.Rows.Sort %= objColumn;
                    }
                }
            }

            // True only when a snapshot was stored, so sorting a view that is not a ViewTable
            // returns false.
            return (_indexUndo != null);
        }
        /// <summary>
        /// The current state is taken for Redo before the saved order and sort are applied;
        /// clearing _indexUndo makes Undo run once per Redo.
        /// </summary>
        public void Undo()
        {
            if (_indexUndo != null)
            {
                _rsRedo = _viewUpdate.Rows.Sort.Clone();
                _indexRedo = _viewUpdate.Rows.GetRowOrder();

                _viewUpdate.Rows.ApplyRowOrder(_indexUndo, _rsUndo);
                _indexUndo = null;
            }
        }
        /// <summary>
        /// Saves the present order as the new undo snapshot before reapplying the redo pair.
        /// </summary>
        public void Redo()
        {
            if (_indexRedo != null)
            {
                _rsUndo = _viewUpdate.Rows.Sort.Clone();
                _indexUndo = _viewUpdate.Rows.GetRowOrder();

                _viewUpdate.Rows.ApplyRowOrder(_indexRedo, _rsRedo);
                _indexRedo = null;
            }
        }

        /// <summary>
        /// Always enabled; Execute decides whether a View and a column are available.
        /// </summary>
        public static CommandState GetCommandState(ITarget target)
        {
            return CommandState.Enabled;
        }
    }
}
