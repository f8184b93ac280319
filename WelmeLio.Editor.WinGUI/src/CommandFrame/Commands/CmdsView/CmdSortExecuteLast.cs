/*
 * Reapplies a view's last sort as an undoable command. For a ViewTable, Execute first snapshots
 * the current sort and row order, then clears the sort and sets it to LastSort. Undo and Redo swap
 * between saved orders: each captures the current order for the opposite operation, applies its
 * own snapshot, then clears that snapshot so it applies once per swap. Execute returns true only
 * when a snapshot exists.
 */
using WelmeLio.Core.Collections.IDCollection;
using WelmeLio.Core.DynamicTable.Grid.Interfaces;
using WelmeLio.Core.DynamicTable.ReportSource;
using WelmeLio.Core.DynamicTable.ReportSource.RowManipulation;
using WelmeLio.Core.DynamicTable.ReportSource.Views;
using WelmeLio.Core.Forms.CommandStructure;
using WelmeLio.Core.Forms.CommandStructure.Interfaces;

namespace WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdsView
{
    public class CmdSortExecuteLast : ICommandUndo
    {
        private ICellSelectionContainer _vwTarget;
        private View _viewUpdate;
        private IDIndexStatic64<Row> _indexUndo;
        private RowSort _rsUndo;
        private IDIndexStatic64<Row> _indexRedo;
        private RowSort _rsRedo;
        private CmdSortExecuteLast()
        {

        }

        public bool Execute(ITarget target, object[] aobjParams)
        {
            _vwTarget = (ICellSelectionContainer)target.Control;

            _viewUpdate = _vwTarget.DataSource as View;

            if (_viewUpdate != null)
            {
                // Only table views are snapshotted. Other views are still re-sorted below, but
                // with no snapshot Execute returns false and Undo has nothing to restore.
                if (_viewUpdate is ViewTable)
                {
                    _rsUndo = _viewUpdate.Rows.Sort.Clone();
                    _indexUndo = _viewUpdate.Rows.GetRowOrder();
                }
                _viewUpdate.Rows.Sort = RowSort.Empty;
                _viewUpdate.Rows.Sort = _viewUpdate.Rows.LastSort;
            }

            return _indexUndo != null;

        }
        public void Undo()
        {
            // Without a snapshot, whether none was taken or it was already applied, Undo does
            // nothing.
            if (_indexUndo != null)
            {
                // The current sort and order are saved for Redo before the earlier ones are
                // restored.
                _rsRedo = _viewUpdate.Rows.Sort.Clone();
                _indexRedo = _viewUpdate.Rows.GetRowOrder();
                _viewUpdate.Rows.ApplyRowOrder(_indexUndo, _rsUndo);
                _indexUndo = null;
            }
        }
        public void Redo()
        {
            if (_indexRedo != null)
            {
                // Mirrors Undo: the current state is saved as the new undo snapshot before the
                // redo order is applied.
                _rsUndo = _viewUpdate.Rows.Sort.Clone();
                _indexUndo = _viewUpdate.Rows.GetRowOrder();
                _viewUpdate.Rows.ApplyRowOrder(_indexRedo, _rsRedo);
                _indexRedo = null;
            }
        }
        public static CommandState GetCommandState(ITarget target)
        {
            var view = ((ICellSelectionContainer)target.Control).DataSource as View;

            // On only for a View whose last sort is not empty; any other data source gives None.
            if (view != null && view.Rows.LastSort != RowSort.Empty)
            {
                return CommandState.On;
            }
            return CommandState.None;
        }
    }
}
