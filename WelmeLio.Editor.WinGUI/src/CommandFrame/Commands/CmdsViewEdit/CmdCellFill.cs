/*
 * Fills a block selection in one direction as a single undoable edit. The base class holds the
 * direction in _dirFill, which defaults to Down, and subclasses change it through the Fill
 * property in their constructors. Execute runs the matching ViewExtensions fill on the selection
 * bounds between BeginCapture and EndCapture. Undo and Redo swap the resulting recording between
 * the two capture fields in the same way as the other edit commands. CmdCellFillUp sets the
 * direction to Up and is enabled only for a block more than one row tall.
 */
using WelmeLio.Core.Forms.Controls;
using WelmeLio.Core.Forms.CommandStructure.Extension;
using WelmeLio.Core.Forms.CommandStructure;
using WelmeLio.Core.Forms.CommandStructure.Interfaces;
using WelmeLio.Core.DynamicTable;
using WelmeLio.Core.DynamicTable.ReportSource.Views;
using WelmeLio.Core.DynamicTable.Extensions;
using WelmeLio.Core.DynamicTable.ReportSource;
using WelmeLio.Core.DynamicTable.ReportSource.Columns;
using WelmeLio.Core.DynamicTable.CV;
using WelmeLio.Core.DynamicTable.CellStyles;
using WelmeLio.Core.DynamicTable.CellOperation;
using WelmeLio.Core.DynamicTable.Interfaces;
using WelmeLio.Core.DynamicTable.ReportSource.Rows;
using WelmeLio.ApplicationCore.Common.Settings;
using WelmeLio.ApplicationCore.Common.FileOperations;

using WelmeLio.Editor.WinGUI.ViewControl;
using WelmeLio.Editor.WinGUI.ViewControl.Column;
using WelmeLio.Editor.WinGUI.ViewControl.Handler;
using WelmeLio.Editor.WinGUI.ViewControl.UndoRedo;
using WelmeLio.Editor.WinGUI.ViewControl.ViewCellStyles;
using WelmeLio.Editor.WinGUI.Panels;
using WelmeLio.Editor.WinGUI.Common;

using WelmeLio.Core.Text.Gui.Controls;
using WelmeLio.Core.Text.Gui.Forms;
using WelmeLio.Core.Text.PageElements;
using WelmeLio.Core.Text.Tags;
using WelmeLio.Core.Text.Tags.IO;
using WelmeLio.Core.Text.Tags.Location;
using WelmeLio.Core.Text.Styles;
using WelmeLio.Core.Text.Sources;

using System;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdsViewEdit
{
    public class CmdCellFill : ICommandUndo
    {
        EditCapture _ecUndo;
        EditCapture _ecRedo;
        /// <summary>
        /// Read only by Execute, so a subclass must set it through Fill before Execute runs.
        /// </summary>
        CmdConstants.Direction _dirFill = CmdConstants.Direction.Down;

        /// <summary>
        /// Protected, so only derived commands such as CmdCellFillUp can choose the direction.
        /// </summary>
        protected CmdConstants.Direction Fill
        {
            get { return _dirFill; }
            set { _dirFill = value; }
        }

        protected CmdCellFill()
        { }

        public bool Execute(ITarget target, Object[] aobjParams)
        {
            Control_ViewDocument cli = (Control_ViewDocument)target.Control;
            // Only block selections are filled. For any other selection nothing is captured,
            // _ecUndo keeps its previous value, and true is still returned.
            if (cli.Selection.IsBlock())
            {
                // Record input
                cli.DataView.Source.BeginCapture();

                // Do Work
                View v = cli.DataView;

                // The selection bounds are passed unchanged, so the fill never reaches beyond the
                // selected block.
                switch (_dirFill)
                {
                    case CmdConstants.Direction.Down:
                        ViewExtensions.RangeFillDown(v, cli.Selection.Bounds); break;
                    case CmdConstants.Direction.Up:
                        ViewExtensions.RangeFillUp(v, cli.Selection.Bounds); break;
                    case CmdConstants.Direction.Right:
                        ViewExtensions.RangeFillRight(v, cli.Selection.Bounds); break;
                    case CmdConstants.Direction.Left:
                        ViewExtensions.RangeFillLeft(v, cli.Selection.Bounds); break;
                    // An unlisted direction makes no change, but the capture is still ended and
                    // stored.
                    default:
                        break;
                }

                // Ending the capture stores the fill as one recording that Undo can reverse in a
                // single step.
                _ecUndo = cli.DataView.Source.EndCapture();

            }
            return true;
        }

        /// <summary>
        /// Each call uses up the recording it reverses and stores the returned one for the opposite
        /// step.
        /// </summary>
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
    }

    public class CmdCellFillUp : CmdCellFill
    {

        private CmdCellFillUp()
        {
            this.Fill = CmdConstants.Direction.Up;
        }

        /// <summary>
        /// A block with a Height of 1 disables the command, as does any non-block selection or a
        /// target that is not a Control_ViewDocument.
        /// </summary>
        public static CommandState GetCommandState(ITarget target)
        {
            Control_ViewDocument cli = target.Control as Control_ViewDocument;

            if (cli != null)
            {
                if (cli.Selection.IsBlock())
                {
                    if (cli.Selection.Bounds.Height > 1)

                        return CommandState.Enabled;
                }
            }

            return CommandState.Disabled;
        }
    }
}
