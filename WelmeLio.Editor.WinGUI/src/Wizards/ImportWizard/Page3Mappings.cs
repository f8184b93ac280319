/*
 * Drives the last page of the text import wizard, where each column of the existing document is
 * paired with a column of the text being imported. A DataTable of LocalName/MappedSource rows,
 * bound to the mappings grid, holds the picks as source ordinals, with -1 for no pick. A list of
 * source columns, headed by a "<Not mapped>" entry, feeds the grid's combo column. Showing the
 * page reads the wizard's buffered text into a preview table, rebuilds the source list from its
 * columns, fills rows from Mappings and auto-detects them by name; hiding it writes the picks back
 * into each mapping's Destination and frees the preview. While shown, wizard events refresh the
 * preview, and each committed row change asks the wizard to update its state.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using WelmeLio.Core.Forms;
using WelmeLio.Core.Forms.Extensions;
using WelmeLio.Core.Forms.Dialogs.Wizard;
using WelmeLio.Core.DynamicTable.DataOperation.Input;
using WelmeLio.Core.DynamicTable.GUI.Constant;
using WelmeLio.Core.DynamicTable.ReportSource;
using WelmeLio.Core.DynamicTable.ReportSource.Views;
using WelmeLio.Core.Text.Common;
using WelmeLio.Core.Architecture.Threading.Background;

namespace WelmeLio.Editor.WinGUI.Wizards.ImportWizard
{
    public partial class Page3Mappings : UserControl, IWizardPage
    {
        #region Page Construction

        /// <summary>
        /// The mappings table must exist before the page is shown, since OnShow and
        /// GUI_CountSetFields read it; the Disposed handler releases it.
        /// </summary>
        public Page3Mappings()
        {
            InitializeComponent();
            // Replacing the template makes each new cell of the combo column a MappedSourceCell,
            // so a pick parses to an ordinal.
            dgvcMappedSource.CellTemplate = new MappedSourceCell();

            Mappings_Initialise();
            Disposed += new EventHandler(Page3Mappings_Disposed);
        }

        #region Window Administration

        /// <summary>
        /// Unsubscribes itself first, then unbinds and disposes the mappings table.
        /// </summary>
        private void Page3Mappings_Disposed(object sender, EventArgs e)
        {
            Disposed -= new EventHandler(Page3Mappings_Disposed);

            Mappings_Close();
        }

        #endregion

        /// <summary>
        /// Row i of the mappings table stands for the i-th mapping here; MappingsToControls builds
        /// the rows in this order and ControlsToMappings relies on it.
        /// </summary>
        private readonly MappingCollection
            _mappingsDestination = new MappingCollection();

        public MappingCollection Mappings
        {
            get
            {
                return _mappingsDestination;
            }
        }

        /// <summary>
        /// Where the rows go in the document: Overwrite, Insert or Append.
        /// </summary>
        public CellPlacement Placement
        {
            // With nothing selected the cast yields null and Overwrite is returned.
            get { return cbPlacement.SelectedItem as CellPlacement? ?? CellPlacement.Overwrite; }
            set { cbPlacement.SelectedItem = value; }
        }

        /// <summary>
        /// Shows the placement choice; it is hidden unless the caller reads Placement.
        /// </summary>
        public bool PlacementShown
        {
            // Set-only; the label and the combo always share one visibility.
            set { lblPlacement.Visible = cbPlacement.Visible = value; }
        }

        #endregion

        #region IWizardPage Members

        /// <summary>
        /// Exists only between OnShow and OnHide, so Preview_Refresh does nothing while it is null.
        /// </summary>
        private Table _tblPreview;

        private DataTable _tableMappings;
        /// <summary>
        /// Index 0 is the "&lt;Not mapped&gt;" entry with ordinal -1, so the source column with
        /// ordinal k sits at index k + 1.
        /// </summary>
        private readonly List<Mapping.Column>
            _lstSourceColumns = new List<Mapping.Column>();

        #region Properties

        public int PageID
        {
            get
            {
                return 3;
            }
        }

        public bool Persist
        {
            get
            {
                return true;
            }
        }

        #endregion


        #region Page Flow

        /// <summary>
        /// Goes back to whichever configuration page matches the source format chosen earlier.
        /// </summary>
        public Type GetPreviousPage()
        {
            if (WizardForm.SourcePage.FixedWidth)
            {
                return typeof(Page22ConfigFixed);
            }
            else
            {
                return typeof(Page21ConfigSeparated);
            }
        }


        /// <summary>
        /// Forward is allowed only while at least one field counts as set; see GUI_CountSetFields
        /// for the empty cases.
        /// </summary>
        public bool CanProceed()
        {
            return GUI_CountSetFields() > 0;
        }

        /// <summary>
        /// Null marks this as the last page.
        /// </summary>
        public Type GetNextPage()
        {
            return null;
        }

        #endregion

        public String GetTitle()
        {
            return "Final Step - Set the Column Mappings";
        }

        public String MakeProse()
        {
            return "Align columns from the text to be imported with "
                + "columns in the existing document.";
        }

        public void OnInitialise()
        {
        }

        /// <summary>
        /// The preview is built first so the combo list is bound before MappingsToControls fills
        /// the rows; the rows it fills are then auto-detected.
        /// </summary>
        public void OnShow()
        {
            // A fresh preview table each time the page is shown; OnHide disposes it.
            _tblPreview = new Table();

            // Passing true also rebuilds the source list and binds the combo column, so the rows
            // added next can show names.
            Preview_Refresh(true);
            MappingsToControls();
            // With bPreserve true, rows whose local name matches no source column keep the Default
            // value just set.
            Mappings_AutoDetect(true);
            Mappings_SizeToContent();

            // Removed again in OnHide, so these refreshes only run while the preview table exists.
            WizardForm.PreviewBufferChanged += new EventHandler(WizardForm_PreviewBufferChanged);
            WizardForm.HeaderChanged += new EventHandler(WizardForm_HeaderChanged);
        }

        public void OnHide()
        {
            // Picks are saved before the preview goes away; the source list is not cleared, so the
            // ordinals still resolve.
            ControlsToMappings();

            WizardForm.HeaderChanged -= new EventHandler(WizardForm_HeaderChanged);
            WizardForm.PreviewBufferChanged -= new EventHandler(WizardForm_PreviewBufferChanged);

            // The grid is unbound before the table is disposed so it never draws from a disposed
            // table.
            dgvPreview.DataSource = null;
            if (_tblPreview != null)
            {
                _tblPreview.Dispose();
                _tblPreview = null;
            }
        }

        public void OnDestroy()
        {
        }

        #endregion




        /// <summary>
        /// Null when the parent form is not a FormImportTextWizard.
        /// </summary>
        private FormImportTextWizard WizardForm
        {
            get
            {
                return ParentForm as FormImportTextWizard;
            }
        }




        private void Page3Mappings_Load(object sender, EventArgs e)
        {
            // Turn on double-buffering for the mappings grid so it doesn't
            // update when being resized.

            dgMappings.DoubleBuffered(true);
            // Both handlers translate between stored ordinals and the entries of
            // _lstSourceColumns.
            dgMappings.CellFormatting += dgMappings_CellFormatting;
            dgMappings.EditingControlShowing += dgMappings_EditingControlShowing;
        }

        /// <summary>
        /// Mono's combo keeps the pick of the last cell edited and tells the grid of no pick, so it
        /// is set to the cell's pick here, and a pick from its list is committed at once.
        /// </summary>
        private void dgMappings_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            ComboBox cbPick = (ComboBox)e.Control;
            // The cell value is an ordinal, or -1 for "<Not mapped>"; with no match the combo
            // shows no selection.
            cbPick.SelectedItem = _lstSourceColumns.Find(c => c.Ordinal.Equals(dgMappings.CurrentCell.Value));
            // The grid reuses one editing combo, so removing first keeps the handler attached
            // once.
            cbPick.SelectionChangeCommitted -= cbPick_SelectionChangeCommitted;
            cbPick.SelectionChangeCommitted += cbPick_SelectionChangeCommitted;
        }

        /// <summary>
        /// Ends the cell's edit and its row's, so RowChanged fires without the user leaving the cell.
        /// </summary>
        private void cbPick_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // EndEdit returns false when the value cannot be committed; only on success is the
            // row's pending edit ended, which raises RowChanged and so UpdateState.
            if (dgMappings.EndEdit())
                dgMappings.BindingContext[_tableMappings].EndCurrentEdit();
        }

        /// <summary>
        /// Shows the source column's name for its ordinal; Mono's combo cell shows the bare value.
        /// </summary>
        private void dgMappings_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Column 1 is the MappedSource combo column; values that are not Int32 pass through
            // unchanged.
            if (e.ColumnIndex == 1 && e.Value is int intOrdinal)
            {
                // Example: ordinal 2 with sources "<Not mapped>", "ID", "Name", "Price" shows
                // "Price"; an ordinal with no entry shows the number itself.
                e.Value = _lstSourceColumns.Find(c => c.Ordinal == intOrdinal)?.Name ?? e.Value;
                e.FormattingApplied = true;
            }
        }

        /// <summary>
        /// Having a handler attached keeps the grid from showing its own error dialog for failed
        /// parses or commits.
        /// </summary>
        private void dgMappings_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            DataGridView grid = sender as DataGridView;
            DataGridViewCell cell = grid.Rows[e.RowIndex].Cells[e.ColumnIndex];
        }

        /// <summary>
        /// Mono's combo cell parses the picked name as an Int32, which fails and keeps the grid in
        /// the cell, so this cell gives the ordinal of the source picked in its combo.
        /// </summary>
        private class MappedSourceCell : DataGridViewComboBoxCell
        {
            public override object ParseFormattedValue(object formattedValue, DataGridViewCellStyle cellStyle, TypeConverter formattedValueTypeConverter, TypeConverter valueTypeConverter)
            {
                // Falls back to the base parse when no combo is editing or it has no
                // Mapping.Column selected.
                if (DataGridView.EditingControl is ComboBox cbPick && cbPick.SelectedItem is Mapping.Column colPick)
                    return colPick.Ordinal;
                return base.ParseFormattedValue(formattedValue, cellStyle, formattedValueTypeConverter, valueTypeConverter);
            }
        }

        private void dgMappings_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // Only the combo column is committed at once; the LocalName column is read-only.
            if (dgMappings.CurrentCell.ColumnIndex == 1
                && dgMappings.IsCurrentCellDirty)
            {
                // Commit pushes the pick into the cell and EndEdit leaves edit mode, so the bound
                // row receives the new ordinal without the user leaving the cell.
                dgMappings.CommitEdit(DataGridViewDataErrorContexts.Commit);
                dgMappings.EndEdit();
            }
        }


        /// <summary>
        /// False means every row is re-detected, and rows with no name match are cleared to -1.
        /// </summary>
        private void llblAutoDetect_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Mappings_AutoDetect(false);
        }

        /// <summary>
        /// Sets every row to "&lt;Not mapped&gt;"; each change raises RowChanged.
        /// </summary>
        private void llblClear_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Mappings_Clear();
        }






        /// <summary>
        /// Only the buffered data changed, so the source list and the picks are left as they are.
        /// </summary>
        private void WizardForm_PreviewBufferChanged(object sender, EventArgs e)
        {
            Preview_Refresh(false);
            Mappings_SizeToContent();
        }

        /// <summary>
        /// A header change can rename or recount the source columns, so the list is rebuilt and the
        /// picks re-detected.
        /// </summary>
        private void WizardForm_HeaderChanged(object sender, EventArgs e)
        {
            Preview_Refresh(true);
            Mappings_SizeToContent();
        }


        /// <summary>
        /// Counts rows mapped to a source. With no table or no rows it returns the size of the
        /// source list instead, which is at least 1 once a schema has been applied, so a page with
        /// no mappings can still finish; before any schema it is 0.
        /// </summary>
        private int GUI_CountSetFields()
        {
            int iCountSet = 0;

            if (_tableMappings == null)
                return _lstSourceColumns.Count;

            if (_tableMappings.Rows.Count == 0)
                return _lstSourceColumns.Count;

            // Example: three rows holding -1, 0 and 2 give a count of 2.
            foreach (DataRow row in _tableMappings.Rows)
            {
                if ((int)row["MappedSource"] != -1)
                    iCountSet++;
            }

            return iCountSet;
        }



        #region Mappings Control

        /// <summary>
        /// Initialise all resources required for the mappings data grid.
        /// </summary>
        private void Mappings_Initialise()
        {
            // Releasing any earlier table first keeps a second call from leaving a bound,
            // subscribed table behind.
            Mappings_Close();

            _tableMappings = new DataTable("Mappings");

            DataColumn columnLocalName = new DataColumn("LocalName", typeof(String));
            columnLocalName.AllowDBNull = false;
            _tableMappings.Columns.Add(columnLocalName);

            DataColumn columnMappedSource = new DataColumn("MappedSource", typeof(Int32));
            columnMappedSource.AllowDBNull = false;
            // New rows start at -1, the "<Not mapped>" ordinal.
            columnMappedSource.DefaultValue = -1;
            _tableMappings.Columns.Add(columnMappedSource);

            dgMappings.DataSource = _tableMappings;

            // Fires after a row is added or an edit is committed, including each cell set by Clear
            // and AutoDetect.
            _tableMappings.RowChanged += new DataRowChangeEventHandler(_tableMappings_RowChanged);
        }

        /// <summary>
        /// Closes the mappings control and disposes of it's resources.
        /// </summary>
        private void Mappings_Close()
        {
            // Unbinding before disposal keeps the grid off a disposed table.
            dgMappings.DataSource = null;

            if (_tableMappings != null)
            {
                _tableMappings.RowChanged -= new DataRowChangeEventHandler(_tableMappings_RowChanged);

                _tableMappings.Dispose();
                _tableMappings = null;
            }
        }

        /// <summary>
        /// Lets the wizard re-check CanProceed after each committed change.
        /// </summary>
        private void _tableMappings_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            WizardForm.UpdateState();
        }




        private void Preview_Refresh(bool bUpdateMappings)
        {
            // Null-check

            if (_tblPreview == null)
                return;

            // Unbind the grid view.

            WelmeLio.Core.DynamicTable.ReportSource.Views.View viewOld = dgvPreview.DataSource;
            // The old view is taken off the grid before it is disposed, and disposed before the
            // table it views is cleared.
            dgvPreview.DataSource = null;
            if (viewOld != null) viewOld.Dispose();

            // Read in the buffered portion of the file.

            _tblPreview.Clear();

            // The reader covers only the part of the file the wizard has buffered, so the preview
            // and the source schema come from that part.
            using (CSVReader reader = WizardForm.CreateBufferCSVReader())
            {
                ImportFile iFile = new ImportFile(_tblPreview, reader);
                iFile.ExecuteTask(WelmeLio.Core.Architecture.Threading.Background.Monitor.Empty);
                iFile.TransferResult(true);
            }

            // Update the grid view.

            dgvPreview.DataSource = _tblPreview.CreateSimpleView();
            dgvPreview.AutoWidthColumns();


            if (bUpdateMappings)
            {
                // Current picks are written to the mappings before the source list they index is
                // replaced.
                ControlsToMappings();
                Mappings_ApplySourceSchema(_tblPreview.Columns);
            }
        }


        /// <summary>
        /// Rows are rebuilt from the mappings in their order, each starting at its Default ordinal;
        /// with no mappings the mappings pane, its links and the placement controls are hidden and
        /// the preview fills the page.
        /// </summary>
        private void MappingsToControls()
        {
            if (_mappingsDestination.Count > 0)
            {
                _tableMappings.Rows.Clear();
                DataRow row;

                foreach (Mapping mapping in _mappingsDestination)
                {
                    row = _tableMappings.NewRow();
                    // LocalName comes from the mapping's Source and is what auto-detect matches
                    // against source column names.
                    row["LocalName"] = mapping.Source.Name;
                    row["MappedSource"] = mapping.Default;
                    _tableMappings.Rows.Add(row);
                }

                dgMappings.AutoResizeColumns();
            }
            else
            {
                splitContainer.Panel2Collapsed = true;
                splitContainer.Panel2.Visible = false;

                llblAutoDetect.Visible = false;
                llblClear.Visible = false;
                lblPlacement.Visible = cbPlacement.Visible = false;

                gbPreview.Dock = DockStyle.Fill;
            }
        }

        /// <summary>
        /// Turns each row's ordinal into its entry from the source list and stores it as the
        /// Destination of the mapping at the same index; -1 or an ordinal beyond the list stores
        /// null.
        /// </summary>
        private void ControlsToMappings()
        {

            for (int i = 0; i < _tableMappings.Rows.Count; i++)
            {
                DataRow row = _tableMappings.Rows[i];
                int destinationIndex = (int)row["MappedSource"];

                // Example: with columns "ID", "Name", "Price" the list has 4 entries; ordinal 2
                // passes as 3 < 4 and maps to index 3, "Price", while ordinal 3 fails and gives
                // null.
                if (destinationIndex != -1 && destinationIndex + 1 < _lstSourceColumns.Count)
                {
                    _mappingsDestination[i].Destination =
                        _lstSourceColumns[destinationIndex + 1];
                }
                else
                {
                    _mappingsDestination[i].Destination = null;
                }
            }
        }



        /// <summary>
        /// The "&lt;Not mapped&gt;" entry always comes first, then one entry per column with its
        /// index as ordinal; a null collection leaves only that entry and skips auto-detect.
        /// </summary>
        private void Mappings_ApplySourceSchema(ColumnCollection ccHeaderCols)
        {
            _lstSourceColumns.Clear();
            _lstSourceColumns.Add(
                new Mapping.Column("<Not mapped>", -1)
                );

            if (ccHeaderCols != null)
            {
                for (int i = 0; i < ccHeaderCols.Count; i++)
                {
                    Column column = ccHeaderCols[i];
                    _lstSourceColumns.Add(
                        new Mapping.Column(column.Name, i)
                        );
                }

                // Preserve keeps the current pick for rows whose name matches no new column.
                Mappings_AutoDetect(true);
            }

            // Bind the comboboxes.

            DataGridViewComboBoxColumn comboCol = dgMappings.Columns[1] as DataGridViewComboBoxColumn;
            // The same list instance is rebound on each call; ValueMember makes cell values the
            // Int32 ordinals stored in MappedSource.
            comboCol.DataSource = _lstSourceColumns;
            comboCol.ValueMember = "Ordinal";
            comboCol.ValueType = typeof(Int32);
            comboCol.DisplayMember = "Name";
        }


        private void Mappings_Clear()
        {
            DataRow row;
            for (Int32 inti = 0; inti < _tableMappings.Rows.Count; inti++)
            {
                row = _tableMappings.Rows[inti];
                row["MappedSource"] = -1;
            }
        }

        /// <summary>
        /// Sets each row to the ordinal of the source column named like its local name. Unmatched
        /// rows keep their value when bPreserve is true and get -1 otherwise, since intDefault is
        /// only updated in the preserve case.
        /// </summary>
        private void Mappings_AutoDetect(Boolean bPreserve)
        {
            DataRow row;
            Int32 intDefault = -1;

            for (Int32 inti = 0; inti < _tableMappings.Rows.Count; inti++)
            {
                row = _tableMappings.Rows[inti];
                String strLocalName = row["LocalName"] as String;

                if (bPreserve)
                {
                    intDefault = (int)row["MappedSource"];
                }

                // Example: local name "price" with sources "ID", "Price" gets ordinal 1.
                row["MappedSource"] = FindMappedColumn(strLocalName, intDefault);
            }
        }


        /// <summary>
        /// Resize the mappings data grid to closely match the visible data.
        /// </summary>
        private void Mappings_SizeToContent()
        {
            // Widens the preview pane to whatever the mappings columns leave over; with no rows
            // the splitter is left as it is.
            if (dgMappings.Rows.Count > 0)
            {
                // 10 pixels of slack on the mappings side, plus the scrollbar width when one
                // shows.
                int intMaxWidth = 0, intSwitchWidth = 10;

                for (int i = 0; i < dgMappings.ColumnCount; i++)
                    if (dgMappings.Columns[i].Visible)
                        intMaxWidth += dgMappings.Columns[i].Width;

                if (dgMappings.HasVScrollBar())
                    intSwitchWidth += SystemInformation.VerticalScrollBarWidth;

                // Example: a 620-pixel container, 6-pixel splitter, 10 of slack and 200 of columns
                // give 404 for the preview pane.
                int intSplitLen = splitContainer.Width - splitContainer.SplitterWidth - intSwitchWidth - intMaxWidth;

                // Clamped so a wide mappings grid cannot shrink the preview below its minimum.
                splitContainer.SplitterDistance = Math.Max(intSplitLen, splitContainer.Panel1MinSize);
            }
        }



        /// <summary>
        /// Case-insensitive match on name; the first match in list order wins, and with no match
        /// intDefault is returned.
        /// </summary>
        private int FindMappedColumn(String strName, int intDefault)
        {
            Mapping.Column mapping = _lstSourceColumns.Find(
                delegate(Mapping.Column match)
                {
                    return String.Compare(match.Name, strName, StringComparison.OrdinalIgnoreCase) == 0;
                }
                );

            return (mapping != null) ? (Int32)mapping.Ordinal : intDefault;
        }

        #endregion
    }
}
