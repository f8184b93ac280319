/*
 * Holds undoable editing commands for the active document view: merging or splitting rows and
 * columns, promoting a row to the header, turning the header back into a row, and editing the
 * column schema. Each command brackets its edit between BeginCapture and EndCapture on the view's
 * source and keeps the resulting EditCapture as its undo record. Undo and Redo call
 * ReverseChanges, which returns the capture for the opposite direction, so the two swap which
 * record is held. The four merge and split commands collect options in a modal dialog, then run
 * the edit as a background task with progress shown on the main form. The two header commands also
 * keep the document's HasHeader flag in step with the data.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using WelmeLio.Core.DynamicTable.ReportSource;
using WelmeLio.Core.DynamicTable.ReportSource.Views;
using WelmeLio.Core.DynamicTable.ReportSource.Capture;
using WelmeLio.Core.DynamicTable.Grid;
using WelmeLio.Core.DynamicTable.Grid.Interfaces;
using WelmeLio.Core.DynamicTable.DataOperation.Input;
using WelmeLio.Core.Forms.CommandStructure;
using WelmeLio.Core.Forms.CommandStructure.Extension;
using WelmeLio.Core.Forms.CommandStructure.Interfaces;
using WelmeLio.Core.Settings;
using WelmeLio.Core.DynamicTable.Extensions;
using WelmeLio.Core.DynamicTable;
using WelmeLio.Core.DynamicTable.Interfaces;
using WelmeLio.Core.Architecture.Threading.Background;
using WelmeLio.ApplicationCore.Forms;
using WelmeLio.Editor.WinGUI.ControlsView;
using WelmeLio.Editor.WinGUI.Forms;
using WelmeLio.Editor.WinGUI.Forms.EditJob;
using WelmeLio.Editor.WinGUI.Forms.Presentation;

namespace WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdsViewEdit
{
    #region Merge Rows

    /// <summary>
    /// Merges rows in a chosen range by key columns, running the work through
    /// AsynchronousOperations.RowsMerge.
    /// </summary>
    public class CmdRowMerge : ICommandUndo
    {
        private Form_Main _frmMain;
        /// <summary>
        /// This is the undo record from the last Execute or Redo; it is null before any run and
        /// after an Undo.
        /// </summary>
        private EditCapture _ecUndo;
        /// <summary>
        /// This is the redo record produced by Undo; Redo clears it again.
        /// </summary>
        private EditCapture _ecRedo;

        private CmdRowMerge()
        { // Dummy Default  Constructor
        } // (protected? public?) CmdRowMerge

        public bool Execute(ITarget target, object[] aobjParams)
        {
            bool bResult = false;

            _frmMain = (Form_Main)target.Control.FindForm();
            using (Form_RowMerge frmRowMerge = new Form_RowMerge())
            {
                Control_View cvActive = _frmMain.GetCurrentHost().ReportView;
                frmRowMerge.Icon = _frmMain.Icon;
                // The range option is offered only when the selection is made of whole rows and
                // spans more than one row; a single selected row falls back to the whole table.
                frmRowMerge.SelectedRows = cvActive.Selection.IsRows() &&
                                           (cvActive.Selection.Bounds.Height > 1);
                frmRowMerge.Columns = cvActive.DataView.Columns;
                // The columns of the current selection, copied into an array, become the
                // preselected key columns.
                frmRowMerge.KeyColumns = new System.Collections.Generic.List<Column>(((IStoreEnumerator)cvActive.Selection).CellColumns()).ToArray();

                if (frmRowMerge.ShowDialog(_frmMain) == DialogResult.OK)
                {
                    // Capture must start before the background task starts, so that every change
                    // the merge makes is recorded for undo.
                    cvActive.DataView.Source.BeginCapture();

                    // With a row selection the range runs from TopRow to BottomRow; otherwise it
                    // covers the whole view, so 10 rows give 0 to 9. An empty view gives 0 to -1.
                    AsynchronousOperations.RowsMergeParams params1 = new AsynchronousOperations.
                            RowsMergeParams
                        {
                            View = cvActive.DataView,
                            StartRow = frmRowMerge.SelectedRows
                                ? cvActive.Selection.Bounds.TopRow
                                : 0,
                            EndRow =
                                frmRowMerge.SelectedRows
                                    ? cvActive.Selection.Bounds.BottomRow
                                    : (cvActive.DataView.Rows.Count - 1),
                            KeyColumns = frmRowMerge.KeyColumns,
                            MatchCase = frmRowMerge.MatchCase,
                            Separator = frmRowMerge.Separator
                        };
                    IMonitored monitoredTask = _frmMain.BackgroundTasks.StartCallback(AsynchronousOperations.RowsMerge, params1);
                    _frmMain.BackgroundTasks.ProgressBackgroundTask("Merge Rows", monitoredTask, 250, true);

                    // The capture is closed only after the progress call returns, and the
                    // resulting EditCapture becomes the undo record.
                    _ecUndo = cvActive.DataView.Source.EndCapture();

                    // Success is reported only when changes were recorded; a cancelled dialog or
                    // an edit that recorded no changes returns false.
                    bResult = _ecUndo.ChangeCount > 0;
                } // if x
            } // using x
            _frmMain.Activate();

            return bResult;
        } // - Execute

        /// <summary>
        /// Reversing the undo record yields the redo record. Clearing _ecUndo makes a second Undo
        /// do nothing until Redo runs, and before any Execute both records are null, so Undo and
        /// Redo do nothing.
        /// </summary>
        public void Undo()
        {
            if (_ecUndo != null)
            {
                _ecRedo = _ecUndo.ReverseChanges();
                _ecUndo = null;
            } // if x
        } // - Undo

        /// <summary>
        /// Mirrors Undo: the redo record is reversed into a fresh undo record and then cleared.
        /// </summary>
        public void Redo()
        {
            if (_ecRedo != null)
            {
                _ecUndo = _ecRedo.ReverseChanges();
                _ecRedo = null;
            } // if x
        } // - Redo
    } // - Merge Rows

    #endregion

    #region Split Rows

    /// <summary>
    /// Splits rows on a chosen column and separator through AsynchronousOperations.RowsSplit; the
    /// range rules and undo handling match the row merge.
    /// </summary>
    public class CmdRowSplit : ICommandUndo
    {
        private Form_Main _frmMain;
        private EditCapture _ecUndo;
        private EditCapture _ecRedo;

        private CmdRowSplit()
        { // Dummy Default  Constructor
        } // (protected? public?) CmdRowSplit

        public bool Execute(ITarget target, object[] aobjParams)
        {
            // target.Control must be the document view itself, because its current cell is read
            // below.
            Control_ViewDocument cdActive = (Control_ViewDocument)target.Control;

            bool bResult = false;

            _frmMain = (Form_Main)target.Control.FindForm();
            using (Form_RowSplit frmRowSplit = new Form_RowSplit())
            {
                Control_View cvActive = _frmMain.GetCurrentHost().ReportView;
                frmRowSplit.Icon = _frmMain.Icon;
                frmRowSplit.SelectedRows = cvActive.Selection.IsRows() &&
                                           (cvActive.Selection.Bounds.Height > 1);
                frmRowSplit.Columns = cvActive.DataView.Columns;
                // The split column is preselected only when the current cell is a single cell, not
                // a full row, the whole table, or empty.
                if (!cdActive.CurrentCell.IsFullRow && !cdActive.CurrentCell.IsAll && !cdActive.CurrentCell.IsEmpty)
                {
                    frmRowSplit.SplitColumn = cvActive.DataView.Columns[cdActive.CurrentCell.Column];
                } // if x

                if (frmRowSplit.ShowDialog(_frmMain) == DialogResult.OK)
                {
                    cvActive.DataView.Source.BeginCapture();

                    AsynchronousOperations.RowsSplitParams params1 = new AsynchronousOperations.
                            RowsSplitParams
                        {
                            View = cvActive.DataView,
                            StartRow = frmRowSplit.SelectedRows
                                ? cvActive.Selection.Bounds.TopRow
                                : 0,
                            EndRow =
                                frmRowSplit.SelectedRows
                                    ? cvActive.Selection.Bounds.BottomRow
                                    : (cvActive.DataView.Rows.Count - 1),
                            SplitColumn = frmRowSplit.SplitColumn,
                            SplitOn = frmRowSplit.SplitOn,
                            CopyNew = frmRowSplit.CopyNew
                        };
                    IMonitored monitoredTask = _frmMain.BackgroundTasks.StartCallback(AsynchronousOperations.RowsSplit, params1);
                    _frmMain.BackgroundTasks.ProgressBackgroundTask("Split Rows", monitoredTask, 250, true);

                    _ecUndo = cvActive.DataView.Source.EndCapture();

                    bResult = _ecUndo.ChangeCount > 0;
                } // if x
            } // using x
            _frmMain.Activate();

            return bResult;
        } // - Execute

        public void Undo()
        {
            if (_ecUndo != null)
            {
                _ecRedo = _ecUndo.ReverseChanges();
                _ecUndo = null;
            } // if x
        } // - Undo

        public void Redo()
        {
            if (_ecRedo != null)
            {
                _ecUndo = _ecRedo.ReverseChanges();
                _ecRedo = null;
            } // if x
        } // - Redo
    } // - Split

    #endregion

    #region Merge Columns

    /// <summary>
    /// Merges several source columns into a target column through
    /// AsynchronousOperations.ColumnsMerge; unlike the row commands, its parameters carry no row
    /// range.
    /// </summary>
    public class CmdColumnMerge : ICommandUndo
    {
        private Form_Main _frmMain;
        private EditCapture _ecUndo;
        private EditCapture _ecRedo;

        private CmdColumnMerge()
        { // Dummy Default  Constructor
        } // (protected? public?) CmdColumnMerge

        public bool Execute(ITarget target, object[] aobjParams)
        {
            bool bResult = false;

            _frmMain = (Form_Main)target.Control.FindForm();
            using (Form_ColumnMerge frmColumnMerge = new Form_ColumnMerge())
            {
                Control_View cvActive = _frmMain.GetCurrentHost().ReportView;
                frmColumnMerge.Icon = _frmMain.Icon;
                frmColumnMerge.Columns = cvActive.DataView.Columns;
                // The columns of the selected cells become the initial source columns in the
                // dialog.
                frmColumnMerge.SourceColumns = new System.Collections.Generic.List<Column>(((IStoreEnumerator)cvActive.Selection).CellColumns()).ToArray();

                if (frmColumnMerge.ShowDialog(_frmMain) == DialogResult.OK)
                {
                    cvActive.DataView.Source.BeginCapture();

                    AsynchronousOperations.ColumnMergeParams params3 = new AsynchronousOperations.
                            ColumnMergeParams
                        {
                            View = cvActive.DataView,
                            SourceColumns = frmColumnMerge.SourceColumns,
                            DeleteSource = frmColumnMerge.DeleteSource,
                            Separator = frmColumnMerge.Separator,
                            TargetColumn = frmColumnMerge.TargetColumn
                        };
                    IMonitored monitoredTask = _frmMain.BackgroundTasks.StartCallback(AsynchronousOperations.ColumnsMerge, params3);
                    _frmMain.BackgroundTasks.ProgressBackgroundTask("Merge Columns", monitoredTask, 250);

                    _ecUndo = cvActive.DataView.Source.EndCapture();

                    bResult = _ecUndo.ChangeCount > 0;
                } // if x
            } // using x
            _frmMain.Activate();

            return bResult;
        } // - Execute

        public void Undo()
        {
            if (_ecUndo != null)
            {
                _ecRedo = _ecUndo.ReverseChanges();
                _ecUndo = null;
            } // if x
        } // - Undo

        public void Redo()
        {
            if (_ecRedo != null)
            {
                _ecUndo = _ecRedo.ReverseChanges();
                _ecRedo = null;
            } // if x
        } // - Redo
    } // - Merge Columns

    #endregion

    #region Split Columns

    /// <summary>
    /// Splits one column into target columns on a separator through
    /// AsynchronousOperations.ColumnSplit, with the same capture and undo handling as the other
    /// commands.
    /// </summary>
    public class CmdColumnSplit : ICommandUndo
    {
        private Form_Main _frmMain;
        private EditCapture _ecUndo;
        private EditCapture _ecRedo;

        private CmdColumnSplit()
        { // Dummy Default  Constructor
        } // (protected? public?) CmdColumnSplit

        public bool Execute(ITarget target, object[] aobjParams)
        {
            Control_ViewDocument cdActive = (Control_ViewDocument)target.Control;

            bool bResult = false;

            _frmMain = (Form_Main)target.Control.FindForm();
            using (Form_ColumnSplit frmColumnSplit = new Form_ColumnSplit())
            {
                Control_View cvActive = _frmMain.GetCurrentHost().ReportView;
                frmColumnSplit.Icon = _frmMain.Icon;
                frmColumnSplit.Columns = cvActive.DataView.Columns;
                if (!cdActive.CurrentCell.IsFullRow && !cdActive.CurrentCell.IsAll && !cdActive.CurrentCell.IsEmpty)
                {
                    frmColumnSplit.SplitColumn = cvActive.DataView.Columns[cdActive.CurrentCell.Column];
                } // if x

                if (frmColumnSplit.ShowDialog(_frmMain) == DialogResult.OK)
                {
                    cvActive.DataView.Source.BeginCapture();

                    AsynchronousOperations.ColumnSplitParams params3 = new AsynchronousOperations.
                            ColumnSplitParams
                        {
                            View = cvActive.DataView,
                            SplitColumn = frmColumnSplit.SplitColumn,
                            SplitOn = frmColumnSplit.SplitOn,
                            SkipEmpty = frmColumnSplit.SkipEmpty,
                            TargetColumns = frmColumnSplit.TargetColumns
                        };                    
                    IMonitored monitoredTask = _frmMain.BackgroundTasks.StartCallback(AsynchronousOperations.ColumnSplit, params3);
                    _frmMain.BackgroundTasks.ProgressBackgroundTask("Split Columns", monitoredTask, 250);

                    _ecUndo = cvActive.DataView.Source.EndCapture();

                    bResult = _ecUndo.ChangeCount > 0;
                } // if x
            } // using x
            _frmMain.Activate();

            return bResult;
        } // - Execute

        public void Undo()
        {
            if (_ecUndo != null)
            {
                _ecRedo = _ecUndo.ReverseChanges();
                _ecUndo = null;
            } // if x
        } // - Undo

        public void Redo()
        {
            if (_ecRedo != null)
            {
                _ecUndo = _ecRedo.ReverseChanges();
                _ecRedo = null;
            } // if x
        } // - Redo
    } // - Split Columns

    #endregion

    #region Make Column Header
    /// <summary>
    /// Makes a chosen data row the column header and sets the document's HasHeader flag to true;
    /// undo restores both the data and the flag.
    /// </summary>
    public class CmdMakeRowHeader : ICommandUndo
    {
        private Form_Main _frmMain;
        /// <summary>
        /// Holds the HasHeader value the document had before the last UpdateHeader call; Undo and
        /// Redo write it back.
        /// </summary>
        private bool _bHasHeader;
        private EditCapture _ecUndo;
        private EditCapture _ecRedo;

        protected CmdMakeRowHeader()
        { // Default Constructor
        } // - CmdMakeRowHeader [Constructor]

        public bool Execute(ITarget target, object[] aobjParams)
        {
            Control_ViewDocument cdActive = (Control_ViewDocument)target.Control;
            int intRow = -1;

            // Parameter 0, which defaults to false, asks for the top row of the selection; for
            // example, with rows 3 to 7 selected, row 3 becomes the header.
            if (aobjParams.GetParameterAt<bool>(0, false))
            {
                if (!cdActive.Selection.Bounds.IsEmpty()) intRow = cdActive.Selection.Bounds.TopRow;
            } // if x
            // Otherwise, or when the selection is empty, the row last clicked is used. If that is
            // also -1, the command returns false without capturing anything.
            if (intRow == -1)
            {
                intRow = cdActive.LastCellHit.Row;
            } // if x
            if (intRow != -1)
            {
                cdActive.DataView.Source.BeginCapture();
                ViewExtensions.MakeRowHeader(cdActive.DataView, intRow);
                _ecUndo = cdActive.DataView.Source.EndCapture();

                // The main form is looked up after the edit. If the control is not inside a
                // Form_Main, the data still changes but the header flag is left alone.
                _frmMain = target.Control.FindForm() as Form_Main;
                UpdateHeader(true);

                return true;
            } // if x

            return false;
        } // - Execute

        public void Undo()
        {
            if (_ecUndo != null)
            {
                _ecRedo = _ecUndo.ReverseChanges();
                _ecUndo = null;
            } // if x

            // Swapping with the saved flag toggles it back. If HasHeader was false before Execute,
            // Execute saves false and sets true, Undo sets false and saves true, and Redo sets
            // true again.
            UpdateHeader(_bHasHeader);
        } // - Undo

        public void Redo()
        {
            if (_ecRedo != null)
            {
                _ecUndo = _ecRedo.ReverseChanges();
                _ecRedo = null;
            } // if x

            UpdateHeader(_bHasHeader);
        } // - Redo

        /// <summary>
        /// Saves the current HasHeader before overwriting it, which is what lets Undo and Redo swap
        /// the values. Does nothing without a form or a document.
        /// </summary>
        private void UpdateHeader(bool bValue)
        {
            if (_frmMain != null && _frmMain.HaveDocument())
            {
                _bHasHeader = _frmMain.Document.HasHeader;
                _frmMain.Document.HasHeader = bValue;
            } // if x
        } // - UpdateHeader

        /// <summary>
        /// Enabled only when the target control exposes a cell selection that is not empty.
        /// </summary>
        public static CommandState GetCommandState(ITarget target)
        {
            ICellSelectionContainer cdActive = target.Control as ICellSelectionContainer;
            if (cdActive != null && !cdActive.Selection.IsEmpty())
            {
                return CommandState.Enabled;
            } // if x
            return CommandState.Disabled;
        } // - GetCommandState
    } // - Make Row Header
    #endregion

    #region Make Header Row
    /// <summary>
    /// Turns the current header back into a data row and sets HasHeader to false; undo restores the
    /// data and the flag in the same way as CmdMakeRowHeader.
    /// </summary>
    public class CmdMakeHeaderRow : ICommandUndo
    {
        private Form_Main _frmMain;
        private bool _bHasHeader;
        private EditCapture _ecUndo;
        private EditCapture _ecRedo;

        protected CmdMakeHeaderRow()
        { // Default Constructor
        } // - CmdMakeHeaderRow [Constructor]

        public bool Execute(ITarget target, object[] aobjParams)
        {
            // There is no row to choose here, so the edit always runs and Execute always returns
            // true.
            Control_ViewDocument cdActive = (Control_ViewDocument)target.Control;
            cdActive.DataView.Source.BeginCapture();
            ViewExtensions.MakeHeaderRow(cdActive.DataView);
            _ecUndo = cdActive.DataView.Source.EndCapture();

            _frmMain = target.Control.FindForm() as Form_Main;
            UpdateHeader(false);

            return true;
        } // - Execute

        public void Undo()
        {
            if (_ecUndo != null)
            {
                _ecRedo = _ecUndo.ReverseChanges();
                _ecUndo = null;
            } // if x

            UpdateHeader(_bHasHeader);
        } // - Undo

        public void Redo()
        {
            if (_ecRedo != null)
            {
                _ecUndo = _ecRedo.ReverseChanges();
                _ecRedo = null;
            } // if x

            UpdateHeader(_bHasHeader);
        } // - Redo

        private void UpdateHeader(bool bValue)
        {
            if (_frmMain != null && _frmMain.HaveDocument())
            {
                _bHasHeader = _frmMain.Document.HasHeader;
                _frmMain.Document.HasHeader = bValue;
            } // if x
        } // - UpdateHeader
    } // - Make Header Row
    #endregion

    #region Document Schema Edit
    /// <summary>
    /// Lets the user edit the document's columns in a schema dialog, then applies the result as one
    /// undoable change.
    /// </summary>
    public class CmdEditSchema : ICommandUndo
    {
        private Form_Main _frmMain;
        private EditCapture _ecUndo;
        private EditCapture _ecRedo;

        private CmdEditSchema()
        { // Dummy Default  Constructor
        } // (protected? public?) CmdEditSchema

        public bool Execute(ITarget target, object[] aobjParams)
        {
            Control_ViewDocument cdActive = (Control_ViewDocument)target.Control;

            bool bResult = false;

            _frmMain = (Form_Main)target.Control.FindForm();
            using (Form_SchemaEditSimple frmSchemaEdit = new Form_SchemaEditSimple())
            {
                ColumnCollection csColumns = null;

                // The dialog edits the collection returned by CopyColumns, and that same
                // collection goes to ApplyColumnChanges on OK, so cancelling applies nothing.
                csColumns = cdActive.DataView.Source.CopyColumns();
                frmSchemaEdit.Schema = csColumns;

                frmSchemaEdit.CurrentLicense = ExecutionContextForm.Current.PrimaryLicense;
                // The column last clicked is preselected in the dialog.
                frmSchemaEdit.SelectInitialColumn(cdActive.LastColumnHit);


                if (frmSchemaEdit.ShowDialog(_frmMain) == DialogResult.OK)
                {
                    cdActive.DataView.Source.BeginCapture();
                    // ApplyColumnChanges reports whether the schema changed. The capture is stored
                    // as the undo record either way, but column widths are refit only on success.
                    bResult = cdActive.DataView.Source.ApplyColumnChanges(csColumns);
                    _ecUndo = cdActive.DataView.Source.EndCapture();

                    if (bResult)
                    {
                        cdActive.AutoWidthColumns();
                    } // if x
                } // if x
            } // using x
            _frmMain.Activate();

            return bResult;
        }

        public void Undo()
        {
            if (_ecUndo != null)
            {
                _ecRedo = _ecUndo.ReverseChanges();
                _ecUndo = null;
            } // if x
        } // - Undo

        public void Redo()
        {
            if (_ecRedo != null)
            {
                _ecUndo = _ecRedo.ReverseChanges();
                _ecRedo = null;
            } // if x
        } // - Redo
    } // - Edit Schema

    #endregion
} //ns// 
