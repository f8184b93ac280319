/*
 * Shows one cell of a report view in a floating window: the row comes from a position kept here,
 * the column from a drop-down, and the content is rendered as a link, plain text or HTML in a
 * preview control. Setting CurrentSource subscribes to the view's column and row events. Those
 * events, the toolbar buttons and Ctrl+Left/Right all go through Row_UpdatePosition, then
 * UpdateInterface. A timer polls the cell's formatted value and reloads the preview only when it
 * differs from the last shown value, so changes of data, column or display mode all appear through
 * that comparison.
 */
using WelmeLio.Core.Forms.Collections;
using WelmeLio.Core.Forms.Controls.DocumentPreview;
using WelmeLio.Core.Forms.Extensions;
using WelmeLio.Core.Forms.Windows;
using WelmeLio.Core.Settings;
using WelmeLio.Core.Text.Gui;
using WelmeLio.Core.Text.TokenParser.Specialised;
using WelmeLio.Editor.WinGUI.ControlsView;
using WelmeLio.Editor.WinGUI.Properties;
using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;
using WelmeLio.Core.DynamicTable;
using WelmeLio.Core.DynamicTable.Events;
using WelmeLio.Core.DynamicTable.Extensions;
using WelmeLio.Core.DynamicTable.Interfaces;
using WelmeLio.Core.DynamicTable.ReportSource;
using WelmeLio.Core.DynamicTable.ReportSource.Views;
using WelmeLio.ApplicationCore.Common;

namespace WelmeLio.Editor.WinGUI.Forms.Navigation {
  /// <summary>
  /// Form to show the content of a cell from a report view.
  /// </summary>
  public class Form_CellContentView : Form {
    #region Constructors
    public Form_CellContentView() {
      InitializeComponent();
      InitShowAs();
      // Combo items for the display mode are filled first, then the manager is given two
      // per-control actions and orders tab stops with the AcrossFirst scheme.
      TabOrderManager tabOrderManager = new TabOrderManager(this);
      tabOrderManager.AddControlAction(ControlExtensions.EnableDoubleBuffering);
      tabOrderManager.AddControlAction(ControlExtensions.ReplaceDefaultFont);
      tabOrderManager.SetTabOrder(TabOrderManager.TabScheme.AcrossFirst);
    } // Init

    #endregion // Constructors

    #region Properties

    /// <summary>
    /// Gets or sets the source control supplying the rows of data.
    /// </summary>
    public Control_View CurrentSource {
      // The setter unhooks the old view before hooking the new one, so a form never stays
      // subscribed to two views. It then rebuilds the column list and forces a position check,
      // which clamps the kept row index to the new view's row count. Setting null only unhooks;
      // the labels and buttons keep their last state.
      get { return _viewControl; }
      set {
        if (!Equals(_viewControl, value)) {
          if (_viewCurrent != null) {
            _viewCurrent.Columns.ColumnChange -= Columns_ArrayChanged;
            _viewCurrent.Rows.RowChange -= Rows_RowChange;
            _viewCurrent.Rows.RowBlockChange -= Rows_RowBlockChange;
          }

          _viewControl = value;
          _viewCurrent = null;

          if (_viewControl != null) {
            _viewCurrent = _viewControl.DataView;

            _viewCurrent.Columns.ColumnChange += Columns_ArrayChanged;
            _viewCurrent.Rows.RowChange += Rows_RowChange;
            _viewCurrent.Rows.RowBlockChange += Rows_RowBlockChange;

            Columns_Load();

            Row_UpdatePosition(_intCurrentRow, true, false);

            UpdateInterface();
          }
        }
      }
    }

    public int CurrentColumn {
      get { return _intCurrentColumn; }
      set {
        // Out-of-range values are clamped by Columns_UpdateCurrent; for example, 7 with three
        // columns selects index 2.
        if (!Equals(_intCurrentColumn, value)) {
          Columns_UpdateCurrent(value);
        }
      }
    }


