/*
 * Shows one row of a data view at a time as a vertical form. Each column becomes a row of tlpData
 * holding a caption label, an editor chosen from the column and its value, and, for list columns,
 * a "+" button that switches a text editor to a taller multiline box. CurrentSource hooks the
 * view's column and row events and builds the label layout. Row_UpdatePosition is the one path
 * between rows: it saves pending edits, then loads the next row into the editors. Row_SaveData
 * writes edited values back and runs a CmdEditCapture through the owning Form_Main's command
 * broker, and the Lock button's state is kept in the user settings.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using WelmeLio.ApplicationCore.Common;
using WelmeLio.Core.DynamicTable.Events;
using WelmeLio.Core.DynamicTable.Extensions;
using WelmeLio.Core.DynamicTable.GUI.Commands;
using WelmeLio.Core.DynamicTable.GUI.Commands.RowEdit;
using WelmeLio.Core.DynamicTable.GUI.Commands.Shared;
using WelmeLio.Core.DynamicTable.GUI.Editors;
using WelmeLio.Core.DynamicTable.GUI.Interfaces;
using WelmeLio.Core.DynamicTable.GUI.Macro;
using WelmeLio.Core.DynamicTable.GUI.ReportOutput;
using WelmeLio.Core.DynamicTable.Interfaces;
using WelmeLio.Core.DynamicTable.ReportSource;
using WelmeLio.Core.DynamicTable.ReportSource.Views;
using WelmeLio.Core.Forms.Extensions;
using WelmeLio.Core.Forms.Windows;
using WelmeLio.Core.Settings;
using WelmeLio.Editor.WinGUI.ViewControl;
using WelmeLio.Editor.WinGUI.Properties;

namespace WelmeLio.Editor.WinGUI
{
    public partial class Form_PagePerRow : Form
    {
        #region Private Designer Included Methods

        /// <summary>
        /// Scroll panel that keeps its position when a child gets focus; Control_GotFocus does the
        /// scrolling for this form instead.
        /// </summary>
        private class PanelNoScrollOnFocus : Panel
        {
            #region Protected Methods

            /// <summary>
            /// Returning the current display origin as the target leaves the scroll offset where it
            /// already is.
            /// </summary>
            protected override Point ScrollToControl(Control activeControl)
            {
                //Studied the traceback for this method, it inherits from the 
                //Control class.  Since all we need to do is stop it from 
                //Auto Scrolling to controls that receive the focus we can bypass 
                //the call.
                return DisplayRectangle.Location;
            }
            
            #endregion
        }
        #endregion

        #region Private Variables

        /// <summary>
        /// Source whose DataView is shown; it also supplies the report font and is passed to
        /// CmdEditCapture.
        /// </summary>
        private Control_View _viewControl;

        /// <summary>
        /// DataView of _viewControl, kept separately so its event handlers can be removed when the
        /// source changes or the form closes.
        /// </summary>
        private WelmeLio.Core.DynamicTable.ReportSource.Views.View _viewCurrent;

        /// <summary>
        /// Index of the displayed row. It is clamped to the last row, so with zero rows it becomes
        /// -1.
        /// </summary>
        private int _nPosition;

        /// <summary>
        /// True while Row_LoadData fills the editors, so Editor_ValueChanged ignores the changes it
        /// causes.
        /// </summary>
        private bool _bLoading;

        /// <summary>
        /// True when at least one editor differs from the stored row; this enables Save and Revert,
        /// and Row_SaveData only writes when it is set.
        /// </summary>
        private bool _bDataChanged;

        /// <summary>
        /// One editor slot per column, indexed like the table rows. ColumnEditors_CreateSchema
        /// allocates it with every slot empty, and SyncEditor fills the slots during Row_LoadData.
        /// </summary>
        private ICellEditor[] _acellEditors;

        /// <summary>
        /// ID of the displayed row. Comparing it catches a different row sliding into the same
        /// index after rows are inserted or deleted.
        /// </summary>
        private ulong _ulngLastRowID = UInt64.MaxValue;

        /// <summary>
        /// Fixed height for each table row, measured once from the first label built and reused for
        /// all later layouts; -1 means not measured yet.
        /// </summary>
        private int _intCellHeight = -1;

        /// <summary>
        /// Backing delegate for PositionChanged.
        /// </summary>
        private EventHandler _eventPositionChanged;
        #endregion
        
        #region Constructors

        public Form_PagePerRow()
        {
            InitializeComponent();
            // Registers double buffering and the font replacement as actions for the manager, and
            // sets an across-first tab order for the controls built by InitializeComponent.
            TabOrderManager manager = new TabOrderManager(this);
            manager.AddControlAction(ControlExtensions.EnableDoubleBuffering);
            manager.AddControlAction(ControlExtensions.ReplaceDefaultFont);
            manager.SetTabOrder(TabOrderManager.TabScheme.AcrossFirst);
        }
        #endregion

        #region Public Properties

        /// <summary>
        /// The view being paged. Setting it saves edits pending on the old source, moves the event
        /// hooks to the new view, rebuilds the layout and reloads the current index.
        /// </summary>
        public Control_View CurrentSource
        {
            get
            {
                return _viewControl;
            }
            set
            {
                if (!Equals(_viewControl, value))
                {
                    // This runs before _viewControl and _viewCurrent are replaced, so pending
                    // edits are written to the view they came from.
                    if (_viewControl != null)
                        Row_SaveData();

                    if (_viewCurrent != null)
                    {
                        _viewCurrent.Columns.ColumnChange -= Columns_ArrayChanged;
                        _viewCurrent.Rows.RowChange -= Rows_RowChange;
                        _viewCurrent.Rows.RowBlockChange -= Rows_RowBlockChange;
                    }

                    _viewControl = value;
                    // Cleared so that a null source leaves no view behind for UpdateInterface to
                    // read.
                    _viewCurrent = null;

                    if (_viewControl != null)
                    {
                        _viewCurrent = _viewControl.DataView;
                        _viewCurrent.Columns.ColumnChange += Columns_ArrayChanged;
                        _viewCurrent.Rows.RowChange += Rows_RowChange;
                        _viewCurrent.Rows.RowBlockChange += Rows_RowBlockChange;

                        // The new layout has labels but no editors; the forced update that follows
                        // creates them through Row_LoadData.
                        ColumnEditors_CreateSchema();

                        // Forced because the index and row ID may be unchanged while the schema
                        // and editors are new.
                        Row_UpdatePosition(_nPosition, true, false);
                        UpdateInterface();
                    }
                }
            }
        }

        /// <summary>
        /// Setting this clamps and loads the row without raising PositionChanged.
        /// </summary>
        public int CurrentRow
        {
            get
            {
                return _nPosition;
            }
            set
            {
                // The interface is only refreshed when the row was actually reloaded.
                if (Row_UpdatePosition(value, false, false))
                {
                    UpdateInterface();
                }
            }
        }
        #endregion

        #region Events

        public event EventHandler PositionChanged
        {
            add
            {
                _eventPositionChanged += value;
            }
            remove
            {
                _eventPositionChanged -= value;
            }
        }
        #endregion

        #region Protected Methods

        /// <summary>
        /// Raised only for moves made here with notification on: the navigation buttons and
        /// Ctrl+Left/Right.
        /// </summary>
        protected virtual void OnPositionChanged()
        {
            if (_eventPositionChanged != null)
                _eventPositionChanged(this, EventArgs.Empty);
        }
        #endregion

        #region Event Handlers

        /// <summary>
        /// The lock is restored first so ColumnEditors_SetReadonly can enable editors to match it.
        /// _acellEditors only exists once ColumnEditors_CreateSchema has run, so CurrentSource must
        /// be set before the form loads.
        /// </summary>
        private void Form_PagePerRow_Load(object sender, EventArgs e)
        {
            Settings_Load();
            ColumnEditors_SetReadonly();
            UpdateInterface();
        }

        /// <summary>
        /// Pending edits are saved while the source is still attached, then the lock state is
        /// stored.
        /// </summary>
        private void Form_PagePerRow2_FormClosing(object sender, FormClosingEventArgs e)
        {
            Row_SaveData();
            Settings_Save();
        }

        /// <summary>
        /// Clearing the source removes this form's handlers from the view's events.
        /// </summary>
        private void Form_PagePerRow_FormClosed(object sender, FormClosedEventArgs e)
        {
            CurrentSource = null;
        }

        /// <summary>
        /// Centres the navigation strip and keeps it 2 pixels above the status strip. For example,
        /// a 514-wide client area and a 93-wide strip give Left = (514 - 93) / 2 = 210.
        /// </summary>
        private void Form_Resize(object sender, EventArgs e)
        {
            tsNavigate.Left = (ClientSize.Width - tsNavigate.Width) / 2;
            tsNavigate.Top = ssMain.Top - tsNavigate.Height - 2;
        }

        /// <summary>
        /// KeyPreview is set in the designer, so these shortcuts reach the form before the focused
        /// editor. Each Ctrl case marks the key handled so the editor does not also act on it.
        /// </summary>
        private void Form_PagePerRow_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Left:
                    // A bitwise test, so the shortcut still fires when Shift or Alt is held as
                    // well as Ctrl.
                    if ((e.Modifiers & Keys.Control) != 0)
                    {
                        if (Row_UpdatePosition(_nPosition - 1, false, true))
                        {
                            UpdateInterface();
                        }
                        e.Handled = true;
                        e.SuppressKeyPress = true;
                    }
                    break;
                case Keys.Right:
                    if ((e.Modifiers & Keys.Control) != 0)
                    {
                        if (Row_UpdatePosition(_nPosition + 1, false, true))
                        {
                            UpdateInterface();
                        }
                        e.Handled = true;
                        e.SuppressKeyPress = true;
                    }
                    break;
                case Keys.Insert:
                    if ((e.Modifiers & Keys.Control) != 0)
                    {
                        MainForm.CommandBroker.Execute(new CmdRowAdd(),
                                                       Placement.Before, false);
                        e.Handled = true;
                        e.SuppressKeyPress = true;
                    }
                    break;
                case Keys.Delete:
                    if ((e.Modifiers & Keys.Control) != 0)
                    {
                        MainForm.CommandBroker.Execute(new CmdRowDelete(), _nPosition);
                        e.Handled = true;
                        e.SuppressKeyPress = true;
                    }
                    break;
                case Keys.D:
                    if ((e.Modifiers & Keys.Control) != 0)
                    {
                        MainForm.CommandBroker.Execute(new CmdRowAdd(),
                                                       Placement.Before, true);
                        e.Handled = true;
                        e.SuppressKeyPress = true;
                    }
                    break;
                case Keys.C:
                    if ((e.Modifiers & Keys.Control) != 0)
                    {
                        // Ctrl+Alt+C adds an HTML copy next to the plain text.
                        Row_CopyCurrent((e.Modifiers & Keys.Alt) != 0);
                        e.Handled = true;
                        e.SuppressKeyPress = true;
                    }
                    break;
                // F6 closes the form whatever modifiers are held, and the key is not marked
                // handled.
                case Keys.F6:
                    Close();
                    break;
            }
        }
        private void tsbFirst_Click(object sender, EventArgs e)
        {
            if (Row_UpdatePosition(0, false, true))
            {
                UpdateInterface();
            }
        }

        private void tsbPrevious_Click(object sender, EventArgs e)
        {
            if (Row_UpdatePosition(_nPosition - 1, false, true))
            {
                UpdateInterface();
            }
        }
        private void tsbNext_Click(object sender, EventArgs e)
        {
            if (Row_UpdatePosition(_nPosition + 1, false, true))
            {
                UpdateInterface();
            }
        }

        private void tsbLast_Click(object sender, EventArgs e)
        {
            // With zero rows this asks for -1, which the clamp in Row_UpdatePosition keeps at -1.
            if (Row_UpdatePosition(_viewCurrent.Rows.Count - 1, false, true))
            {
                UpdateInterface();
            }
        }

        /// <summary>
        /// Toggles the lock, then re-enables or disables the editors and the edit buttons to match
        /// it.
        /// </summary>
        private void tsbLock_Click(object sender, EventArgs e)
        {
            tsbLock.Checked = !tsbLock.Checked;
            ColumnEditors_SetReadonly();
            UpdateInterface();
        }

        private void tsbRowInsert_Click(object sender, EventArgs e)
        {
            MainForm.CommandBroker.Execute(new CmdRowAdd(),
                                           Placement.Before, false);
        }

        private void tsbRowAppend_Click(object sender, EventArgs e)
        {
            MainForm.CommandBroker.Execute(new CmdRowAdd(),
                                           Placement.Bottom);
        }

        private void tsbRowDuplicate_Click(object sender, EventArgs e)
        {
            MainForm.CommandBroker.Execute(new CmdRowAdd(),
                                           Placement.Before, true);
        }

        private void tsbRowDelete_Click(object sender, EventArgs e)
        {
            MainForm.CommandBroker.Execute(new CmdRowDelete(), _nPosition);
        }

        /// <summary>
        /// Reloading from the view discards the editor values and clears _bDataChanged.
        /// </summary>
        private void tsbRowRevert_Click(object sender, EventArgs e)
        {
            Row_LoadData();
            UpdateInterface();
        }

        private void tsmiCopy_Click(object sender, EventArgs e)
        {
            Row_CopyCurrent(false);
        }

        private void tsbCopy_Click(object sender, EventArgs e)
        {
            Row_CopyCurrent(false);
        }

        private void tsbCopyHTML_Click(object sender, EventArgs e)
        {
            Row_CopyCurrent(true);
        }

        private void tsbSaveTop_Click(object sender, EventArgs e)
        {
            Row_SaveData();
        }

        private void tsbClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Only structural and name changes rebuild the layout; other column change types are
        /// ignored.
        /// </summary>
        private void Columns_ArrayChanged(object sender, ColumnChangeEventArgs e)
        {
            switch (e.Change)
            {
                case ColumnChangeType.Added:
                case ColumnChangeType.Removed:
                case ColumnChangeType.Moved:
                case ColumnChangeType.NameChanged:
                    // For an added column there is nothing edited for it yet. For the other
                    // changes the old editors are still tied to their columns by the label Tag, so
                    // their values are saved before the layout is rebuilt.
                    if (e.Change != ColumnChangeType.Added)
                        Row_SaveData();
                    // Rebuilding leaves every editor slot empty.
                    ColumnEditors_CreateSchema();
                    if (Row_UpdatePosition(_nPosition, false, false))
                    {
                        UpdateInterface();
                    }
                    // Called after the position update because that update reloads only when the
                    // row moved; this call always recreates the editors for the new schema.
                    Row_LoadData();
                    break;
            }
        }

        /// <summary>
        /// Re-checks the same index so that a shrunk row count clamps the position, and a different
        /// row ID at that index causes a reload.
        /// </summary>
        private void Rows_RowChange(IRowCollection sender, RowChangeEventArgs e)
        {
            if (Row_UpdatePosition(_nPosition, false, false))
            {
                UpdateInterface();
            }
        }

        private void Rows_RowBlockChange(IRowCollection sender, RowBlockChangeEventArgs e)
        {
            if (Row_UpdatePosition(_nPosition, false, false))
            {
                UpdateInterface();
            }
        }

        /// <summary>
        /// Recomputes the changed state by a full comparison rather than just setting it, so
        /// editing a value back to its stored value turns Save and Revert off again.
        /// </summary>
        private void Editor_ValueChanged(object sender, EventArgs e)
        {
            if (_bLoading) return;
            _bDataChanged = Row_DataChanged();
            UpdateInterface();
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Refreshes the status labels and button states. Insert, append and duplicate also need an
        /// editable document view; Save and Revert need unsaved changes; navigation buttons turn
        /// off at the matching end or when there are no rows.
        /// </summary>
        private void UpdateInterface()
        {
            bool bRows = false;
            bool bFirst = false, bLast = false;
            if (_viewCurrent != null)
            {
                bRows = _viewCurrent.Rows.Count > 0;
                bFirst = _nPosition == 0;
                bLast = _nPosition == _viewCurrent.Rows.Count - 1;
                // Shows the position 1-based. With zero rows _nPosition is -1, so this reads "0 of
                // 0".
                tsslRecordCurrent.Text = (_nPosition + 1).ToString(CultureInfo.InvariantCulture);
                tsslRecordCount.Text = _viewCurrent.Rows.Count.ToString(CultureInfo.InvariantCulture);
                tsslSource.Text = _viewCurrent.Name;
            }
            else
            {
                tsslRecordCurrent.Text = "-";
                tsslRecordCount.Text = "0";
                tsslSource.Text = "-";
            }

            tsbRowInsert.Enabled = IsEditableView && !tsbLock.Checked;
            tsbRowAppend.Enabled = IsEditableView && !tsbLock.Checked;
            tsbRowDuplicate.Enabled = IsEditableView && !tsbLock.Checked;
            tsbRowDelete.Enabled = !tsbLock.Checked;
            tsbRowRevert.Enabled = !tsbLock.Checked && _bDataChanged;
            tsbSaveTop.Enabled = !tsbLock.Checked && _bDataChanged;
            tsbFirst.Enabled = bRows && !bFirst;
            tsbPrevious.Enabled = bRows && !bFirst;
            tsbNext.Enabled = bRows && !bLast;
            tsbLast.Enabled = bRows && !bLast;
        }

        /// <summary>
        /// Asks the owning main form for help when there is one; neither argument is used.
        /// </summary>
        private void ShowHelp(Control cntrlSource, string strHelpID)
        {
            if (Owner is Form_Main)
            {
                MainForm.Help_Required(this);
            }
        }

        /// <summary>
        /// The only way to change rows. It clamps the request, then saves and reloads when bForce
        /// is set, the index changed, or the row ID differs. It returns true when a reload
        /// happened, so callers refresh the interface only then.
        /// </summary>
        private bool Row_UpdatePosition(int nNewPosition, bool bForce, bool bNotify)
        {

            bool bChanged = false;
            // The ID is read for the requested index before clamping, so a request beyond either
            // end yields the out-of-range ID.
            ulong ulngNewRow = GetRowID(nNewPosition);

            // Clamping order matters: with zero rows the Max gives 0 and the Min then gives -1.
            nNewPosition = Math.Max(nNewPosition, 0);
            nNewPosition = Math.Min(nNewPosition, _viewCurrent.Rows.Count - 1);

            // Have we actually moved?  If so, save the data and retrieve the new
            if (bForce || _nPosition != nNewPosition || (ulngNewRow != _ulngLastRowID))
            {
                Row_SaveData();
                _nPosition = nNewPosition;
                _ulngLastRowID = ulngNewRow;
                Row_LoadData();
                // Call this last in case someone changes the document based on this call
                if (bNotify) OnPositionChanged();
                bChanged = true;
            }

            return bChanged;
        }

        /// <summary>
        /// Fills the editors from the current row, or with null for every column when the row is
        /// out of range. The editor type can change per value, so SyncEditor may replace an editor
        /// here.
        /// </summary>
        private void Row_LoadData()
        {
            _bLoading = true;
            tlpData.SuspendLayout();
            for (int nColumn = 0; nColumn < _viewCurrent.Columns.Count; nColumn++)
            {
                Column column = _viewCurrent.Columns[nColumn];
                object objValue;
                if (_viewCurrent.RowInRange(_nPosition))
                {
                    objValue = _viewCurrent[_nPosition, column];
                }
                else
                {
                    objValue = null;
                }
                // The editor type depends on the value as well as the column, so different rows of
                // one column can show different editors.
                Type typeEditor = CellEditor.GetEditorType(column, objValue);
                ICellEditor cellEditor = SyncEditor(nColumn, typeEditor);
                // An editor is enabled only when the form is unlocked and the column is not marked
                // read-only; an unset read-only flag counts as false.
                cellEditor.Enabled = !IsReadOnly && !_viewCurrent.Columns[nColumn].ReadOnly.GetValueOrDefault(false);
                cellEditor.CellValue = objValue;
                // This runs after the value is set so the value's length and line breaks can
                // switch a text editor to multiline.
                ConfigureTextEditor(nColumn, objValue as string);
                _bDataChanged = false;
            }
            tlpData.ResumeLayout();
            _bLoading = false;
        }

        /// <summary>
        /// Does nothing when locked or unchanged. Otherwise it writes every matched editor's value
        /// into the current row and runs the edit command through the main form's broker.
        /// </summary>
        private void Row_SaveData()
        {
            if (!IsReadOnly && _bDataChanged)
            {
                ICellEditor cellEditor;
                // The command is created before any value is written and executed after all of
                // them.
                CmdEditCapture cmdEdit = new CmdEditCapture(_viewControl);
                for (int nColumn = 0; nColumn < _viewCurrent.Columns.Count; nColumn++)
                {
                    // Editors are matched by the column in their label, so a removed or moved
                    // column still gets the value edited for it.
                    cellEditor = GetEditorForColumn(_viewCurrent.Columns[nColumn]);
                    if (cellEditor != null)
                        _viewCurrent.SetValue(_nPosition, nColumn, cellEditor.CellValue);
                }
                MainForm.CommandBroker.Execute(cmdEdit);
                _bDataChanged = false;
            }
        }

        /// <summary>
        /// Compares each stored value with its editor's value using object Equals. It returns true
        /// at the first difference, and false when the position is out of range.
        /// </summary>
        private bool Row_DataChanged()
        {
            if (_viewCurrent.RowInRange(_nPosition))
            {
                Column column;
                ICellEditor cellEditor;
                for (int nColumn = 0; nColumn < _viewCurrent.Columns.Count; nColumn++)
                {
                    column = _viewCurrent.Columns[nColumn];
                    // Need to worry about list values, as these will compare by reference.
                    object objValue = _viewCurrent[_nPosition, column];
                    cellEditor = GetCurrentEditor(nColumn);
                    if (!Equals(objValue, cellEditor.CellValue))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Plain text is always put on the clipboard; HTML is added only when asked for.
        /// </summary>
        private void Row_CopyCurrent(bool bIncludeHTML)
        {
            IDataObject dataObject = new DataObject();

            if (bIncludeHTML)
            {
                string strHTML = new HTMLTableRecord(true).FormatRecord(_viewCurrent, _nPosition);
                Functions.CopyHtmlToDataObject(strHTML, dataObject);
            }
            string strRow = new TextRecord().FormatRecord(_viewCurrent, _nPosition);
            dataObject.SetData(DataFormats.UnicodeText, true, strRow);

            try
            {
                // Keeps the data after the form closes, and retries 10 times 100 ms apart if the
                // clipboard is busy; any failure ends in an error message instead of an exception.
                Clipboard.SetDataObject(dataObject, true, 10, 100);
            }
            catch (Exception)
            {
                ClipboardData.ShowErrorMessage(this);
            }
        }

        #region Column Editor Support

        /// <summary>
        /// Rebuilds tlpData with one fixed-height row per column: a caption label in column 0, the
        /// editor in column 1 (added later by SyncEditor) and, for list columns, a "+" button in
        /// column 2.
        /// </summary>
        private void ColumnEditors_CreateSchema()
        {
            tlpData.SuspendLayout();
            // Clearing first removes the old handlers and controls before the new layout is built.
            ColumnEditors_ClearSchema();
            tlpData.AutoSize = true;
            tlpData.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            tlpData.RowCount = _viewCurrent.Columns.Count;
            // Every slot starts empty; Row_LoadData creates the editors.
            _acellEditors = new ICellEditor[_viewCurrent.Columns.Count];

            for (int nColumn = 0; nColumn < _viewCurrent.Columns.Count; nColumn++)
            {
                Column column = _viewCurrent.Columns[nColumn];
                tlpData.RowStyles.Add(new RowStyle());
                Label labelColumn = new Label
                {
                    Font = _viewControl.ReportFont,
                    Location = new Point(0, 0),
                    Margin = new Padding(0, 0, 3, 3),
                    Dock = DockStyle.Fill,
                    Name = "lbl" + column.Name.Replace(" ", String.Empty),
                    TextAlign = ContentAlignment.MiddleLeft,
                    AutoSize = true,
                    BorderStyle = BorderStyle.FixedSingle,
                    BackColor = SystemColors.ControlLight,
                    Text = column.Name,
                    Tag = column
                };
                // The label's Tag holds its column, which GetEditorForColumn uses to pair editors
                // with columns by identity rather than index.
                tlpData.Controls.Add(labelColumn, 0, nColumn);

                // Measured once from the first label: a 20-pixel label gives (int)(20 * 1.2) = 24
                // pixels for every row. The value survives later rebuilds.
                if (_intCellHeight == -1)
                {
                    _intCellHeight = (int)(labelColumn.Height * 1.2f);
                }

                // The button's Tag stores the column index, which btnExpand_Click uses to find the
                // editor. Its tab index nColumn * 2 + 1 places it right after that column's editor
                // at nColumn * 2.
                if (column.ColumnType == Column.StorageType.List)
                {
                    Button buttonExpand = new Button
                    {
                        FlatStyle = FlatStyle.Popup,
                        Location = new Point(0, 0),
                        Size = new Size(labelColumn.Height, labelColumn.Height),
                        Margin = new Padding(3, 0, 0, 3),
                        Dock = DockStyle.None,
                        Name = "btn" + column.Name.Replace(" ", String.Empty),
                        TabIndex = nColumn * 2 + 1,
                        Text = "+",
                        Tag = nColumn
                    };
                    buttonExpand.Click += btnExpand_Click;
                    buttonExpand.GotFocus += Control_GotFocus;
                    tlpData.Controls.Add(buttonExpand, 2, nColumn);
                }
                // Rows are fixed at the measured height; btnExpand_Click and ConfigureTextEditor
                // change only this height for taller text.
                tlpData.RowStyles[nColumn].SizeType = SizeType.Absolute;
                tlpData.RowStyles[nColumn].Height = _intCellHeight;
            }
            tlpData.ResumeLayout();
        }

        /// <summary>
        /// Detaches this form's handlers from every editor and expand button, then empties the
        /// table and the slot array.
        /// </summary>
        private void ColumnEditors_ClearSchema()
        {
            ICellEditor cellEditor;
            Button buttonExpand;
            // Need to break the delegates so the GC can collect the Form.
            foreach (Control control in tlpData.Controls)
            {
                cellEditor = control as ICellEditor;
                if (cellEditor != null)
                {
                    cellEditor.ValueChanged -= Editor_ValueChanged;
                }
                buttonExpand = control as Button;
                if (buttonExpand != null)
                {
                    buttonExpand.Click -= btnExpand_Click;
                    buttonExpand.GotFocus -= Control_GotFocus;
                }
            }
            tlpData.Controls.Clear();
            tlpData.RowStyles.Clear();
           _acellEditors = null;
        }

        /// <summary>
        /// Applies the same enabled rule as Row_LoadData to the editors that already exist,
        /// skipping empty slots.
        /// </summary>
        private void ColumnEditors_SetReadonly()
        {
            ICellEditor cellEditor;
            for (int nColumn = 0; nColumn < _acellEditors.Length; nColumn++)
            {
                cellEditor = _acellEditors[nColumn];
                if (cellEditor != null)
                {
                    cellEditor.Enabled = !IsReadOnly && !_viewCurrent.Columns[nColumn].ReadOnly.GetValueOrDefault(false);
                }
            }
        }

        private ICellEditor GetCurrentEditor(int intColumn)
        {
            return _acellEditors[intColumn];
        }

        /// <summary>
        /// Finds the editor in the same table row as the label tagged with this column. It returns
        /// null when no label carries the column, so Row_SaveData skips such columns.
        /// </summary>
        private ICellEditor GetEditorForColumn(Column column)
        {
            for (int nSlot = 0; nSlot < _acellEditors.Length; nSlot++)
            {
                Label label = tlpData.GetControlFromPosition(0, nSlot) as Label;
                if (label != null && Equals(label.Tag, column))
                    return _acellEditors[nSlot];
            }
            return null;
        }

        /// <summary>
        /// Returns the editor for this column, creating it as needed. An editor of the wrong type
        /// is disposed and replaced; a matching one is reused. It is initialised on every call, and
        /// a null editor type leaves the slot empty.
        /// </summary>
        private ICellEditor SyncEditor(int intColumn, Type typeEditor)
        {
            Column column = _viewCurrent.Columns[intColumn];
            ICellEditor editor = GetCurrentEditor(intColumn);
            if (editor != null && editor.GetType() != typeEditor)
            {
                KillEditor(intColumn);
                editor = null;
            }
            if (editor == null && typeEditor != null)
            {
                // The editor type must have a parameterless constructor, be a Control and
                // implement ICellEditor, or the casts fail.
                Control controlNew = (Control)Activator.CreateInstance(typeEditor);
                editor = (ICellEditor)controlNew;
                editor.FormMode = true;
                controlNew.Location = new Point(0, 0);
                controlNew.Dock = DockStyle.Fill;
                controlNew.Margin = new Padding(3, 0, 3, 3);
                controlNew.TabStop = true;
                // Even tab indexes for editors leave the odd ones for the expand buttons.
                controlNew.TabIndex = intColumn * 2;
                controlNew.GotFocus += Control_GotFocus;
                tlpData.Controls.Add(controlNew, 1, intColumn);
                _acellEditors[intColumn] = editor;
                editor.ValueChanged += Editor_ValueChanged;
            }
            if (editor != null)
            {
                editor.Initialise(this, _viewControl.ReportFont, column);
            }
            return editor;
        }

        /// <summary>
        /// Detaches the handlers, removes the editor from the table, disposes it and empties its
        /// slot.
        /// </summary>
        private void KillEditor(int intColumn)
        {
            ICellEditor editor = GetCurrentEditor(intColumn);
            if (editor != null)
                {
                Control control = editor as Control;
                if (control != null)
                {
                    control.GotFocus -= Control_GotFocus;
                }
                editor.ValueChanged -= Editor_ValueChanged;
                tlpData.Controls.Remove((Control)editor);
                editor.Dispose();
                _acellEditors[intColumn] = null;
            }
        }

        /// <summary>
        /// Toggles multiline only when the column's editor is a text editor. The row height
        /// switches between triple and single, for example 72 and 24 pixels when the row height is
        /// 24.
        /// </summary>
        private void btnExpand_Click(object sender, EventArgs e)
        {
            int intColumn = (int)((Button)sender).Tag;
            EditorText editor = GetCurrentEditor(intColumn) as EditorText;
            if (editor != null)
            {
                bool bMultiline = !editor.Multiline;
                tlpData.SuspendLayout();
                tlpData.RowStyles[intColumn].Height = bMultiline ? _intCellHeight * 3 : _intCellHeight;
                editor.SetMultiline(bMultiline);
                tlpData.ResumeLayout();
            }
        }

        // Used to ensure the control being modified is visible.  Automatic scrolling doesn't happen, but 
        // the container needs to scroll as the new control isn't in view.
        private void Control_GotFocus(object sender, EventArgs e)
        {
            // Control positions are relative to tlpData, so subtracting the scroll value gives the
            // on-screen offset. For example, Bottom 424 with scroll 0 and panel height 297 exceeds
            // 297, so the scroll value becomes 424 - 297 = 127.
            Control control = sender as Control;
            if (control != null)
            {
                if ((control.Top - pnlScroll.VerticalScroll.Value) < 0)
                {
                    pnlScroll.VerticalScroll.Value = control.Top;
                }
                if ((control.Bottom - pnlScroll.VerticalScroll.Value) > pnlScroll.Height)
                {
                    pnlScroll.VerticalScroll.Value = control.Bottom - pnlScroll.Height;
                }
            }
        }

        /// <summary>
        /// Switches a text editor to multiline and a triple-height row when the value is longer
        /// than 100 characters or contains a CR or LF. It only turns multiline on; an editor
        /// already multiline stays so, even for a short value.
        /// </summary>
        private void ConfigureTextEditor(int intColumn, string strValue)
        {
            EditorText editor = GetCurrentEditor(intColumn) as EditorText;
            if (editor != null)
            {
                bool bMultiline = false;
                if (!String.IsNullOrEmpty(strValue))
                {
                    bMultiline = (strValue.Length > 100 || strValue.Contains("\r") || strValue.Contains("\n"));
                }
                if (editor.Multiline != bMultiline)
                {
                    if (bMultiline)
                    {
                        editor.SetMultiline(true);
                        tlpData.RowStyles[intColumn].Height = bMultiline ? _intCellHeight * 3 : _intCellHeight;
                    }
                }
                editor.BackColor = SystemColors.Window;
            }
        }

        #endregion

        /// <summary>
        /// Null when the owner is not the main form; all command and help calls go through this.
        /// </summary>
        private Form_Main MainForm
        {
            get { return Owner as Form_Main; }
        }

        /// <summary>
        /// The lock button's checked state is the only read-only switch.
        /// </summary>
        private bool IsReadOnly
        {
            get { return tsbLock.Checked; }
        }

        /// <summary>
        /// Only document views allow inserting, appending and duplicating rows.
        /// </summary>
        private bool IsEditableView
        {
            get
            {
                return _viewControl is Control_ViewDocument;
            }
        }

        /// <summary>
        /// Returns the row's ID, or UInt32.MaxValue widened to ulong when the index is out of
        /// range.
        /// </summary>
        private ulong GetRowID(int intRow)
        {
            if (_viewCurrent.RowInRange(intRow))
            {
                return _viewCurrent.Rows[intRow].ID;
            }
            return UInt32.MaxValue;
        }

        #region Settings

        /// <summary>
        /// Reads the lock state from the "Dialog\PagePerRow" settings path, defaulting to unlocked;
        /// Settings_Save writes it back under the same key.
        /// </summary>
        private void Settings_Load()
        {
            Setting pathSettings = ExecutionContext.Current.UserSettings.AddPath("Dialog\\PagePerRow");
            tsbLock.Checked = pathSettings.GetValue("Locked", false);
        }

        private void Settings_Save()
        {
            Setting pathSettings = ExecutionContext.Current.UserSettings.AddPath("Dialog\\PagePerRow");
            pathSettings["Locked"] = tsbLock.Checked;
        }
        #endregion
        #endregion
    }
}
