/*
 * Deletes the selected cells and closes the gap by moving the neighbouring cells toward it, as one
 * undoable edit. Execute starts at the selection, stretches that rectangle to one edge of the view
 * and shifts it by the selection's height or width. Every change made in between is recorded in an
 * EditCapture. Undo and Redo then pass that recording back and forth between the two capture
 * fields. GetCommandState enables the command only for a non-empty selection that is neither whole
 * columns nor whole rows.
 */
using WelmeLio.Core.Forms.Controls;
using WelmeLio.Core.Forms.CommandStructure;
using WelmeLio.Core.Forms.CommandStructure.Extension;
using WelmeLio.Core.Forms.CommandStructure.Interfaces;

using WelmeLio.Core.DynamicTable;
using WelmeLio.Core.DynamicTable.ReportSource;
using WelmeLio.Core.DynamicTable.ReportSource.Views;
using WelmeLio.Core.DynamicTable.ReportSource.Columns;
using WelmeLio.Core.DynamicTable.CV;
using WelmeLio.Core.DynamicTable.CellStyles;
using WelmeLio.Core.DynamicTable.CellOperation;
using WelmeLio.Core.DynamicTable.Extensions;
using WelmeLio.Core.DynamicTable.Interfaces;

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
    public class CmdCellDelete : ICommandUndo
    {
        /// <summary>
        /// _ecUndo holds the recording from the last Execute or Redo, and _ecRedo holds the one
        /// returned by the last Undo. Each Undo or Redo clears the field it reverses, so a second
        /// Undo in a row does nothing.
        /// </summary>
        EditCapture _ecUndo;
        EditCapture _ecRedo;

        protected CmdCellDelete()
        { }

        public bool Execute(ITarget target, Object[] aobjParams)
        {
            Control_ViewDocument cli = (Control_ViewDocument)target.Control;
            // The first parameter gives the shift direction and defaults to Down when it is not
            // supplied.
            CmdConstants.Direction dirShift = aobjParams.GetParameterAt(0,CmdConstants.Direction.Down);
            // Only works when there is actually a selection
            if (!cli.Selection.IsEmpty())
            {
                View v = cli.DataView;
                // crExtended starts at the selection bounds and is then stretched to the edge of
                // the view on the side the selection moves toward.
                CellRect crExtended = new CellRect(cli.Selection.Bounds);
                int cExtent = 0;
                // Capture must begin before the first shift so that EndCapture returns every
                // change as one recording.
                cli.DataView.Source.BeginCapture();
                // cExtent is the distance to shift: the height for vertical moves and the width
                // for horizontal ones. For example, with a selection starting at row 3 in a 10-row
                // view, Up sets the bottom row to 9, so rows 3 to 9 move up by the selection's
                // height. Down instead sets the top row to 0.
                switch (dirShift)
                {
                    case CmdConstants.Direction.Up:
                        cExtent = crExtended.Height;
                        crExtended.BottomRow = v.Rows.Count - 1;
                        break;
                    case CmdConstants.Direction.Down:
                        cExtent = crExtended.Height;
                        crExtended.TopRow = 0;
                        break;
                    case CmdConstants.Direction.Left:
                        cExtent = crExtended.Width;
                        crExtended.RightColumn = v.Columns.Count - 1;
                        break;
                    case CmdConstants.Direction.Right:
                        cExtent = crExtended.Width;
                        crExtended.LeftColumn = 0;
                        break;
                }

               // Any direction not listed here shifts nothing, but the capture below is still
               // closed.
               switch (dirShift)
                {
                   
                    case CmdConstants.Direction.Down:
                        ViewExtensions.RangeShiftDown(v, crExtended, false, cExtent);
                        break;
                    case CmdConstants.Direction.Up:
                        ViewExtensions.RangeShiftUp(v, crExtended, false, cExtent);
                        break;
                    case CmdConstants.Direction.Right:
                        ViewExtensions.RangeShiftRight(v, crExtended, false, cExtent);
                        break;
                    case CmdConstants.Direction.Left:
                        ViewExtensions.RangeShiftLeft(v, crExtended, false, cExtent);
                        break;
                }

               _ecUndo = cli.DataView.Source.EndCapture();
            }
            return true;
        }

        /// <summary>
        /// Reversing the recording restores the deleted cells, and the capture it returns is kept
        /// for Redo.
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

        /// <summary>
        /// Whole-column or whole-row selections disable the command, as does a target that is not a
        /// Control_ViewDocument.
        /// </summary>
        public static CommandState GetCommandState(ITarget target)
        {
            Control_ViewDocument cv = target.Control as Control_ViewDocument;

            if (cv != null && !cv.Selection.IsEmpty() && !cv.Selection.IsColumns() && !cv.Selection.IsRows())
                return CommandState.Enabled;

            return CommandState.Disabled;
        }
    }
}
