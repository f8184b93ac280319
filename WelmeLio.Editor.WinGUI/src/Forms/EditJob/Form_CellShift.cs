using System;
using System.Windows.Forms;
using WelmeLio.Core.Forms.CommandStructure;
using WelmeLio.Core.Forms.CommandStructure.Interfaces;
using WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdsView.CellEdit;
using WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdsView.CellShift;
using Shared;

namespace WelmeLio.Editor.WinGUI.Forms.EditJob
{
    /// <summary>
    /// Tool window with four direction buttons that insert, delete, shift or rotate the selected
    /// cells through the main form's commands.
    /// </summary>
    public partial class Form_CellShift : Form
    {
        public enum ShiftMode
        {
            Insert,
            Delete,
            Shift,
            Rotate
        }

        private ShiftMode _mode = ShiftMode.Shift;
        private CommandBroker _cmdBroker;

        public Form_CellShift()
        {
            InitializeComponent();
            UpdateMode();
        }

        /// <summary>
        /// The mode the buttons work in; it may change while the window is open.
        /// </summary>
        public ShiftMode Rotate
        {
            set
            {
                _mode = value;
                UpdateMode();
            }
        }

        /// <summary>
        /// The buttons are bound to the broker's commands, so it also keeps them enabled only
        /// when the selection allows the move.
        /// </summary>
        public CommandBroker CommandBroker
        {
            get { return _cmdBroker; }
            set
            {
                if (_cmdBroker != null)
                {
                    _cmdBroker.SourceControls.Remove(btnUp);
                    _cmdBroker.SourceControls.Remove(btnDown);
                    _cmdBroker.SourceControls.Remove(btnLeft);
                    _cmdBroker.SourceControls.Remove(btnRight);
                }

                _cmdBroker = value;
                UpdateMode();
            }
        }

        private void UpdateMode()
        {
            switch (_mode)
            {
                case ShiftMode.Insert: Text = "Insert Cells"; break;
                case ShiftMode.Delete: Text = "Delete Cells"; break;
                case ShiftMode.Shift: Text = "Shift Cells"; break;
                case ShiftMode.Rotate: Text = "Rotate Cells"; break;
            }

            if (_cmdBroker != null)
            {
                // Binding a button again replaces its earlier command.
                BindButton(btnUp, Direction.Up, typeof(CmdCellShiftUp));
                BindButton(btnDown, Direction.Down, typeof(CmdCellShiftDown));
                BindButton(btnLeft, Direction.Left, typeof(CmdCellShiftLeft));
                BindButton(btnRight, Direction.Right, typeof(CmdCellShiftRight));
            }
        }

        private void BindButton(Button btnSource, Direction dir, Type typeShift)
        {
            switch (_mode)
            {
                case ShiftMode.Insert: _cmdBroker.SourceControls.Add(btnSource, typeof(CmdCellInsert), dir); break;
                case ShiftMode.Delete: _cmdBroker.SourceControls.Add(btnSource, typeof(CmdCellDelete), dir); break;
                default: _cmdBroker.SourceControls.Add(btnSource, typeShift, new InitializeCommandDelegate(InitializeShift)); break;
            }
        }

        /// <summary>
        /// A shift command wraps the edge cell round by default; plain Shift mode turns that off.
        /// </summary>
        private void InitializeShift(ICommand cmdInit)
        {
            if (cmdInit is CmdCellShift cmdShift)
                cmdShift.Rotate = _mode == ShiftMode.Rotate;
        }
    }
}