    /// <summary>
    /// Gets or sets the row index.
    /// </summary>
    public int CurrentRow {
      get { return _intCurrentRow; }
      set {
        // Moves without raising PositionChanged; only user navigation notifies.
        if (Row_UpdatePosition(value, false, false)) {
          UpdateInterface();
        }
      }
    }

    #endregion // Properties

    #region Events

    /// <summary>
    /// Raised only when the user moves with the toolbar or Ctrl+arrow keys, not for CurrentRow
    /// assignments or data changes.
    /// </summary>
    public event EventHandler PositionChanged {
      add { _eventPositionChanged += value; }
      remove { _eventPositionChanged -= value; }
    }

    #region Invoke


    /// <summary>
    /// Raises the <see cref="PositionChanged"/> event.
    /// </summary>
    protected virtual void OnPositionChanged() {
      if (_eventPositionChanged != null) {
        _eventPositionChanged(this, EventArgs.Empty);
      }
    }

    #endregion // Invoke

    #endregion // Events

    #region Events handler

    private void Form_ExternalView_Load(object sender, EventArgs e) {
      Settings_Load();

      UpdateInterface();
    }

    private void Form_ExternalView_FormClosing(object sender, FormClosingEventArgs e) {
      Row_CloseData();

      Settings_Save();
    }

    private void Form_ExternalView_FormClosed(object sender, FormClosedEventArgs e) {
      // Unhooking from the view's events here means the view no longer calls into a closed form.
      CurrentSource = null;
    }

    private void Form_Resize(object sender, EventArgs e) {
      // Keep the navigation toolbars nicely centered.
      tsNavigate.Left = (ClientSize.Width - tsNavigate.Width) / 2;
      // Placed 2 pixels above the status strip, matching the toolbar's bottom margin.
      tsNavigate.Top = ssMain.Top - tsNavigate.Height - 2;
    }

    #endregion // Events handler

    #region Events handler - Toolbar

    private void Form_ExternalView_KeyDown(object sender, KeyEventArgs e) {
      switch (e.KeyCode) {
        case Keys.Left:
          // KeyPreview is on, so the form sees the key first; suppressing it keeps the focused
          // drop-down from also acting on the arrow.
          if ((e.Modifiers & Keys.Control) != 0) {
            if (Row_UpdatePosition(_intCurrentRow - 1, false, true)) {
              UpdateInterface();
            }

            e.Handled = true;
            e.SuppressKeyPress = true;
          }

          break;
        case Keys.Right:
          if ((e.Modifiers & Keys.Control) != 0) {
            if (Row_UpdatePosition(_intCurrentRow + 1, false, true)) {
              UpdateInterface();
            }

            e.Handled = true;
            e.SuppressKeyPress = true;
          }

          break;
        case Keys.F6:
          Close();
          break;
      }
    } // Form_ExternalView_KeyDown

    private void tscbColumn_SelectedIndexChanged(object sender, EventArgs e) {
      // Only the index is stored; the next timer tick sees a different formatted value and reloads
      // the preview.
      _intCurrentColumn = tscbColumn.SelectedIndex;
    }

    private void tscbContent_SelectedIndexChanged(object sender, EventArgs e) {
      // Clearing the last value makes the next tick's comparison differ, so the content is redrawn
      // in the new mode.
      _strLastValue = null;
    }

    private void tsbFirst_Click(object sender, EventArgs e) {
      if (Row_UpdatePosition(0, false, true)) {
        UpdateInterface();
      }
    }

    private void tsbPrevious_Click(object sender, EventArgs e) {
      if (Row_UpdatePosition(_intCurrentRow - 1, false, true)) {
        UpdateInterface();
      }
    }

    private void tsbNext_Click(object sender, EventArgs e) {
      if (Row_UpdatePosition(_intCurrentRow + 1, false, true)) {
        UpdateInterface();
      }
    }

