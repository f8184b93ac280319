/*
 * Deletes either all selected columns or only the column last hit, as one undoable edit. Execute
 * wraps the deletion in both an edit capture on the view's source and a large-update bracket on
 * the main form. The capture's recording is then reversed back and forth by Undo and Redo. The
 * form found during Execute is kept in a field so that Undo and Redo can use the same large-update
 * bracket.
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
    public class CmdColumnDelete : ICommandUndo
    {
        /// <summary>
        /// Set only in Execute, and Undo and Redo use it only when a capture exists, which only
        /// happens after Execute.
        /// </summary>
        Form_Main _frmMain;
        EditCapture _ecUndo;
        EditCapture _ecRedo;

        internal CmdColumnDelete()
        { }

        public bool Execute(ITarget target, Object[] aobjParams)
        {
            Control_ViewDocument cv = (Control_ViewDocument)target.Control;
            // The first parameter defaults to true, which deletes every selected column.
            bool bDeleteAllColumns = aobjParams.GetParameterAt(0, true);
            _frmMain = (Form_Main)target.Control.FindForm();
            // The capture opens before BeginLargeUpdate and closes after EndLargeUpdate, so the
            // large-update bracket sits inside it.
            cv.DataView.Source.BeginCapture();
            _frmMain.BeginLargeUpdate();
            // Even when false is passed, all selected columns are deleted if the last hit column
            // lies inside the selection. Only a hit column outside the selection is deleted alone.
            bDeleteAllColumns = bDeleteAllColumns || cv.Selection.Bounds.ContainsColumn(cv.LastColumnIndexHit);
            if (bDeleteAllColumns)
                ViewExtensions.ColumnsDelete(cv.DataView, cv.Selection);
            else
                ViewExtensions.ColumnDelete(cv.DataView, cv.LastColumnIndexHit);


            // The selection call runs inside both brackets, before either is closed.
            cv.SelectAll(false);
            _frmMain.EndLargeUpdate();
            _ecUndo = cv.DataView.Source.EndCapture();

            return true;
        }

        public void Undo()
        {
            if (_ecUndo != null)
            {
                // The reversal runs inside the same large-update bracket that Execute uses.
                _frmMain.BeginLargeUpdate();
                _ecRedo = _ecUndo.ReverseChanges();
                _ecUndo = null;
                _frmMain.EndLargeUpdate();
            }
        }

        public void Redo()
        {
            if (_ecRedo != null)
            {
                _frmMain.BeginLargeUpdate();

                _ecUndo = _ecRedo.ReverseChanges();
                _ecRedo = null;

                _frmMain.EndLargeUpdate();
            }

        }

        /// <summary>
        /// Returns None rather than Enabled when there is a selection or a last hit column, where
        /// -1 means no column was hit. In every other case, including a target that is not a
        /// Control_ViewDocument, it returns Disabled.
        /// </summary>
        public static CommandState GetCommandState(ITarget target)
        {
            Control_ViewDocument cv = target.Control as Control_ViewDocument;

            if (cv != null)
            {
                if (!cv.Selection.IsEmpty() || cv.LastColumnIndexHit != -1)
                    return CommandState.None;
            }

            return CommandState.Disabled;
        }

    }
}
