/*
 * Edits a view's row sort in a modal dialog and applies it with undo support. The dialog starts
 * with a copy of the current sort; with the first parameter true, the last clicked column is added
 * at the top, ascending. On OK with a different sort, a ViewTable saves its current sort and row
 * order before the new sort is assigned. Undo and Redo each snapshot the present state for the
 * other side before restoring their own, so they alternate.
 */
using System;
using System.Windows.Forms;

using WelmeLio.Core.DynamicTable.Grid.Interfaces;
using WelmeLio.Core.DynamicTable.ReportSource;
using WelmeLio.Core.DynamicTable.ReportSource.RowManipulation;
using WelmeLio.Core.DynamicTable.ReportSource.Views;
using View = WelmeLio.Core.DynamicTable.ReportSource.Views.View;
using WelmeLio.Core.Forms.CommandStructure.Commands;
using WelmeLio.Core.Forms.CommandStructure.Extension;
using WelmeLio.Core.Forms.CommandStructure.Interfaces;

using WelmeLio.Editor.WinGUI.Forms.Presentation;
using WelmeLio.Core.Collections.IDCollection;

namespace WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdsView
{
    public class CmdSortEdit : ICommandUndo, ICommandPersist
    {
        /// <summary>
        /// Captured by Execute so that Undo and Redo later act on the same grid and view.
        /// </summary>
        private ICellSelectionContainer _vwTarget;
        private View _viewUpdate;

        // Undo:
        private IDIndexStatic64<Row> _indexUndo = null;
        /// <summary>
        /// Sort that Undo restores together with _indexUndo.
        /// </summary>
        private RowSort _rsUndo;

        // Redo:
        private IDIndexStatic64<Row> _indexRedo = null;
        /// <summary>
        /// Sort that Redo restores together with _indexRedo; both are filled by Undo.
        /// </summary>
        private RowSort _rsRedo;

        private CmdSortEdit() : base() { }

        public bool Execute(ITarget target, object[] aobjParams)
        {
            // The first parameter defaults to false; when true, the column under the last hit is
            // proposed as the first sort key.
            bool blnGoto = aobjParams.GetParameterAt<bool>(0, false);

            _vwTarget = (ICellSelectionContainer)target.Control;
            _viewUpdate = _vwTarget.DataSource as View;

            if (_viewUpdate != null)
            {
                Form frmActive = Shared.FindForm(_vwTarget);
                using (Form_SortEdit frmEditor = new Form_SortEdit())
                {
                    // The dialog edits a copy, so the view's sort does not change unless OK is
                    // pressed and the result differs.
                    RowSortEditable rsTemp = new RowSortEditable(_viewUpdate.Rows.Sort);
                    // Undo snapshots are taken only for ViewTable views.
                    bool blnTrackSort = _viewUpdate is ViewTable;

                    if (blnGoto == true)
                    {
                        rsTemp.AddTop(_viewUpdate.Columns[_vwTarget.LastColumnIndexHit], RowSort.Direction.Ascending);
                    }
                    
                    if (frmActive != null)
                    {
                        frmEditor.Icon = frmActive.Icon;
                    }

                    frmEditor.Columns = _viewUpdate.Columns;
                    frmEditor.Sort = rsTemp;
                    if (frmEditor.ShowDialog(frmActive) == DialogResult.OK)
                    {
                        RowSort rsApply = new RowSort(frmEditor.Sort);

                        if (rsApply != _viewUpdate.Rows.Sort)
                        {
                            // The snapshot is taken before assignment and only for a non-empty
                            // sort, so clearing a ViewTable's sort cannot be undone and Execute
                            // returns false.
                            if (blnTrackSort == true && !rsApply.IsEmpty())
                            {
                                _rsUndo = _viewUpdate.Rows.Sort.Clone();
                                _indexUndo = _viewUpdate.Rows.GetRowOrder();
                            }

                            _viewUpdate.Rows.Sort = rsApply;

                            // For views other than a ViewTable, clearing the sort also restores
                            // the original row order.
                            if (blnTrackSort == false && rsApply.IsEmpty())
                            {
                                _viewUpdate.Rows.ApplyOrigionalRowOrder();
                            }
                        }
                    }
                }
				if (frmActive != null) frmActive.Activate();
			}

            // Success means an undo snapshot exists; cancelling, or leaving the sort unchanged,
            // returns false.
            return (_indexUndo != null);
        }
        /// <summary>
        /// Saves the current sort and order for Redo, restores the saved pair, then drops it, so a
        /// second Undo does nothing.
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
        /// Mirrors Undo: the present state becomes the new undo snapshot before the redo pair is
        /// applied.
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
    }
}