    private void tsbLast_Click(object sender, EventArgs e) {
      // Buttons are disabled by UpdateInterface when there is no view, so _viewCurrent is set
      // whenever this runs.
      if (Row_UpdatePosition(_viewCurrent.Rows.Count - 1, false, true)) {
        UpdateInterface();
      }
    }

    private void timerRefresh_Tick(object sender, EventArgs e) {
      // With the default WinForms timer interval this polls about ten times a second; unchanged
      // content is not reloaded.
      if (Row_CheckData()) {
        Row_LoadData();
      }
    }

    private void tsbClose_Click(object sender, EventArgs e) {
      Close();
    }

    #endregion // Events handler - Toolbar

    #region Events handler - Data

    private void Columns_ArrayChanged(object sender, ColumnChangeEventArgs e) {
      // Only structural changes rebuild the column list; other change kinds are ignored.
      switch (e.Change) {
        case ColumnChangeType.Added:
        case ColumnChangeType.Cleared:
        case ColumnChangeType.Moved:
        case ColumnChangeType.Removed:
          Columns_Load();

          if (Row_UpdatePosition(_intCurrentRow, false, false)) {
            UpdateInterface();
          }

          break;
      }
    } // Columns_ArrayChanged

    private void Rows_RowBlockChange(IRowCollection sender, RowBlockChangeEventArgs e) {
      // Not forced: the interface updates only if the index had to be clamped or a different row
      // ID now sits at the same index.
      if (Row_UpdatePosition(_intCurrentRow, false, false)) {
        UpdateInterface();
      }
    } // Rows_RowBlockChange

    private void Rows_RowChange(IRowCollection sender, RowChangeEventArgs e) {
      if (Row_UpdatePosition(_intCurrentRow, false, false)) {
        UpdateInterface();
      }
    } // Rows_RowChange

    #endregion // Events handler - Data

    #region Methods - Common

    private void UpdateInterface() {
      bool bHasData = false;
      bool bFirst = false;
      bool bLast = false;

      if (_viewCurrent != null) {
        bHasData = _viewCurrent.Rows.Count > 0;
        bFirst = _intCurrentRow == 0;
        // With zero rows the kept index is -1, so the label shows 0 and bLast is true; bHasData
        // still disables every button.
        bLast = _intCurrentRow == _viewCurrent.Rows.Count - 1;

        tsslRecordCurrent.Text = (_intCurrentRow + 1).ToString(CultureInfo.InvariantCulture);
        tsslRecordCount.Text = _viewCurrent.Rows.Count.ToString(CultureInfo.InvariantCulture);
        tsslSource.Text = _viewCurrent.Name;
      } else {
        tsslRecordCurrent.Text = "-";
        tsslRecordCount.Text = "0";
        tsslSource.Text = "-";
      }

      tsbFirst.Enabled = bHasData && !bFirst;
      tsbPrevious.Enabled = bHasData && !bFirst;
      tsbNext.Enabled = bHasData && !bLast;
      tsbLast.Enabled = bHasData && !bLast;
    } // UpdateInterface

    private void ShowHelp(Control cntrlSource, string strHelpID) {
      // Help goes through the owning main form; with any other owner nothing happens.
      if (Owner is Form_Main) {
        MainForm.Help_Required(this);
      }
    } // ShowHelp

    #endregion // Methods - Common

    #region Methods - Columns

    private void Columns_Load() {
      tscbColumn.BeginUpdate();
      // Clearing resets SelectedIndex to -1, so Columns_UpdateCurrent always reselects the kept
      // column, clamped to the new count.
      tscbColumn.Items.Clear();

      for (int intIndex = 0; intIndex < _viewCurrent.Columns.Count; intIndex++) {
        Column column = _viewCurrent.Columns[intIndex];
        tscbColumn.Items.Add(column);
      }

      Columns_UpdateCurrent(_intCurrentColumn);

      tscbColumn.EndUpdate();
    }

