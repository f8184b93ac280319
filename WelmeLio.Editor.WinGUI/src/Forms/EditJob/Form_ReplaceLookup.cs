/*
 * Shows a dialog where the user builds a two-column find/replace list in an editable grid, by
 * pasting, editing rows or importing a file, and hands it to the caller through MakeLookupList
 * together with the MatchCase, MatchWholeWord and SelectedCells options. The constructor creates
 * the backing table and a simple view over it, binds the view to the grid and listens to the
 * view's row events so the Replace button is enabled only while rows exist. Load restores the two
 * options from user settings and creates the Find Value and Replace Value columns. Replace saves
 * the options before the dialog closes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using WelmeLio.ApplicationCore.Common;
using WelmeLio.Core.DynamicTable.CellOperation;
using WelmeLio.Core.DynamicTable.DataOperation.Input;
using WelmeLio.Core.DynamicTable.Events;
using WelmeLio.Core.DynamicTable.Extensions;
using WelmeLio.Core.DynamicTable.GUI.Constant;
using WelmeLio.Editor.WinGUI.Wizards.ImportWizard;
using WelmeLio.Core.DynamicTable.Interfaces;
using WelmeLio.Core.DynamicTable.ReportSource;
using WelmeLio.Core.DynamicTable.ReportSource.Views;
using WelmeLio.Core.Forms.Controls;
using WelmeLio.Core.Forms.Extensions;
using WelmeLio.Core.Forms.Windows;
using WelmeLio.Core.Settings;

namespace WelmeLio.Editor.WinGUI.Forms.EditJob {
    public partial class Form_ReplaceLookup : Form {
        /// <summary>
        /// Backing table for the list; its "Find Value" and "Replace Value" columns exist only
        /// after Load has called UpdateLookupList, so MakeLookupList depends on Load having run.
        /// </summary>
        Table _tblLookupList;
        /// <summary>
        /// View over _tblLookupList that the grid shows and edits; paste, insert and delete all go
        /// through it, and its row events drive UpdateGUI.
        /// </summary>
        ViewTable _viewLookupList;

        /// <summary>
        /// Default Constructor
        /// </summary>
        public Form_ReplaceLookup() {
            InitializeComponent();

            _tblLookupList = new Table();
            _tblLookupList.Name = "Fill Lookup List";

            _viewLookupList = _tblLookupList.CreateSimpleView();
            // These handlers keep btnDone's enabled state in step with the row count;
            // Form_ReplaceLookup_Disposed removes them.
            _viewLookupList.Rows.RowChange += Rows_RowChange;
            _viewLookupList.Rows.RowBlockChange += Rows_RowBlockChange;

            editorGridView.DataSource = _viewLookupList;

            TabOrderManager tom = new TabOrderManager(this);
            tom.AddControlAction(ControlExtensions.EnableDoubleBuffering);
            tom.AddControlAction(ControlExtensions.ReplaceDefaultFont);
            tom.SetTabOrder(TabOrderManager.TabScheme.AcrossFirst);

            this.Disposed += Form_ReplaceLookup_Disposed;
        }

        private void Form_ReplaceLookup_Disposed(object sender, EventArgs e) {
            _viewLookupList.Rows.RowChange -= Rows_RowChange;
            _viewLookupList.Rows.RowBlockChange -= Rows_RowBlockChange;

            this.Disposed -= Form_ReplaceLookup_Disposed;
        }

        public bool MatchCase {
            get { return cbMatchCase.Checked; }
            set { cbMatchCase.Checked = value; }
        }

        public bool MatchWholeWord {
            get { return cbMatchWholeWord.Checked; }
            set { cbMatchWholeWord.Checked = value; }
        }

        /// <summary>
        /// The getter is true only when the selection button is checked, so a form whose buttons
        /// were never set reads as false (whole document); the setter writes both buttons so
        /// exactly one ends up checked.
        /// </summary>
        public bool SelectedCells {
            get { return rbApplyToSelection.Checked; }
            set {
                rbApplyToDocument.Checked = !value;
                rbApplyToSelection.Checked = value;
            }
        }

        /// <summary>
        /// Reads every row of the table, not the view, using the formatted text of both columns.
        /// Rows whose find text is null are skipped, and the indexer overwrites duplicates instead
        /// of throwing, so rows (a,x) then (a,y) give {a: y}.
        /// </summary>
        public Dictionary<string, string> MakeLookupList() {
            Dictionary<string, string> lookupList = new Dictionary<string, string>();

            Column colFind = _tblLookupList.Columns["Find Value"];
            Column colReplace = _tblLookupList.Columns["Replace Value"];

            string strFind, strReplace;

            foreach (Row row in _tblLookupList.Rows) {
                strFind = _tblLookupList.GetFormatedValue(row, colFind);
                strReplace = _tblLookupList.GetFormatedValue(row, colReplace);

                if (strFind != null) {
                    lookupList[strFind] = strReplace;
                }
            }

            return lookupList;
        }

        /// <summary>
        /// Order matters: options are restored first, then the columns are created, then UpdateGUI
        /// runs with zero rows and disables Replace.
        /// </summary>
        private void Form_ReplaceLookup_Load(object sender, EventArgs e) {
            Settings_Load();

            UpdateLookupList();

            UpdateGUI();
        }

        private void Form_ReplaceLookup_FormClosing(object sender, FormClosingEventArgs e) {
        }

        /// <summary>
        /// btnDone carries DialogResult.OK, so the form closes after this handler; options are
        /// saved only on Replace, never on Cancel.
        /// </summary>
        private void btnDone_Click(object sender, EventArgs e) {
            Settings_Save();
        }

        private void tsmiPasteOver_Click(object sender, EventArgs e) {
            // Clearing first makes the default paste point in LookupList_Paste row 0, so the
            // pasted text replaces the whole list.
            _viewLookupList.Rows.Clear();
            LookupList_Paste();

            editorGridView.AutoWidthColumns();
        }

        private void tsmiPasteAppend_Click(object sender, EventArgs e) {
            LookupList_Paste();

            editorGridView.AutoWidthColumns();
        }

        private void tsmiRowAppend_Click(object sender, EventArgs e) {
            LookupList_AddRows(CellPlacement.Append);
        }

        private void tsmiRowInsert_Click(object sender, EventArgs e) {
            LookupList_AddRows(CellPlacement.Insert);
        }

        private void tsmiRowInsertBelow_Click(object sender, EventArgs e) {
            LookupList_AddRows(CellPlacement.InsertBelow);
        }

        private void tsmiRowDelete_Click(object sender, EventArgs e) {
            LookupList_DeleteRows();
        }

        private void tsbImport_Click(object sender, EventArgs e) {
            LookupList_Import();

            editorGridView.AutoWidthColumns();
        }

        private void tsbRemoveAll_Click(object sender, EventArgs e) {
            // Redraw forces the grid to repaint the now empty list.
            _viewLookupList.Rows.Clear();

            editorGridView.Redraw(true);
        }

        private void Rows_RowChange(IRowCollection sender, RowChangeEventArgs e) {
            UpdateGUI();
        }

        private void Rows_RowBlockChange(IRowCollection sender, RowBlockChangeEventArgs e) {
            UpdateGUI();
        }

        private void UpdateGUI() {
            // Replace stays disabled while the view has no rows, so a caller never receives an
            // empty list through OK.
            btnDone.Enabled = _viewLookupList.Rows.Count > 0;
        }

        private void ShowHelp(Control cntrlSource, string strHelpID) {
            if ((Owner as Form_Main) is Form_Main form) { // get form
                form.Help_Required(this); // bring up help (no Id)
            }
        }

        #region [ LookupList...    ] : Lookup List methods

        /// <summary>
        /// Column edits are made on a copy between BeginEdit and EndEdit and applied in a single
        /// ApplyColumnChanges call; both columns use stored values.
        /// </summary>
        private void UpdateLookupList() {
            Column.StorageType typeValues = Column.StorageType.Stored,
                               typeLookupValues = Column.StorageType.Stored;

            ColumnCollection colListCopy = _tblLookupList.CopyColumns();
            colListCopy.BeginEdit();
            colListCopy.FindAdd("Find Value").ColumnType = typeValues;
            colListCopy.FindAdd("Replace Value").ColumnType = typeLookupValues;
            colListCopy.EndEdit();

            _tblLookupList.ApplyColumnChanges(colListCopy);
        }

        private void LookupList_Paste() {
            IDataObject importData;
            CellBlock block;

            try {
                // Reading the clipboard can throw; the error is shown and the paste is abandoned.
                importData = Clipboard.GetDataObject();
            }
            catch (Exception) { // usually, "ClipboardData not initiased or too big, nohting available to paste", but not a pretty popup!
                ClipboardData.ShowErrorMessage(this); // will have to do
                return;
            }

            // Only text content is pasted; any other clipboard format is ignored with no message.
            if (importData?.GetData(typeof(string)) is string strText) {
                // The paste starts at the selection's left column and at a row equal to the row
                // count, just past the last row, so pasting appends; with 3 rows and column 1
                // selected it starts at (1, 3).
                Cell cell = new Cell(editorGridView.Selection.Bounds.LeftColumn,
                                 _viewLookupList.Rows.Count);  // default paste point

                // The text is split on the application's default delimiters, with each cell
                // limited to MaxCellSizeBytes.
                block = CellBlock.FromDelimetedText(strText,
                                                    ExecutionContext.Current.DefaultDelimeters(),
                                                    true,
                                                    ExecutionContext.Current.MaxCellSizeBytes,
                                                    out bool singleColumn);

                _viewLookupList.RangeInsert(cell, block, true, false);
            }
        }

        private void LookupList_AddRows(CellPlacement placementAdd) {
            // Inserts as many rows as the selection is tall, never fewer than one; a selection
            // spanning rows 2 to 4 inserts 3 rows.
            int rowIndex = -1,
                rowCount = Math.Max(1, editorGridView.Selection.Bounds.Height);

            if (editorGridView.Selection.IsColumns() && !editorGridView.Selection.IsRows()) // user selected columns, we're adding cells
                placementAdd = CellPlacement.Append;                           // so always Append!

            switch (placementAdd) {
                case CellPlacement.Insert:
                    rowIndex = editorGridView.Selection.Bounds.TopRow;
                    break;
                case CellPlacement.InsertBelow:
                    rowIndex = editorGridView.Selection.Bounds.BottomRow + 1;
                    break;
                case CellPlacement.Append:
                    rowIndex = _viewLookupList.Rows.Count; // rowIndex will be out of range
                    rowCount = 1;
                    break;
            }

            // Any index outside the current rows, including -1 or Append's row count, falls back
            // to the end; InsertBelow on the last of 5 rows gives 5, which appends.
            if (!_viewLookupList.Rows.IsIndexInRange(rowIndex)) {
                rowIndex = _viewLookupList.Rows.Count;
            }

            // A result of -1 is treated as nothing inserted, so nothing is selected; otherwise the
            // first column of the first new row is selected.
            rowIndex = _viewLookupList.Rows.InsertNew(rowIndex, rowCount);
            if (rowIndex != -1)
                editorGridView.SelectCell(new Cell(0, rowIndex));
        }

        public void LookupList_DeleteRows() {
            // Removes the rows covered by the grid's current selection through the view.
            _viewLookupList.RowsDelete(editorGridView.Selection);
        }

        /// <summary>
        /// The wizard keeps its own settings under a sub path of this dialog's settings and maps
        /// file columns onto the view's columns, so imported rows land directly in the table.
        /// Returns true whether the user confirms or cancels.
        /// </summary>
        public bool LookupList_Import() {
            using (FormImportTextWizard dialog = new FormImportTextWizard()) {
                dialog.Settings = ExecutionContext.Current.UserSettings.AddPath(@"Dialog\ReplaceLookup\Import");
                dialog.FileFilter = ExecutionContext.Current.AscociatedFiles.MakeOpenFilter(true);
                dialog.ClipboardMode = true;
                dialog.DestinationColumns = _viewLookupList.Columns;  // this should already be the column list

                if (dialog.ShowDialog(this) == DialogResult.OK) {
                    // dialog specifies which columns match up, so use them (we have a stock set of columns)
                    using (CSVReader csvReader = dialog.CreateCSVReader())
                        new ImportFile(csvReader, dialog.Mappings.BuildMappingArray())
                            .LoadInline(_tblLookupList);
                }
            }

            return true;
        }

        #endregion [ LookupList...    ] : Lookup List methods

        #region [ Settings...      ] : Settings methods

        /// <summary>
        /// Restore state settings from previous session
        /// </summary>
        private void Settings_Load() {
            // Both options default to true when nothing has been stored yet.
            Setting setting = ExecutionContext.Current.UserSettings.AddPath(@"Dialog\ReplaceLookup");

            cbMatchCase.Checked = setting.GetValue("MatchCase", true);
            cbMatchWholeWord.Checked = setting.GetValue("MatchWholeWord", true);
        }

        /// <summary>
        /// Store active settings for next session
        /// </summary>
        private void Settings_Save() {
            // Writes to the same path Settings_Load reads, so the next Load restores these values.
            Setting setting = ExecutionContext.Current.UserSettings.AddPath(@"Dialog\ReplaceLookup");

            setting["MatchCase"] = cbMatchCase.Checked;
            setting["MatchWholeWord"] = cbMatchWholeWord.Checked;
        }

        #endregion [ Settings...      ] : Settings methods
    }
}
