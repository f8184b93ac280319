/*
 * Base for commands that move the selected block of whole rows within a View, with undo and redo.
 * Execute keeps the container, view and offset in fields because Undo and Redo reuse them later.
 * It moves the block with MoveBlock and keeps the block position MoveBlock returns. Undo moves
 * that block back by the negated offset and Redo moves it again, each storing the block returned
 * for the next step.
 */
using WelmeLio.Core.DynamicTable.Grid.Interfaces;
using WelmeLio.Core.DynamicTable.ReportSource.Shared;
using WelmeLio.Core.DynamicTable.ReportSource.Views;
using WelmeLio.Core.Forms.CommandStructure;
using WelmeLio.Core.Forms.CommandStructure.Attributes;
using WelmeLio.Core.Forms.CommandStructure.Interfaces;

namespace WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdsView.RowEdit
{
    [CommandTargets(typeof(ICellSelectionContainer))]
    public abstract class CmdRowMove : ICommandUndo, ICommandPersist
    {
        private ICellSelectionContainer _cscSource;

        private View _viewUpdate;
        private int _intOffset;

        private BlockRef _ecUndo;
        private BlockRef _ecRedo;

        #region Construct

        /// <summary>
        /// Defaults to Down; each subclass sets its own direction in its constructor.
        /// </summary>
        private Shared.MovementVirtical _movement = Shared.MovementVirtical.Down;
        protected CmdRowMove() { }

        #endregion


        #region Properties

        protected Shared.MovementVirtical Movement
        {
            get { return _movement; }
            set { _movement = value; }
        }

        #endregion


        #region ICommand Members

        public bool Execute(ITarget target, params object[] aobjParams)
        {
            _cscSource = (ICellSelectionContainer)target.Control;
            _viewUpdate = _cscSource.DataSource as View;

            if (_viewUpdate != null && _cscSource.Selection.IsRows())
            {
                // Describes the selected rows as Height rows starting at TopRow; its Index is
                // later compared with where the block ended up.
                var newSel = new BlockRef(_cscSource.Selection.Bounds.TopRow, _cscSource.Selection.Bounds.Height);

                switch (_movement)
                {
                    case Shared.MovementVirtical.Top:
                        // Example: with rows 3 to 5 selected, Top gives -3 and Up gives -1. In a
                        // 10-row view, Bottom gives 10 - 5 = 5.
                        _intOffset = _cscSource.Selection.Bounds.TopRow * -1;
                        break;
                    case Shared.MovementVirtical.Up:
                        _intOffset = -1;
                        break;
                    case Shared.MovementVirtical.Down:
                        _intOffset = 1;
                        break;
                    case Shared.MovementVirtical.Bottom:
                        _intOffset = (_viewUpdate.Rows.Count - _cscSource.Selection.Bounds.BottomRow);
                        break;
                }

                _ecUndo = _viewUpdate.Rows.MoveBlock(newSel, _intOffset);

                if (_ecUndo != null)
                {
                    _cscSource.SelectRows(_ecUndo.Index, _ecUndo.Count);

                    // Moving up puts the cursor on the first moved row and moving down on the
                    // last, so it sits on the leading edge of the block.
                    if (_intOffset < 0)
                    {
                        _cscSource.GotoRow(_ecUndo.Index);
                    }
                    else
                    {
                        _cscSource.GotoRow(_ecUndo.Index + (_ecUndo.Count - 1));
                    }

                    var viewTable = _viewUpdate as ViewTable;

                    if (viewTable != null)
                    {
                        // The offset is reset to the distance the block really moved, so Undo
                        // returns it exactly. Only a ViewTable source reports success.
                        _intOffset = _ecUndo.Index - newSel.Index;
                        return true;
                    }
                }
            }

            return false;
        }

        #endregion


        #region ICommandUndo Members

        public void Undo()
        {
            if (_ecUndo != null)
            {
                // Undo and Redo use the stored _viewUpdate, not the current selection, so they act
                // on the view that Execute changed.
                _ecRedo = _viewUpdate.Rows.MoveBlock(_ecUndo, _intOffset * -1);
                _ecUndo = null;
            }
        }
        public void Redo()
        {
            if (_ecRedo != null)
            {
                _ecUndo = _viewUpdate.Rows.MoveBlock(_ecRedo, _intOffset);
                _ecRedo = null;
            }
        }
        #endregion

    }
}