    private void Columns_UpdateCurrent(int intIndex) {
      int nOldColumn = tscbColumn.SelectedIndex;

      _intCurrentColumn = intIndex;
      _intCurrentColumn = Math.Max(_intCurrentColumn, 0);
      // With no items the upper bound is -1, the index becomes -1 and the selection is left alone.
      _intCurrentColumn = Math.Min(_intCurrentColumn, tscbColumn.Items.Count - 1);

      if (_intCurrentColumn > -1 && _intCurrentColumn != nOldColumn) {
        // Set only when it differs, since assigning raises SelectedIndexChanged again.
        tscbColumn.SelectedIndex = _intCurrentColumn;
      }
    } // Columns_UpdateCurrent

    #endregion // Methods - Columns

    #region Methods - Rows

    private bool Row_UpdatePosition(int nNewPosition, bool bForce, bool bNotify) {
      bool bChanged = false;
      // The ID is read for the requested position before clamping; a position the view reports out
      // of range gives UInt64.MaxValue.
      ulong lngNewRowID = GetRowID(nNewPosition);

      nNewPosition = Math.Max(nNewPosition, 0);
      nNewPosition = Math.Min(nNewPosition, _viewCurrent.Rows.Count - 1);

      // Comparing row IDs as well as indexes catches another row moving into the same index, e.g.
      // after rows are inserted above it.
      if (bForce || _intCurrentRow != nNewPosition || lngNewRowID != _ulngLastRowID) {
        _intCurrentRow = nNewPosition;
        _ulngLastRowID = lngNewRowID;

        if (bNotify) {
          OnPositionChanged();
        }

        bChanged = true;
      }

      return bChanged;
    } // Row_UpdatePosition

    private bool Row_CheckData() {
      Column columnCurrent = tscbColumn.SelectedItem as Column;
      string strTestValue = null;

      // With no column selected, as before any view is set, the short-circuit keeps _viewCurrent
      // from being touched; null compared with a null last value means no reload.
      if (columnCurrent != null && _viewCurrent.Rows.IsIndexInRange(_intCurrentRow)) {
        strTestValue = _viewCurrent.GetFormatedValue(_intCurrentRow, columnCurrent);
      }

      return (string.CompareOrdinal(strTestValue, _strLastValue) != 0);
    }

    private void Row_LoadData() {
      Column columnCurrent = tscbColumn.SelectedItem as Column;
      String strContent;

      ListEntry entryType = tscbContent.SelectedItem as ListEntry;

      // Clearing first means a failed render below leaves the last value null, so the next tick
      // retries.
      Row_CloseData();

      if (columnCurrent != null && entryType != null && _viewCurrent.Rows.IsIndexInRange(_intCurrentRow)) {

        // The entry's value is the mode character set in InitShowAs; an unknown character falls
        // through to plain text.
        char showAs = (char)entryType.Value;
        strContent = _viewCurrent.GetFormatedValue(_intCurrentRow, columnCurrent);

        try {
          switch (showAs) {
            case 'F':
              previewContainer.OpenLink(strContent);
              break;
            case 'H':
              // In HTML mode the cell text passes through the link processor before display.
              previewContainer.ShowContent(_linkProcessor.ProcessString(strContent),
                  ContentDisplayType.HTML);
              break;
            case 'T':
            default:
              previewContainer.ShowContent(strContent, ContentDisplayType.Text);
              break;
          }

          _strLastValue = strContent;
        }

        catch (Exception) {
        }
      }

      // Also covers empty content: the last value becomes an empty string, the preview shows
      // empty, and later ticks compare equal and do not reload.
      if (string.IsNullOrEmpty(_strLastValue)) {
        previewContainer.ShowEmpty();
      }
    } // Row_LoadData

    private void Row_CloseData() {
      _strLastValue = null;
    }

    #endregion // Methods - Rows

    #region Helpers

