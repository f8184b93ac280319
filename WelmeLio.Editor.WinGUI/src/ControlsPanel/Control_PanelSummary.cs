/*
 * Builds a summary table from the host report's data view, either grouped by the values of chosen
 * "change of" columns or one row per source column. The constructor creates `_tableSummary` and
 * its view `_viewSummary`, which the read-only grid displays. When the host view or its columns
 * change, `UpdateColumnLists` refills the pickers and `SummaryTable_Update` rebuilds the summary's
 * column layout. The Calculate button then fills rows through `SummaryTable_Calculate` or
 * `SummaryTable_CalculateTotal`, which depend on that layout already matching the current choices.
 * The host view's multi-row selection is tracked in `_cellSelection` so a calculation can be
 * limited to the selected rows.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using WelmeLio.Core.DynamicTable.CellOperation;
using WelmeLio.Core.DynamicTable.ReportSource;
using WelmeLio.Core.DynamicTable.ReportSource.RowManipulation;
using WelmeLio.Core.DynamicTable.ReportSource.Views;
using WelmeLio.Core.DynamicTable.Grid.EditorGrid;
using WelmeLio.Core.DynamicTable.Grid.Events;
using WelmeLio.Core.DynamicTable.Interfaces;
using WelmeLio.Core.DynamicTable.Extensions;
using WelmeLio.Core.Forms.CommandStructure;
using WelmeLio.Core.Forms.CommandStructure.Interfaces;
using WelmeLio.Core.Forms.Windows;
using WelmeLio.Core.Forms.Collections;
using WelmeLio.Core.DynamicTable.Grid.Interfaces;
using WelmeLio.Core.DynamicTable.Events;
using WelmeLio.Core.Forms.Extensions;
using View = WelmeLio.Core.DynamicTable.ReportSource.Views.View;

namespace WelmeLio.Editor.WinGUI.ControlsPanel
{
    public partial class Control_PanelSummary: Control_Panel, ICellSelectionContainer
    {
        #region Private Members

        /// <summary>
        /// Holds the computed summary rows. Its columns are rebuilt by `SummaryTable_Update`, and
        /// its rows are refilled by the two calculation methods.
        /// </summary>
        private readonly Table _tableSummary = new Table();
        /// <summary>
        /// View over `_tableSummary` that the grid is bound to. Header sorting and the
        /// selection-container members all work through this view rather than the table.
        /// </summary>
        private readonly ViewTable _viewSummary;

        /// <summary>
        /// Set while `UpdateColumnLists` resets the pickers, so the change handlers skip the
        /// rebuild that resetting their data sources would otherwise trigger.
        /// </summary>
        private bool _bListUpdate;

        /// <summary>
        /// Bounds of the host view's selection when it spans two or more rows, otherwise
        /// `CellRect.Empty`. The calculations read it to limit their row range.
        /// </summary>
        private CellRect _cellSelection = CellRect.Empty;

        #endregion

        #region Constructor

        public Control_PanelSummary()
        {
            // The designer controls must exist before the combo box and tab order below can be
            // configured.
            InitializeComponent();

            // Fills the "Treat Column as" list from the `Column.StorageType` enumeration.
            // `SummaryTable_Update` casts `SelectedValue` back to that enum.
            cbColumnType.DataSource = new ListEntryCollection(typeof (Column.StorageType));
            cbColumnType.ValueMember = "Value";
            cbColumnType.DisplayMember = "Name";

            // Created once, so the grid, the selection-container members and the sort all share
            // this one view for the life of the control.
            _viewSummary = _tableSummary.CreateSimpleView();

            // Setup Tabbing
            TabOrderManager manager = new TabOrderManager(this);

            // The tab order manager applies the font replacement to each control, then orders
            // tabbing across rows first.
            manager.AddControlAction(ControlExtensions.ReplaceDefaultFont);
            manager.SetTabOrder(TabOrderManager.TabScheme.AcrossFirst);
        }

        #endregion

        #region ICellSelectionContainer Members

        /// <summary>
        /// Commands that act on this panel read the summary view as their data, not the host
        /// report.
        /// </summary>
        public IReportSource DataSource
        {
            get { return _viewSummary; }
        }

        public ICell CurrentCell
        {
            get { return editorGrid.CurrentCell; }
        }

        public ICellSelection Selection
        {
            get { return editorGrid.Selection; }
        }

        /// <summary>
        /// Cast directly, so it throws if a non-Column value is selected; null when nothing is
        /// selected.
        /// </summary>
        public Column SummaryColumn
        {
            get { return (Column) cbSummaryColumn.SelectedValue; }
        }

        /// <summary>
        /// Only the first of the selected change columns is returned.
        /// </summary>
        public Column ChangeColumns
        {
            get { return control_ColumnSelect.SelectedColumns[0]; }
        }

        /// <summary>
        /// Returns the first summary column's value at the row last hit in the grid, or null when
        /// that row index is outside the summary view's rows.
        /// </summary>
        public object GetLastHitValue()
        {
            int nRow = editorGrid.LastHitCell.Row;
            if(_viewSummary.Rows.IsIndexInRange(nRow))
                return _viewSummary.GetValue(nRow, 0);
            return null;
        }

        /// <summary>
        /// True only when the grid selection is a single cell or whole rows and covers exactly one
        /// row; this matches the shape `InitializeFilterShow` can turn into a filter.
        /// </summary>
        public bool WasLastHitValid()
        {
            if (editorGrid?.Selection != null)
            {
                if (editorGrid.Selection.IsSingle() || editorGrid.Selection.IsRows())
                {
                    if (editorGrid.Selection.Bounds.Height == 1)
                        return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Builds a selection view over every row of the summary view. A column is made visible
        /// only if `_viewSummary.Columns` contains it.
        /// </summary>
        public IReportSource CreateSelectionView()
        {
            ViewSelection vw= null;

            List<Column> lstShownColumn = new List<Column>(_viewSummary.Columns);

            vw = new ViewSelection(_viewSummary, _viewSummary.Rows);
            foreach (ColumnView colView in vw.ViewColumns)
                colView.Visible = lstShownColumn.Contains(colView.Column);
            return vw;
        }

        public ICellIterator CreateIterator()
        {
            // The iterator walks the summary view, so find and similar commands run over summary
            // results rather than source data.
            return new CellIterator(_viewSummary);
        }

        public void SelectCell(Cell crTarget)
        {
            editorGrid.SelectCell(crTarget);
        }

        public void SelectCells(CellRect crTarget)
        {
            editorGrid.SelectCells(crTarget);
        }

        public void SelectRow(int nRow)
        {
            // A single row is a one-row range in the grid.
            editorGrid.SelectRows(nRow, 1);
        }

        public void SelectRows(int nRow, int intCount)
        {
            editorGrid.SelectRows(nRow, intCount);
        }

        /// <summary>
        /// Column index of the grid cell last hit by the mouse.
        /// </summary>
        public int LastColumnIndexHit
        {
            get {return editorGrid.LastHitCell.Column;}
        }

        public void SelectAll(bool bSelected)
        {
            editorGrid.SelectAll(bSelected);
        }

        public void SelectColumn(Column columnSelect)
        {
            editorGrid.SelectColumn(columnSelect);
        }

        public void SelectColumn(int nColumn)
        {
            editorGrid.SelectColumns(nColumn, 1);
        }

        public void SelectColumns(int nColumn, int intCount)
        {
            editorGrid.SelectColumns(nColumn, intCount);
        }

        public void GotoRow(int nRowIndex)
        {
            editorGrid.EnsureRowVisible(nRowIndex);
        }

        public void GotoColumn(Column colIndex)
        {
            editorGrid.EnsureColumnVisible(colIndex);
        }

        public void GotoColumn(int nColumnIndex)
        {
            editorGrid.EnsureColumnVisible(nColumnIndex);
        }

        #endregion

        #region Private Methods

        private void Control_EditPanel_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Any change to the "change of" columns rebuilds the summary layout, which also clears
        /// earlier results, then refreshes the title and the type combo.
        /// </summary>
        private void control_ColumnSelect_SelectionChanged(object sender, EventArgs e)
        {
            if(!_bListUpdate)
            {
                SummaryTable_Update(false);
                UpdateTitle();
                UpdateGUI();
            }
        }

        /// <summary>
        /// Picking a different column to summarise can change which statistic columns exist, so the
        /// layout is rebuilt before the title and type combo are refreshed.
        /// </summary>
        private void cbSummaryColumn_SelectedIndexChanged(object sender, EventArgs e)
        {
            if(!_bListUpdate)
            {
                SummaryTable_Update(false);
                UpdateTitle();
                UpdateGUI();
            }
        }

        /// <summary>
        /// The chosen storage type decides which minimum, maximum, average and total columns the
        /// layout gets, so it is rebuilt here too.
        /// </summary>
        private void cbColumnType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if(!_bListUpdate)
            {
                SummaryTable_Update(false);
                UpdateTitle();
                UpdateGUI();
            }
        }

        /// <summary>
        /// With change columns selected, rows are grouped by their values; with none, one summary
        /// row is produced per source column.
        /// </summary>
        private void btnCalculate_Click(object sender, EventArgs e)
        {
            Column[] acolChangeOf = control_ColumnSelect.SelectedColumns;
            Column colSummarize = (Column) cbSummaryColumn.SelectedValue;

            if ((acolChangeOf != null) && (acolChangeOf.Length > 0))
                SummaryTable_Calculate(acolChangeOf, colSummarize);
            else
                SummaryTable_CalculateTotal();
        }

        /// <summary>
        /// Refreshes the enabled state of the commands bound to the menu items before the context
        /// menu is shown.
        /// </summary>
        private void cmSummary_Opening(object sender, CancelEventArgs e)
        {
            MainForm.CommandBroker.UpdateControls(false);
        }

        /// <summary>
        /// Sorts the summary view on the double-clicked column. Holding Shift adds the column to
        /// the current sort with `+=`; otherwise the sort is updated with `%=`.
        /// </summary>
        private void editorGrid_ColumnHeaderDoubleClicked(EditorGridView sender, ColumnMouseEventArgs e)
        {
            Column colSort;

            colSort = _viewSummary.Columns[e.Column];
            if (e.ModifierKeys == Keys.Shift)
                _viewSummary.Rows.Sort += colSort;
            else
                _viewSummary.Rows.Sort %= colSort;
        }
        
        /// <summary>
        /// Double-clicking a summary row runs the filter-show command. `InitializeFilterShow` fills
        /// in that row's grouping values first.
        /// </summary>
        private void editorGrid_CellDoubleClicked(EditorGridView sender, CellMouseEventArgs e)
        {
            MainForm.CommandBroker.Execute(
                typeof(WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdPanel.CmdsSummaryPanel.CmdFilterShow), 
                new InitializeCommandDelegate(InitializeFilterShow));
        }

        /// <summary>
        /// Keeps `_cellSelection` and the Apply To radio buttons in step with the host view's
        /// selection.
        /// </summary>
        private void ViewEdit_SelectionChanged(object sender, EventArgs e)
        {
            UpdateSelectionTrack();
        }

        /// <summary>
        /// Structural column changes in the source can make the pickers and the summary layout
        /// stale. Other change types are ignored.
        /// </summary>
        private void Columns_ColumnChange(IColumnCollection sender, ColumnChangeEventArgs e)
        {
            switch (e.Change)
            {
                case ColumnChangeType.Renamed:
                case ColumnChangeType.ConfigurationChanged:
                case ColumnChangeType.Added:
                case ColumnChangeType.Removed:
                    // Refills the pickers first, so the layout rebuild below reads the current
                    // selected columns.
                    UpdateColumnLists();
                    
                    // Force Recalculation of table.
                    SummaryTable_Update(false);
                    UpdateTitle();
                    UpdateGUI();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Adds nothing to the base behaviour.
        /// </summary>
        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
        }

        #endregion  

        #region Protected Methods

        /// <summary>
        /// Unhooks from the outgoing view before the base class switches views, so its events stop
        /// reaching this panel.
        /// </summary>
        protected override void OnHostViewChanging()
        {
            if (ReportView != null)
            {
                ReportView.SelectionChanged -= ViewEdit_SelectionChanged;
                ReportView.DataView.Columns.ColumnChange -= Columns_ColumnChange;
            }

            base.OnHostViewChanging();
        }

        /// <summary>
        /// Hooks the incoming view's selection and column events, matches the grid font to the
        /// report, and captures the current selection. It then rebuilds the pickers and layout in
        /// the same order as a column change.
        /// </summary>
        protected override void OnHostViewChanged()
        {
            if (ReportView != null)
            {
                ReportView.SelectionChanged += ViewEdit_SelectionChanged;
                ReportView.DataView.Columns.ColumnChange += Columns_ColumnChange;
                editorGrid.Font = ReportView.ReportFont;
                UpdateSelectionTrack();
            }

            UpdateColumnLists();
            SummaryTable_Update(true);
            UpdateTitle();
            UpdateGUI();

            base.OnHostViewChanged();
        }
 
        #endregion

        #region Command Methods

        /// <summary>
        /// Commands routed to this panel receive a target wrapping this control.
        /// </summary>
        protected internal override Target CreateCommandTarget()
        {
            return new CommandFrame.Targets.TargetSummaryPanel(this);
        }

        /// <summary>
        /// Binds the context-menu items to their commands. The filter item also gets
        /// `InitializeFilterShow`, so it uses the same row values as a double-click.
        /// </summary>
        protected override void InitializeCommands(CommandBroker commandBroker)
        {
            commandBroker.SourceControls.Add(miFiltCopy, typeof(WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdsView.CmdCopyView));
            commandBroker.SourceControls.Add(miFiltHTML, typeof(WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdsView.CmdCopyHTML));
            commandBroker.SourceControls.Add( 
                miFiltFilter , 
                typeof(WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdPanel.CmdsSummaryPanel.CmdFilterShow), 
                new InitializeCommandDelegate(InitializeFilterShow)); 
            base.InitializeCommands(commandBroker);
        }

        /// <summary>
        /// Unbinds the same three menu items registered in `InitializeCommands`.
        /// </summary>
        protected override void RemoveCommands(CommandBroker commandBroker)
        {
            commandBroker.SourceControls.Remove(miFiltCopy);
            commandBroker.SourceControls.Remove(miFiltHTML);
            commandBroker.SourceControls.Remove(miFiltFilter); 
            base.RemoveCommands(commandBroker);
        }

        /// <summary>
        /// Turns the selected summary row into column/value pairs for the filter command. It does
        /// nothing unless the command is a `CmdFilterShow`, at least one change column is selected,
        /// and the selection is a single cell or whole rows with a valid top row.
        /// </summary>
        private void InitializeFilterShow(ICommand cmdInit)
        {
            WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdPanel.CmdsSummaryPanel.CmdFilterShow cmdFilter = 
                cmdInit as WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdPanel.CmdsSummaryPanel.CmdFilterShow;

            if ((cmdFilter != null) && (control_ColumnSelect.SelectedColumnCount > 0))
            {
                if (editorGrid?.Selection != null)
                {
                
                    // Only the top row of the selection is used, even if more rows are selected.
                    int nRow = editorGrid.Selection.Bounds.TopRow;
                
                    if (editorGrid.Selection.IsSingle() || editorGrid.Selection.IsRows())
                    {                        
                        if(nRow != -1)
                        {
                            // The summary layout puts one "For:" column per change column first,
                            // in the same order. So index i in the summary view holds the value of
                            // change column i; for example, with Region and Year selected, indices
                            // 0 and 1 give that row's Region and Year.
                            Column[] columns = control_ColumnSelect.SelectedColumns;
                            Column[] columnsFilter = new Column[columns.Length];
                            object[] avalueFilter = new object[columns.Length];
                            for(int i=0; i<columns.Length; i++)
                            {
                                columnsFilter[i] = columns[i];
                                avalueFilter[i] = _viewSummary.GetValue(nRow, i);
                            }

                            cmdFilter.FilterColumns = columnsFilter;
                            cmdFilter.FilterValues = avalueFilter;
                        }
                    }
                }
            }
        }

        #endregion

        #region Update GUI Methods

        /// <summary>
        /// A host selection of fewer than two rows counts as no selection. With zero or one row
        /// selected, Whole Document is checked and calculations cover all rows.
        /// </summary>
        private void UpdateSelectionTrack()
        {
            if (ReportView.Selection.Bounds.Height < 2)
                _cellSelection = CellRect.Empty;
            else
                _cellSelection = ReportView.Selection.Bounds;
            
            // Exactly one radio button ends up checked, chosen from the tracked selection rather
            // than from user input.
            rbWholeDocument.Checked = _cellSelection == CellRect.Empty;
            rbSelection.Checked = _cellSelection != CellRect.Empty;
        }

        /// <summary>
        /// Only String columns let the user choose how to treat the values. For any other type the
        /// combo is locked to the column's own type; with no summary column it falls back to String
        /// and stays enabled.
        /// </summary>
        private void UpdateGUI()
        {
            Column colSummarize = cbSummaryColumn.SelectedValue as Column;
            Column.StorageType columnType = Column.StorageType.String;

            if (colSummarize != null)
                columnType = colSummarize.ColumnType;

            if(columnType == Column.StorageType.String)
                cbColumnType.Enabled = true;
            else
            {
                cbColumnType.Enabled = false;
                cbColumnType.SelectedValue = columnType;
            }
        }

        /// <summary>
        /// Rebuilds both column pickers from the host view, keeping the previous choices where they
        /// still exist. `_bListUpdate` is held true throughout, so the resets below do not fire
        /// recalculations.
        /// </summary>
        private void UpdateColumnLists()
        {
            _bListUpdate = true;
    
            Column[] acolPreviously = control_ColumnSelect.SelectedColumns;
            Column colPreviously = cbSummaryColumn.SelectedValue as Column;

            // Both pickers are cleared first, so with no host view or data view they stay empty.
            control_ColumnSelect.Columns = null;
            cbSummaryColumn.DataSource = null;

            if ((ReportView != null) && (ReportView.DataView != null))
            {
                ListEntryCollection lecColumns;

                control_ColumnSelect.Columns = ReportView.DataView.Columns;
                // Puts back the previously selected change columns against the new column list.
                control_ColumnSelect.SelectedColumns = acolPreviously;

                lecColumns = new ListEntryCollection(ReportView.DataView.Columns, "Name");
                // Keeps the previous summary column when there was one; otherwise it defaults to
                // the leftmost column of the host selection.
                Column colSummarize = colPreviously ?? GetDefaultColumn();
        
                cbSummaryColumn.DataSource = lecColumns;
                cbSummaryColumn.DisplayMember = "Name";
                cbSummaryColumn.ValueMember = "Value";
                SetSelectedColumn(cbSummaryColumn, colSummarize);
            }         

            // Runs after the lists are filled, so the preferred width reflects the new columns.
            UpdateControlWidth();
            _bListUpdate = false;
        }

        /// <summary>
        /// Returns the leftmost selected column of the host view, or null when there is no report
        /// view or the selection is empty.
        /// </summary>
        private Column GetDefaultColumn()
        {
            if (ReportView != null)
            {
                ICellSelection sel = ReportView.Selection;

                if(sel.IsEmpty() == false)
                    return ReportView.DataView.Columns[sel.Bounds.LeftColumn];
            }

            return null;
        }

        /// <summary>
        /// Sets the combo to the given column. If that leaves nothing selected, because `colSet`
        /// was null or not in the list, the first item is chosen when the list has any.
        /// </summary>
        private void SetSelectedColumn(ComboBox cbTarget, Column colSet)
        {
            // Restore last seletion
            if(colSet != null)
                cbTarget.SelectedValue = colSet;
    
            // If no selection was set, select first item.
            if (cbTarget.SelectedValue == null)
            {
                if(cbTarget.Items.Count > 0)
                    cbTarget.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Sizes the fixed right-hand panel to the controls' needs, capped at half the panel width.
        /// For example, at width 785 with a preferred width of 300 and a drop-down width of 134,
        /// 584 is capped to 392, so the splitter sits at 393.
        /// </summary>
        private void UpdateControlWidth()
        {
            int nNeeded = Math.Min( control_ColumnSelect.GetPreferedWidth() + cbSummaryColumn.DropDownWidth + 150,
                                    this.Width / 2);

            splitContainer.SplitterDistance = this.Width - nNeeded;
        }

        #endregion

        #region Report Calculations

        /// <summary>
        /// Rebuilds the summary table's columns for the current choices and clears any earlier
        /// rows. It does nothing without a report view, a data view, or a selected summary column.
        /// </summary>
        private void SummaryTable_Update(bool bLoading)
        {
            View viewSource;
            Column[] col;
            Column.StorageType columnType = Column.StorageType.String;

            if(ReportView == null)
                return;

            viewSource = ReportView.DataView;

            if(viewSource != null)
            {
                if(cbSummaryColumn.SelectedValue is Column)
                {
                    // The chosen treatment type decides which statistic columns are added in the
                    // switch below.
                    columnType = (Column.StorageType) cbColumnType.SelectedValue;

                    // Disable the display until the layout operation is complete, 
                    // otherwise the table will show incorrect data
                    editorGrid.DataSource = null;

                    col = control_ColumnSelect.SelectedColumns;

                    // Rows and columns are cleared inside one edit block, so listeners see a
                    // single layout change.
                    _tableSummary.Columns.BeginEdit();
                    _tableSummary.Rows.Clear();
                    _tableSummary.Columns.Clear();
                    // One "For:" copy per change column keeps their order; for example, selecting
                    // Region and Year gives "For: Region" then "For: Year". With none selected, a
                    // single String "Column" holds source column names for
                    // `SummaryTable_CalculateTotal`.
                    if(col.Length > 0)
                    {
                        for(int i=0; i<col.Length; i++)
                            _tableSummary.Columns.AddCopy("For: " + col[i].Name, col[i]);
                    }
                    else
                        _tableSummary.Columns.Add("Column", Column.StorageType.String);

                    _tableSummary.Columns.Add("Count", Column.StorageType.Integer);
                    _tableSummary.Columns.Add("Weight", Column.StorageType.Decimal);
                    _tableSummary.Columns["Weight"].Format = "0.00";
                    

                    _tableSummary.Columns.Add("Filled", Column.StorageType.Integer);
                    _tableSummary.Columns.Add("Empty", Column.StorageType.Integer);

                    // String values are summarised by length, so they get length columns. Date,
                    // file-name and time types get only a minimum and maximum of their own type.
                    // The numeric and boolean types also get an average and total; any other type
                    // gets no extra columns.
                    switch(columnType)
                    {
                        case Column.StorageType.String:
                            _tableSummary.Columns.Add("Minimum Length", Column.StorageType.Integer);
                            _tableSummary.Columns.Add("Maximum Length", Column.StorageType.Integer);
                            break;

                        case Column.StorageType.DatePoint:
                        case Column.StorageType.FileName:
                        case Column.StorageType.Time:
                            _tableSummary.Columns.Add("Minimum", columnType);

                            _tableSummary.Columns.Add("Maximum", columnType);
                            break;

                        case Column.StorageType.Decimal:
                        case Column.StorageType.Integer:
                        case Column.StorageType.Duration:
                        case Column.StorageType.Boolean:
                            _tableSummary.Columns.Add("Minimum", columnType);
                            _tableSummary.Columns.Add("Maximum", columnType);

                            // An Integer column's average goes in a Decimal column so fractions
                            // can show; for example, a total of 7 over 2 values would display as
                            // 3.5.
                            if(columnType == Column.StorageType.Integer)
                            {
                                _tableSummary.Columns.Add("Average", Column.StorageType.Decimal);
                                _tableSummary.Columns["Average"].Format = "0.###";
                            }
                            else
                                _tableSummary.Columns.Add("Average", columnType);

                            _tableSummary.Columns.Add("Total", columnType);
                            break;
                    }
                    _tableSummary.Columns.EndEdit();

                    // The grid is reattached only after `EndEdit`, so it never shows a half-built
                    // layout.
                    editorGrid.DataSource = _viewSummary;
                    editorGrid.AutoWidthColumns();
                }
            }
        }

        /// <summary>
        /// Groups the rows in range by the values of the change columns and collects count, filled,
        /// empty, minimum, maximum, total and average per group. It relies on `SummaryTable_Update`
        /// having already built the layout for the same change columns and type.
        /// </summary>
        private void SummaryTable_Calculate(Column[] acolChangeOf, Column colSumarise)
        {
            RowAccessor rcChangeOf = null;
            RowCompRef rwrefObject = null;
            Dictionary<RowCompRef, Row> dictChangeOf = null;
            int nRowSt, nRowEnd;

            if(ReportView == null)
                return;

            View sourceView = ReportView.DataView;

            Column.StorageType columnType = Column.StorageType.String;
            object objValue;
            Row rwCommon;

            dictChangeOf = new Dictionary<RowCompRef, Row>();
            // The accessor reads the change columns from a row; `RowCompRef` wraps it with a row
            // to act as the grouping key.
            rcChangeOf = new RowAccessor(acolChangeOf, false);

            // Disable the display until the layout operation is complete, 
            // otherwise the table will show incorrect data
            editorGrid.DataSource = null;
            _tableSummary.Rows.Clear();
            // The sort is cleared before rows are added. Grouping columns are sorted again at the
            // end.
            _viewSummary.Rows.Sort = RowSort.Empty;

            // Selected Rows applies only when the tracked host selection is non-empty; otherwise
            // every row of the data view is used.
            if (rbSelection.Checked && !_cellSelection.IsEmpty())
            {
                nRowSt = _cellSelection.TopRow;
                nRowEnd = _cellSelection.BottomRow;
            }
            else
            {
                nRowSt = 0;
                nRowEnd = sourceView.Rows.Count - 1;
            }
            columnType = (Column.StorageType) cbColumnType.SelectedValue;

            Column colSums = _tableSummary.Columns["Count"];
            Column colFilled = _tableSummary.Columns["Filled"];
            Column colWeight = _tableSummary.Columns["Weight"];
            Column colEmpty = _tableSummary.Columns["Empty"];
            // Only one of each pair exists in a given layout. String layouts have the "Length"
            // columns and other types the plain ones, so the lookup falls back by name.
            Column colMinimum = _tableSummary.Columns["Minimum"]  ?? _tableSummary.Columns["Minimum Length"];
            Column colMaximum = _tableSummary.Columns["Maximum"]  ?? _tableSummary.Columns["Maximum Length"];
            Column colAverage = _tableSummary.Columns["Average"];
            Column colTotal = _tableSummary.Columns["Total"];

            for (int nRow = nRowSt; nRow <= nRowEnd; nRow++)
            {
                Row rwSource = sourceView.Rows[nRow];
                // Each source value is first converted according to the chosen treatment type, so
                // a String column treated as Integer is summarised as numbers.
                objValue = columnType.GetConvertedTypedValue(sourceView.GetValue(nRow, colSumarise));
                rwrefObject = new RowCompRef(rcChangeOf, rwSource);

                // If identifying change column has not been encoutered before, add record.
                if(dictChangeOf.TryGetValue(rwrefObject, out rwCommon) == false)
                {
                    rwCommon = _tableSummary.CreateRow();

                    // Set identifying columns.
                    for (int i = 0; i < acolChangeOf.Length; i++)
                    {
                        // Change column i maps to summary column i because the "For:" columns were
                        // added first and in the same order.
                        Column coldestchange = _tableSummary.Columns[i];

                        rwCommon[coldestchange] = sourceView.GetValue(nRow, acolChangeOf[i]);
                    }

                    // Setup initial summation values.
                    rwCommon[colSums] = 0L;
                    // Counters start at boxed longs because the updates below unbox them as
                    // `long`.
                    rwCommon[colFilled] = 0L;
                    rwCommon[colEmpty] = 0L;
                    // Average and total start at zero converted to each column's own system type,
                    // so `_Add` and `_Divide` receive the type they expect.
                    if(colAverage != null)
                        rwCommon[colAverage] = Convert.ChangeType(0D, colAverage.SystemType);
                    if(colTotal != null)
                        rwCommon[colTotal] = Convert.ChangeType(0D, colTotal.SystemType);

                    _tableSummary.Rows.Add(rwCommon);
                    dictChangeOf.Add(rwrefObject, rwCommon);
                }

                // For the Value.
                if (objValue != null)
                {
                    // A non-empty string is replaced by its length as a long, so minimum, maximum
                    // and total work on lengths; for example "abc" counts as 3. An empty string is
                    // left unchanged.
                    if (objValue is string)
                    {
                        // Scalar for length purposes
                        if (string.IsNullOrEmpty((string)objValue) == false)
                            objValue = (long) ((string)objValue).Length;
                    }

                    // Count Filled
                    rwCommon[colFilled] = (long)rwCommon[colFilled] + 1L;

                    // The first filled value seeds the minimum; later values replace it only when
                    // `Comparer.Default` ranks them lower.
                    if(colMinimum != null)
                    {
                        if(rwCommon.IsNull(colMinimum) == false)
                        {
                            if(Comparer.Default.Compare(objValue, rwCommon[colMinimum]) < 0)
                            {
                                rwCommon[colMinimum] = objValue;
                            }
                        }
                        else
                        {
                            rwCommon[colMinimum] = objValue;
                        }
                    }

                    if(colMaximum != null)
                    {
                        if(rwCommon.IsNull(colMaximum) == false)
                        {
                            if(Comparer.Default.Compare(objValue, rwCommon[colMaximum]) > 0)
                            {
                                rwCommon[colMaximum] = objValue;
                            }
                        }
                        else
                        {
                            rwCommon[colMaximum] = objValue;
                        }
                    }

                    if(colTotal != null)
                    {
                        rwCommon[colTotal] = _Add(colTotal.SystemType, rwCommon[colTotal], objValue);
                    }


                    // Filled has just been incremented, so the divisor is at least 1. The average
                    // is recomputed from the running total on every filled value.
                    if(colAverage != null && colTotal != null)
                    {
                        rwCommon[colAverage] = _Divide(colAverage.SystemType, rwCommon[colTotal], rwCommon[colFilled]);
                    }
                }
                else
                {
                    // Count Empty
                    rwCommon[colEmpty] = (long)rwCommon[colEmpty] + 1L;
                }

                // Count Entire Range
                rwCommon[colSums] = (long)rwCommon[colSums] + 1L;
            }

            // Calculate Weight
            foreach(Row rw in _tableSummary.Rows)
            {
                // Weight is each group's share of all rows in range as a percentage. For example,
                // 25 rows out of 200 give 12.50.
                long nCountSin_Sums = (long)rw[colSums];
                
                rw[colWeight] = (Decimal) nCountSin_Sums / (Decimal) (nRowEnd - nRowSt + 1) * 100.0M;
            }

            // Sort on 
            if(acolChangeOf.Length > 0)
            {
                // Starting from null and adding each change column with `+=` sorts by the first
                // change column, then by the next.
                RowSort rsComon = null;

                foreach(Column amend in acolChangeOf)
                    rsComon += amend;

                _viewSummary.Rows.Sort = rsComon;
            }

            // Reattaching the data source redraws the grid with the finished rows.
            editorGrid.DataSource = _viewSummary;
            editorGrid.AutoWidthColumns();
        }

        /// <summary>
        /// Builds one summary row per source column in the range, with the source column's name in
        /// the first summary column. It is used when no change columns are selected, so that first
        /// column is the String "Column" one.
        /// </summary>
        private void SummaryTable_CalculateTotal()
        {
            if (ReportView == null)
                return;

            View sourceView = ReportView.DataView;

            Column.StorageType columnType = Column.StorageType.String;
            object objValue;
            Row rwCommon;
            Dictionary<Column, Row> dictChangeOf = null;

            int nRowSt, nRowEnd;
            int nColSt, nColEnd;

            dictChangeOf = new Dictionary<Column, Row>();
            
            // Disable the display until the layout operation is complete, 
            // otherwise the table will show incorrect data
            editorGrid.DataSource = null;
            _tableSummary.Rows.Clear();
            _viewSummary.Rows.Sort = RowSort.Empty;

            // With Selected Rows, both the rows and the columns of the tracked selection limit the
            // range; otherwise the whole data view is used.
            if (rbSelection.Checked && !_cellSelection.IsEmpty())
            {
                nRowSt = _cellSelection.TopRow;
                nRowEnd = _cellSelection.BottomRow;
                nColSt = _cellSelection.LeftColumn;
                nColEnd = _cellSelection.RightColumn;
            }
            else
            {
                nRowSt = 0;
                nRowEnd = sourceView.Rows.Count - 1;
                nColSt = 0;
                nColEnd = sourceView.Columns.Count - 1;
            }
            columnType = (Column.StorageType) cbColumnType.SelectedValue;

            Column colSums = _tableSummary.Columns["Count"];
            Column colWeight = _tableSummary.Columns["Weight"];
            Column colFilled = _tableSummary.Columns["Filled"];
            Column colEmpty = _tableSummary.Columns["Empty"];
            Column colMinimum = _tableSummary.Columns["Minimum"]  ?? _tableSummary.Columns["Minimum Length"];
            Column colMaximum = _tableSummary.Columns["Maximum"]  ?? _tableSummary.Columns["Maximum Length"];
            Column colAverage = _tableSummary.Columns["Average"];
            Column colTotal = _tableSummary.Columns["Total"];

            for (int nRow = nRowSt; nRow <= nRowEnd; nRow++)
            {
                // Every cell in the rectangle is visited. A column's summary row gathers one value
                // per row in range.
                for (int nCol = nColSt; nCol <= nColEnd; nCol++)
                {
                    Column colSource = sourceView.Columns[nCol];
                    objValue = columnType.GetConvertedTypedValue(sourceView.GetValue(nRow, colSource));

                    // Summary rows are keyed by source column, so each column gets exactly one
                    // row, created on its first cell.
                    if (dictChangeOf.TryGetValue(colSource, out rwCommon) == false)
                    {
                        rwCommon = _tableSummary.CreateRow();

                        // Setup initial summation values.
                        Column coldest = _tableSummary.Columns[0];
                    
                        rwCommon[coldest] = colSource.Name;
                        rwCommon[colSums] = 0L;
                        rwCommon[colFilled] = 0L;
                        rwCommon[colEmpty] = 0L;
                        if(colAverage != null)
                            rwCommon[colAverage] = Convert.ChangeType(0D, colAverage.SystemType);
                        if(colTotal != null)
                            rwCommon[colTotal] = Convert.ChangeType(0D, colTotal.SystemType);

                        _tableSummary.Rows.Add(rwCommon);
                        dictChangeOf.Add(colSource, rwCommon);
                    }


                    // For the Value.
                    if (objValue != null)
                    {
                        // As in the grouped calculation, a non-empty string counts by its length,
                        // so "hello" is 5.
                        if (objValue is string)
                        {
                            // Scalar for Lenght Purposes
                            if (string.IsNullOrEmpty((string)objValue) == false)
                                objValue = (long) ((string)objValue).Length;
                        }

                        // Count Filled
                        rwCommon[colFilled] = (long)rwCommon[colFilled] + 1L;

                        if(colMinimum != null)
                        {
                            if(rwCommon.IsNull(colMinimum) == false)
                            {
                                if(Comparer.Default.Compare(objValue, rwCommon[colMinimum]) < 0)
                                {
                                    rwCommon[colMinimum] = objValue;
                                }
                            }
                            else
                            {
                                rwCommon[colMinimum] = objValue;
                            }
                        }

                        if(colMaximum != null)
                        {
                            if(rwCommon.IsNull(colMaximum) == false)
                            {
                                if(Comparer.Default.Compare(objValue, rwCommon[colMaximum]) > 0)
                                {
                                    rwCommon[colMaximum] = objValue;
                                }
                            }
                            else
                            {
                                rwCommon[colMaximum] = objValue;
                            }
                        }

                        if(colTotal != null)
                        {
                            rwCommon[colTotal] = _Add(colTotal.SystemType, rwCommon[colTotal], objValue);
                        }


                        // Filled was just incremented, so the divide never sees zero.
                        if(colAverage != null && colTotal != null)
                        {
                            rwCommon[colAverage] = _Divide(colAverage.SystemType, rwCommon[colTotal], rwCommon[colFilled]);
                        }
                    }
                    else
                    {
                        // Count Empty
                        rwCommon[colEmpty] = (long)rwCommon[colEmpty] + 1L;
                    }

                    // Count Entire Range
                    rwCommon[colSums] = (long)rwCommon[colSums] + 1L;
                }
            }

            // Calculate Weight
            foreach(Row rw in _tableSummary.Rows)
            {
                // Here weight is based on filled cells, not all cells, over the row count. For
                // example, 150 filled out of 200 rows gives 75.00.
                long nCountSin_Sums = (long)rw[colFilled];
                
                rw[colWeight] = (Decimal) nCountSin_Sums / (Decimal) (nRowEnd - nRowSt + 1) * 100.0M;
            }

            // The result is left in table order; no sort is applied here.
            editorGrid.DataSource = _viewSummary;
            editorGrid.AutoWidthColumns();
        }

        #endregion

        #region Status Update Methods

        /// <summary>
        /// Builds the panel title from the current choices. For example, summarising Amount on
        /// change of Region and Year gives "Summary of 'Amount' on change of 'Region, Year'"; with
        /// no change columns it is "Summary of File".
        /// </summary>
        private void UpdateTitle()
        {
            StringBuilder sbTitle = new StringBuilder();
            Column[] acolChangeOf = null;
            Column colSummarize= null;

            acolChangeOf = control_ColumnSelect.SelectedColumns;
            colSummarize= cbSummaryColumn.SelectedValue as Column;

            sbTitle.Append("Summary of ");
            if(acolChangeOf.Length > 0)
            {
                sbTitle.Append("'");
                // A dash stands in for the summary column name when none is selected.
                if(colSummarize != null)
                    sbTitle.Append(colSummarize.Name);
                else
                    sbTitle.Append("-");
                sbTitle.Append("' on change of '");
                for(int i = 0; i < acolChangeOf.Length; i++)
                {
                    if(i > 0)
                        sbTitle.Append(", ");
                    sbTitle.Append(acolChangeOf[i].Name);
                }
                sbTitle.Append("'");
            }
            else
                sbTitle.Append("File");

            // Passes the text to the base panel's title update.
            UpdateTitle(sbTitle.ToString());
        }

        #endregion

        #region Maths functions

        /// <summary>
        /// Adds `objRight` to the running total `objLeft`, choosing the arithmetic from
        /// `typeSystem`. Signed integer codes add as long, the unsigned group as ulong, floating
        /// codes as double and Decimal as decimal. Any other type code returns null.
        /// </summary>
        private object _Add(Type typeSystem, object objLeft, object objRight)
        {
            switch((TypeCode) Type.GetTypeCode(typeSystem))
            {
                case TypeCode.Byte:
                case TypeCode.Int16:
                case TypeCode.Int32:
                case TypeCode.Int64:
                    // `objLeft` is unboxed directly, so it must already be a boxed long; the right
                    // operand is converted first.
                    long lResult = (long) objLeft + (long) Convert.ChangeType(objRight, typeof(long));
                    return lResult;

                case TypeCode.SByte:
                case TypeCode.UInt16:
                case TypeCode.UInt32:
                case TypeCode.UInt64:
                    return (ulong)objLeft + (ulong)Convert.ChangeType(objRight, typeof(ulong));

                case TypeCode.Single: case TypeCode.Double:
                    return (double)objLeft + (double)Convert.ChangeType(objRight, typeof(double));

                case TypeCode.Decimal:
                    return (decimal)objLeft + (decimal)Convert.ChangeType(objRight, typeof(decimal));

                case TypeCode.Empty: case TypeCode.String: default:
                    return null;
            }
        }

        /// <summary>
        /// Divides a total by a count using the arithmetic chosen from `typeSystem`. Integer codes
        /// divide as whole numbers, so 7 / 2 gives 3, while Decimal gives 3.5. Both operands are
        /// converted before dividing.
        /// </summary>
        private object _Divide(Type typeSystem, object objLeft, object objRight)
        {
            switch((TypeCode) Type.GetTypeCode(typeSystem))
            {
                case TypeCode.Byte:
                case TypeCode.Int16:
                case TypeCode.Int32:
                case TypeCode.Int64:
                    long lResult = (long) Convert.ChangeType(objLeft, typeof(long)) / 
                        (long) Convert.ChangeType(objRight, typeof(long));
                    return lResult;

                case TypeCode.SByte:
                case TypeCode.UInt16:
                case TypeCode.UInt32:
                case TypeCode.UInt64:
                    return (ulong) Convert.ChangeType(objLeft, typeof(ulong)) / 
                        (ulong) Convert.ChangeType(objRight, typeof(ulong));

                case TypeCode.Single: case TypeCode.Double:
                    return (double) Convert.ChangeType(objLeft, typeof(double)) / 
                        (double) Convert.ChangeType(objRight, typeof(double));

                case TypeCode.Decimal:
                    return (decimal) Convert.ChangeType(objLeft, typeof(decimal)) / 
                        (decimal) Convert.ChangeType(objRight, typeof(decimal));

                case TypeCode.Empty: case TypeCode.String: default:
                    return null;
            }
        }

        #endregion

    }
}