    private Form_Main MainForm {
      get { return Owner as Form_Main; }
    }


    private ulong GetRowID(int intRow) {
      // UInt64.MaxValue is the same value the last-row-ID field starts with, so an empty view
      // compares equal to a fresh form.
      if (_viewCurrent.RowInRange(intRow)) {
        return _viewCurrent.Rows[intRow].ID;
      }

      return UInt64.MaxValue;
    }


    #endregion // Helpers

    #region Settings

    private void Settings_Load() {
      // Both settings methods only register the dialog's path with the current user settings.
      UserSettings userSettings = ExecutionContext.Current.UserSettings;
      userSettings.AddPath("Dialog\\ExternalView");
    } // Settings_Load

    private void Settings_Save() {
      UserSettings userSettings = ExecutionContext.Current.UserSettings;
      userSettings.AddPath("Dialog\\ExternalView");
    } // Settings_Save

    #endregion // Settings

    #region Helper



    /// <summary>
    ///   Initialises the show as list.
    /// </summary>
    private void InitShowAs() {
      tscbContent.BeginUpdate();
      tscbContent.Items.Clear();
      // The trailing comments give each entry's index; index 0, link mode, is the initial
      // selection.
      tscbContent.Items.Add(new ListEntry("External File/Link", 'F'));   // 0
      tscbContent.Items.Add(new ListEntry("Content as Text", 'T'));      // 1
      tscbContent.Items.Add(new ListEntry("Content as HTML", 'H'));      // 2

      tscbContent.SelectedIndex = 0;
      tscbContent.EndUpdate();
    } // InitShowAs

    #endregion // Helper

    #region Private Methods

    protected override void Dispose(bool disposing) {
      if (disposing && components != null) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Designer setup: the refresh timer is enabled here, so polling begins once the form's message
    /// loop runs, and KeyPreview routes keys to the form's KeyDown handler.
    /// </summary>
    private void InitializeComponent() {
      this.components = new System.ComponentModel.Container();
      this.tsNavigate = new WelmeLio.Core.Forms.Controls.ToolStripTransparent();
      this.tsbFirst = new System.Windows.Forms.ToolStripButton();
      this.tsbPrevious = new System.Windows.Forms.ToolStripButton();
      this.tsbNext = new System.Windows.Forms.ToolStripButton();
      this.tsbLast = new System.Windows.Forms.ToolStripButton();
      this.ssMain = new System.Windows.Forms.StatusStrip();
      this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
      this.tsslRecordCurrent = new System.Windows.Forms.ToolStripStatusLabel();
      this.toolStripStatusLabel3 = new System.Windows.Forms.ToolStripStatusLabel();
      this.tsslRecordCount = new System.Windows.Forms.ToolStripStatusLabel();
      this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
      this.tsslSource = new System.Windows.Forms.ToolStripStatusLabel();
      this.tsMain = new WelmeLio.Core.Forms.Controls.ToolStripTransparent();
      this.tslColumn = new System.Windows.Forms.ToolStripLabel();
      this.tscbColumn = new System.Windows.Forms.ToolStripComboBox();
      this.tslShowAs = new System.Windows.Forms.ToolStripLabel();
      this.tscbContent = new System.Windows.Forms.ToolStripComboBox();
      this.tsbClose = new System.Windows.Forms.ToolStripButton();
      this.previewContainer = new WelmeLio.Core.Forms.Controls.DocumentPreview.PreviewContainer();
      this.timerRefresh = new System.Windows.Forms.Timer(this.components);
      this.tsNavigate.SuspendLayout();
      this.ssMain.SuspendLayout();
      this.tsMain.SuspendLayout();
      this.SuspendLayout();
      // 
      // tsNavigate
      // 
      this.tsNavigate.Anchor = System.Windows.Forms.AnchorStyles.None;
      this.tsNavigate.BackColor = System.Drawing.Color.Transparent;
      this.tsNavigate.Dock = System.Windows.Forms.DockStyle.None;
      this.tsNavigate.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
      this.tsNavigate.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbFirst,
            this.tsbPrevious,
            this.tsbNext,
            this.tsbLast});
      this.tsNavigate.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
      this.tsNavigate.Location = new System.Drawing.Point(237, 363);
      this.tsNavigate.Margin = new System.Windows.Forms.Padding(0, 0, 0, 2);
      this.tsNavigate.Name = "tsNavigate";
      this.tsNavigate.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
      this.tsNavigate.Size = new System.Drawing.Size(93, 23);
      this.tsNavigate.TabIndex = 2;
      // 
      // tsbFirst
      // 
      this.tsbFirst.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.tsbFirst.Image = global::WelmeLio.Editor.WinGUI.Properties.Resources.DataContainer_MoveFirsHS;
      this.tsbFirst.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.tsbFirst.Name = "tsbFirst";
      this.tsbFirst.Size = new System.Drawing.Size(23, 20);
      this.tsbFirst.Text = "First";
      this.tsbFirst.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
      this.tsbFirst.ToolTipText = "Move to the first row";
      this.tsbFirst.Click += new System.EventHandler(this.tsbFirst_Click);
      // 
      // tsbPrevious
      // 
      this.tsbPrevious.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.tsbPrevious.Image = global::WelmeLio.Editor.WinGUI.Properties.Resources.DataContainer_MovePreviousHS;
      this.tsbPrevious.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.tsbPrevious.Name = "tsbPrevious";
      this.tsbPrevious.Size = new System.Drawing.Size(23, 20);
      this.tsbPrevious.Text = "Previous";
      this.tsbPrevious.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
      this.tsbPrevious.ToolTipText = "Move to the previous row";
      this.tsbPrevious.Click += new System.EventHandler(this.tsbPrevious_Click);
      // 
      // tsbNext
      // 
      this.tsbNext.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.tsbNext.Image = global::WelmeLio.Editor.WinGUI.Properties.Resources.DataContainer_MoveNextHS;
      this.tsbNext.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.tsbNext.Name = "tsbNext";
      this.tsbNext.Size = new System.Drawing.Size(23, 20);
      this.tsbNext.Text = "Next";
      this.tsbNext.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
      this.tsbNext.ToolTipText = "Move to the next row";
      this.tsbNext.Click += new System.EventHandler(this.tsbNext_Click);
      // 
      // tsbLast
      // 
      this.tsbLast.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.tsbLast.Image = global::WelmeLio.Editor.WinGUI.Properties.Resources.DataContainer_MoveLastHS;
      this.tsbLast.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.tsbLast.Name = "tsbLast";
      this.tsbLast.Size = new System.Drawing.Size(23, 20);
      this.tsbLast.Text = "Last";
      this.tsbLast.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
      this.tsbLast.ToolTipText = "Move to the last row";
      this.tsbLast.Click += new System.EventHandler(this.tsbLast_Click);
      // 
      // ssMain
      // 
      this.ssMain.GripStyle = System.Windows.Forms.ToolStripGripStyle.Visible;
      this.ssMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.tsslRecordCurrent,
            this.toolStripStatusLabel3,
            this.tsslRecordCount,
            this.toolStripStatusLabel2,
            this.tsslSource});
      this.ssMain.Location = new System.Drawing.Point(0, 388);
      this.ssMain.Name = "ssMain";
      this.ssMain.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
      this.ssMain.Size = new System.Drawing.Size(605, 24);
      this.ssMain.TabIndex = 2;
      this.ssMain.Text = "statusStripMain";
      // 
      // toolStripStatusLabel1
      // 
      this.toolStripStatusLabel1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
      this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
      this.toolStripStatusLabel1.Size = new System.Drawing.Size(44, 19);
      this.toolStripStatusLabel1.Text = "Record";
      // 
      // tsslRecordCurrent
      // 
      this.tsslRecordCurrent.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
      this.tsslRecordCurrent.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
      this.tsslRecordCurrent.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
      this.tsslRecordCurrent.Name = "tsslRecordCurrent";
      this.tsslRecordCurrent.Size = new System.Drawing.Size(16, 19);
      this.tsslRecordCurrent.Text = "-";
      // 
      // toolStripStatusLabel3
      // 
      this.toolStripStatusLabel3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
      this.toolStripStatusLabel3.Name = "toolStripStatusLabel3";
      this.toolStripStatusLabel3.Size = new System.Drawing.Size(18, 19);
      this.toolStripStatusLabel3.Text = "of";
      // 
      // tsslRecordCount
      // 
      this.tsslRecordCount.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
      this.tsslRecordCount.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
      this.tsslRecordCount.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
      this.tsslRecordCount.Name = "tsslRecordCount";
      this.tsslRecordCount.Size = new System.Drawing.Size(16, 19);
      this.tsslRecordCount.Text = "-";
      // 
      // toolStripStatusLabel2
      // 
      this.toolStripStatusLabel2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
      this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
      this.toolStripStatusLabel2.Size = new System.Drawing.Size(43, 19);
      this.toolStripStatusLabel2.Text = "Source";
      // 
      // tsslSource
      // 
      this.tsslSource.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
      this.tsslSource.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
      this.tsslSource.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
      this.tsslSource.Name = "tsslSource";
      this.tsslSource.Size = new System.Drawing.Size(16, 19);
      this.tsslSource.Text = "-";
      // 
      // tsMain
      // 
      this.tsMain.BackColor = System.Drawing.Color.Transparent;
      this.tsMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tslColumn,
            this.tscbColumn,
            this.tslShowAs,
            this.tscbContent,
            this.tsbClose});
      this.tsMain.Location = new System.Drawing.Point(0, 0);
      this.tsMain.Name = "tsMain";
      this.tsMain.Size = new System.Drawing.Size(605, 38);
      this.tsMain.TabIndex = 4;
      this.tsMain.Text = "tsMain";
      // 
      // tslColumn
      // 
      this.tslColumn.Name = "tslColumn";
      this.tslColumn.Size = new System.Drawing.Size(53, 35);
      this.tslColumn.Text = "Column:";
      // 
      // tscbColumn
      // 
      this.tscbColumn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.tscbColumn.Name = "tscbColumn";
      this.tscbColumn.Size = new System.Drawing.Size(121, 38);
      this.tscbColumn.SelectedIndexChanged += new System.EventHandler(this.tscbColumn_SelectedIndexChanged);
      // 
      // tslShowAs
      // 
      this.tslShowAs.Name = "tslShowAs";
      this.tslShowAs.Size = new System.Drawing.Size(53, 35);
      this.tslShowAs.Text = "Show as:";
      // 
      // tscbContent
      // 
      this.tscbContent.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.tscbContent.Name = "tscbContent";
      this.tscbContent.Size = new System.Drawing.Size(121, 38);
      this.tscbContent.SelectedIndexChanged += new System.EventHandler(this.tscbContent_SelectedIndexChanged);
      // 
      // tsbClose
      // 
      this.tsbClose.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
      this.tsbClose.Image = global::WelmeLio.Editor.WinGUI.Properties.Resources.Close;
      this.tsbClose.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.tsbClose.Name = "tsbClose";
      this.tsbClose.Size = new System.Drawing.Size(40, 35);
      this.tsbClose.Text = "Close";
      this.tsbClose.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
      this.tsbClose.Click += new System.EventHandler(this.tsbClose_Click);
      // 
      // previewContainer
      // 
      this.previewContainer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                  | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right));
      this.previewContainer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.previewContainer.Location = new System.Drawing.Point(12, 41);
      this.previewContainer.Name = "previewContainer";
      this.previewContainer.Size = new System.Drawing.Size(581, 319);
      this.previewContainer.TabIndex = 6;
      this.previewContainer.UseSystemPreview = false;
      // 
      // timerRefresh
      // 
      this.timerRefresh.Enabled = true;
      this.timerRefresh.Tick += new System.EventHandler(this.timerRefresh_Tick);
      // 
      // Form_CellContentView
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(605, 412);
      this.Controls.Add(this.previewContainer);
      this.Controls.Add(this.tsMain);
      this.Controls.Add(this.ssMain);
      this.Controls.Add(this.tsNavigate);
      this.KeyPreview = true;
      this.MinimizeBox = false;
      this.MinimumSize = new System.Drawing.Size(400, 400);
      this.Name = "Form_CellContentView";
      this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
      this.Text = "Cell Content View";
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_ExternalView_FormClosing);
      this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form_ExternalView_FormClosed);
      this.Load += new System.EventHandler(this.Form_ExternalView_Load);
      this.SizeChanged += new System.EventHandler(this.Form_Resize);
      this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Form_ExternalView_KeyDown);
      this.tsNavigate.ResumeLayout(false);
      this.tsNavigate.PerformLayout();
      this.ssMain.ResumeLayout(false);
      this.ssMain.PerformLayout();
      this.tsMain.ResumeLayout(false);
      this.tsMain.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion // Private Methods

  #region Private fields
    /// <summary>
    /// Last row ID passed through Row_UpdatePosition; starts at the out-of-range value GetRowID
    /// returns.
    /// </summary>
    private ulong _ulngLastRowID = UInt64.MaxValue;

    private WelmeLio.Editor.WinGUI.ControlsView.Control_View _viewControl;

    /// <summary>
    /// Data view of _viewControl whose events are hooked; null whenever no source is set.
    /// </summary>
    private WelmeLio.Core.DynamicTable.ReportSource.Views.View _viewCurrent;

    /// <summary>
    /// Zero-based row index, clamped to the view's rows; -1 when the view is empty.
    /// </summary>
    private int _intCurrentRow;

    private int _intCurrentColumn;

    /// <summary>
    /// Formatted value last rendered; null means the preview must be refreshed on the next
    /// differing tick.
    /// </summary>
    private string _strLastValue;

    private System.EventHandler _eventPositionChanged;
    #endregion // Private fields

    #region Windows Form Designer generated code
    private IContainer components;
    private WelmeLio.Core.Forms.Controls.ToolStripTransparent tsNavigate;
    private System.Windows.Forms.StatusStrip ssMain;
    private System.Windows.Forms.ToolStripButton tsbFirst;
    private System.Windows.Forms.ToolStripButton tsbPrevious;
    private System.Windows.Forms.ToolStripButton tsbNext;
    private System.Windows.Forms.ToolStripButton tsbLast;
    private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
    private System.Windows.Forms.ToolStripStatusLabel tsslRecordCurrent;
    private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel3;
    private System.Windows.Forms.ToolStripStatusLabel tsslRecordCount;
    private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel2;
    private System.Windows.Forms.ToolStripStatusLabel tsslSource;
    private WelmeLio.Core.Forms.Controls.ToolStripTransparent tsMain;
    private System.Windows.Forms.ToolStripButton tsbClose;
    private System.Windows.Forms.ToolStripComboBox tscbColumn;
    private System.Windows.Forms.ToolStripComboBox tscbContent;
    private System.Windows.Forms.ToolStripLabel tslColumn;
    private System.Windows.Forms.ToolStripLabel tslShowAs;
    private WelmeLio.Core.Forms.Controls.DocumentPreview.PreviewContainer previewContainer;
    private System.Windows.Forms.Timer timerRefresh;
    /// <summary>
    /// Used only for HTML mode, built with a line-break tag string.
    /// </summary>
    private readonly LinkProcessor _linkProcessor = new LinkProcessor("<br/>");
    #endregion
  }
}
