/*
 * Shows one row of a view at a time as a vertical form: each column gets a header label, a cell
 * editor and, for string columns, a "+" expander button, laid out in the rows of tlpData. Every
 * move between rows goes through Row_UpdatePosition, which writes pending edits back with
 * Row_SaveData, clamps the index and refills the editors with Row_LoadData. Edits are tracked by
 * comparing the editor values with the stored row. Saved values are followed by a CmdEditCapture,
 * and row inserts, appends and deletes are sent as commands to the owning main form's
 * CommandBroker. Column and row change events from the view resync the page, and the Lock button
 * switches everything to read only and is kept in user settings.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using WelmeLio.ApplicationCore.Common;
using WelmeLio.ApplicationCore.Forms;
using WelmeLio.Core.DynamicTable.Events;
using WelmeLio.Core.DynamicTable.Interfaces;
using WelmeLio.Core.DynamicTable.Grid;
using WelmeLio.Core.DynamicTable.Grid.Editors;
using WelmeLio.Core.DynamicTable.GUI;
using WelmeLio.Core.DynamicTable.GUI.Constant;
using WelmeLio.Core.DynamicTable.ReportSource;
using WelmeLio.Core.DynamicTable.ReportSource.Views;
using View = WelmeLio.Core.DynamicTable.ReportSource.Views.View;
using WelmeLio.Core.DynamicTable.Grid.ReportOutput;
using WelmeLio.Core.Settings;
using WelmeLio.Core.Forms.Extensions;
using WelmeLio.Core.Forms.Windows;
using WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdsView;
using WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdsView.RowEdit;
using WelmeLio.Editor.WinGUI.ControlsView;
using WelmeLio.Editor.WinGUI.Properties;
using WelmeLio.Core.DynamicTable.Extensions;
using WelmeLio.Core.Forms.CommandStructure.Interfaces;

namespace WelmeLio.Editor.WinGUI.Forms.Navigation
{
    public partial class Form_PagePerRow : Form
    {
        /// <summary>
        /// The view control whose DataView is shown; its ReportFont is used for labels and editors,
        /// and its type decides whether rows may be added.
        /// </summary>
        private Control_View _viewControl;
        private View _viewCurrent;
        /// <summary>
        /// Zero-based index of the shown row. It becomes -1 when the view has no rows, because
        /// Row_UpdatePosition clamps to Count - 1 last.
        /// </summary>
        private int _nPosition;
        /// <summary>
        /// Set only while Row_LoadData fills the editors, so that Editor_ValueChanged ignores the
        /// ValueChanged events caused by loading.
        /// </summary>
        private bool _bLoading;
        /// <summary>
        /// True when at least one editor differs from the stored row; it gates Row_SaveData and
        /// enables the Save and Revert buttons.
        /// </summary>
        private bool _bDataChanged;
        /// <summary>
        /// One slot per view column, indexed like the columns at schema creation. Slots stay null
        /// until SyncEditor creates an editor during a load.
        /// </summary>
        private ICellEditor[] _acellEditors;
        /// <summary>
        /// Backing delegate for PositionChanged. It is raised only when Row_UpdatePosition gets
        /// bNotify true, which happens on user navigation and not on the CurrentRow setter or view
        /// events.
        /// </summary>
        private EventHandler _eventPositionChanged;

        public Form_PagePerRow()
        {
            InitializeComponent();

            // The manager applies double buffering and the default font replacement to the
            // designer controls and orders their tabs across first. Editors and buttons created
            // later set their own TabIndex instead.
            var tabOrderManager = new TabOrderManager(this);
            tabOrderManager.AddControlAction(ControlExtensions.EnableDoubleBuffering);
            tabOrderManager.AddControlAction(ControlExtensions.ReplaceDefaultFont);
            tabOrderManager.SetTabOrder(TabOrderManager.TabScheme.AcrossFirst);
        }

        public Control_View CurrentSource
        {
            get => _viewControl;
            set
            {
                // Assigning the same view again does nothing, so unsaved edits are not reloaded
                // away.
                if (!Equals(_viewControl, value))
                {
                    // 1. Save changes and clear the current view.
                    if (_viewControl != null)
                    {
                        // Edits belong to the outgoing view, so they are written before its
                        // handlers are removed and before the fields are replaced.
                        Row_SaveData();
                    }
                    if (_viewCurrent != null)
                    {
                        _viewCurrent.Columns.ColumnChange -= Columns_ArrayChanged;
                        _viewCurrent.Rows.RowChange -= Rows_RowChange;
                        _viewCurrent.Rows.RowBlockChange -= Rows_RowBlockChange;
                    }

                    // 2. Load the new view as prepare to load data.
                    _viewControl = value;
                    _viewCurrent = null;
                    if (_viewControl != null)
                    {
                        _viewCurrent = _viewControl.DataView;
                        _viewCurrent.Columns.ColumnChange += Columns_ArrayChanged;
                        _viewCurrent.Rows.RowChange += Rows_RowChange;
                        _viewCurrent.Rows.RowBlockChange += Rows_RowBlockChange;
                        // Builds labels and buttons only; the editors themselves are created by
                        // the forced load on the next line.
                        ColumnEditors_CreateSchema();

                        // Forced because the old position number may equal the new one even though
                        // the view differs. Without forcing, the new editors would stay empty.
                        Row_UpdatePosition(_nPosition, true, false);
                        UpdateInterface();
                    }
                }
            }
        }

        /// <summary>
        /// Zero-based row index. Values outside the range are clamped by Row_UpdatePosition, and
        /// PositionChanged is not raised.
        /// </summary>
        public int CurrentRow
        {
            get => _nPosition;
            set
            {
                if (Row_UpdatePosition(value, false, false)) { UpdateInterface(); }
            }
        }

        public event EventHandler PositionChanged
        {
            add { _eventPositionChanged += value; }
            remove { _eventPositionChanged -= value; }
        }

        protected virtual void OnPositionChanged()
        {
            _eventPositionChanged?.Invoke(this, EventArgs.Empty);
        }

        private void Form_PagePerRow_Load(object sender, EventArgs e)
        {
            // The lock state must be restored before the editors' Enabled flags are computed from
            // it.
            Settings_Load();
            ColumnEditors_SetReadonly();
            UpdateInterface();
        }

        private void Form_PagePerRow2_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Writes pending edits while the view is still attached. The save in the CurrentSource
            // setter on FormClosed then finds the flag already cleared.
            Row_SaveData();
            Settings_Save();
        }

        private void Form_PagePerRow_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Detaching unsubscribes this form from the view's column and row events.
            CurrentSource = null;
        }

        private void Form_Resize(object sender, EventArgs e)
        {
            // Centres the navigation strip and places it 2 px above the status strip. For example,
            // a client width of 514 and a strip width of 93 give Left = 210.
            tsNavigate.Left = (ClientSize.Width - tsNavigate.Width) / 2;
            tsNavigate.Top = ssMain.Top - (tsNavigate.Height) - 2;
        }

        /// <summary>
        /// ID of the row last loaded. It lets a position update detect that a different row now
        /// sits at the same index, for example after an insert above it.
        /// </summary>
        private ulong _ulngLastRowID = ulong.MaxValue;

        private void Form_PagePerRow_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set in the designer, so these keys reach the form before the focused
            // editor. Every shortcut except F6 needs Ctrl and otherwise returns, leaving the key
            // to the editor.
            switch (e.KeyCode)
            {
                case Keys.Left: if (!e.Modifiers.HasFlag(Keys.Control)) { return; }
                    if (Row_UpdatePosition(_nPosition - 1, false, true)) { UpdateInterface(); }
                    e.Handled = true; e.SuppressKeyPress = true;
                    break;
                case Keys.Right: if (!e.Modifiers.HasFlag(Keys.Control)) { return; }
                    if (Row_UpdatePosition(_nPosition + 1, false, true)) { UpdateInterface(); }
                    e.Handled = true; e.SuppressKeyPress = true;
                    break;

                case Keys.Insert: if (!e.Modifiers.HasFlag(Keys.Control)) { return; }
                    // Ctrl+Insert sends the same command and arguments as the Insert button;
                    // Ctrl+D below sends the Duplicate button's arguments.
                    MainForm.CommandBroker.Execute(new CmdRowAdd(), new object[] { CellPlacement.Below, false });
                    e.Handled = true; e.SuppressKeyPress = true;
                    break;
                case Keys.Delete: if (!e.Modifiers.HasFlag(Keys.Control)) { return; }
                    MainForm.CommandBroker.Execute(new CmdRowDelete(), new object[] { _nPosition });
                    e.Handled = true; e.SuppressKeyPress = true;
                    break;

                case Keys.D: if (!e.Modifiers.HasFlag(Keys.Control)) { return; }
                    MainForm.CommandBroker.Execute(new CmdRowAdd(), new object[] { CellPlacement.Below, true });
                    e.Handled = true; e.SuppressKeyPress = true;
                    break;
                case Keys.C: if (!e.Modifiers.HasFlag(Keys.Control)) { return; }
                    // Ctrl+C copies as text, and Ctrl+Alt+C copies as HTML.
                    Row_CopyCurrent(e.Modifiers.HasFlag(Keys.Alt));
                    e.Handled = true; e.SuppressKeyPress = true;
                    break;

                // F6 closes the form whatever modifiers are held and does not mark the key as
                // handled.
                case Keys.F6: Close(); break;
            }
        }

        private void tsbFirst_Click(object sender, EventArgs e)
        {
            if (Row_UpdatePosition(0, false, true)) { UpdateInterface(); }
        }

        private void tsbPrevious_Click(object sender, EventArgs e)
        {
            if (Row_UpdatePosition(_nPosition - 1, false, true)) { UpdateInterface(); }
        }

        private void tsbNext_Click(object sender, EventArgs e)
        {
            if (Row_UpdatePosition(_nPosition + 1, false, true)) { UpdateInterface(); }
        }

        private void tsbLast_Click(object sender, EventArgs e)
        {
            // Count - 1 is -1 for an empty view, which Row_UpdatePosition clamps back to -1.
            if (Row_UpdatePosition(_viewCurrent.Rows.Count - 1, false, true)) { UpdateInterface(); }
        }

        private void tsbLock_Click(object sender, EventArgs e)
        {
            // The button is toggled by hand here. Editor enablement and toolbar state are both
            // recomputed from IsReadOnly, which reads this flag.
            tsbLock.Checked = !tsbLock.Checked;

            ColumnEditors_SetReadonly();
            UpdateInterface();
        }

        private void tsbRowInsert_Click(object sender, EventArgs e)
        {
            MainForm.CommandBroker.Execute(new CmdRowAdd(), new object[] { CellPlacement.Below, false });
        }

        private void tsbRowAppend_Click(object sender, EventArgs e)
        {
            // Append passes only the placement, unlike Insert and Duplicate, which also pass a
            // flag.
            MainForm.CommandBroker.Execute(new CmdRowAdd(), new object[] { CellPlacement.End });
        }

        private void tsbRowDuplicate_Click(object sender, EventArgs e)
        {
            MainForm.CommandBroker.Execute(new CmdRowAdd(), new object[] { CellPlacement.Below, true });
        }

        private void tsbRowDelete_Click(object sender, EventArgs e)
        {
            // Deletes by the current index. The view's RowChange event then brings the page back
            // in line.
            MainForm.CommandBroker.Execute(new CmdRowDelete(), new object[] { _nPosition });
        }

        private void tsbRowRevert_Click(object sender, EventArgs e)
        {
            // Reloading from the view discards the editor contents without saving them, and clears
            // the changed flag.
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
            // Does nothing when the form is locked or nothing has changed, because Row_SaveData
            // checks both.
            Row_SaveData();
        }

        private void tsbClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void Columns_ArrayChanged(object sender, ColumnChangeEventArgs e)
        {
            switch (e.Change)
            {
                case ColumnChangeType.Add:
                case ColumnChangeType.Remove:
                case ColumnChangeType.Move:
                case ColumnChangeType.Change:
                    // Editors are matched to columns through their labels, so what was edited is
                    // saved to the same columns after an addition, removal or move.
                    Row_SaveData();
                    ColumnEditors_CreateSchema();

                    // This update may not count as a move when the index and row ID are unchanged,
                    // so the explicit load below fills the freshly created editors in every case.
                    if (Row_UpdatePosition(_nPosition, false, false)) { UpdateInterface(); }
                    Row_LoadData();
                    break;
            }
        }

        private void Rows_RowChange(IRowCollection sender, RowChangeEventArgs e)
        {
            switch (e.Change)
            {
                case RowChangeType.Delete:
                case RowChangeType.Change:
                    // Clearing the flag means the position update below reloads without writing
                    // the editor contents back onto the changed or deleted row.
                    _bDataChanged = false; break;
            }

            // Each row event rechecks the index and row ID. For rows A (ID 5) and B (ID 9) with B
            // shown at index 1, an insert at index 0 puts A at index 1. Its ID 5 differs from the
            // stored 9, so the page reloads.
            if (Row_UpdatePosition(_nPosition, false, false)) { UpdateInterface(); }
        }

        private void Rows_RowBlockChange(IRowCollection sender, RowBlockChangeEventArgs e)
        {
            switch (e.Change)
            {
                case RowBlockChangeType.Replaced:
                case RowBlockChangeType.Cleared:
                    // A replaced or cleared block leaves the editor contents meaningless, so they
                    // are dropped rather than saved.
                    _bDataChanged = false; break;
            }

            if (Row_UpdatePosition(_nPosition, false, false)) { UpdateInterface(); }
        }

        private void Editor_ValueChanged(object sender, EventArgs e)
        {
            if (_bLoading) { return; }

            // The flag is recomputed against the stored row, not just set. Typing a value back to
            // its original clears it again.
            _bDataChanged = Row_DataChanged();

            UpdateInterface();
        }

        private void UpdateInterface()
        {
            bool bHasRows = false, bAtStart = false, bAtEnd = false;
            if (_viewCurrent != null)
            {
                bHasRows = _viewCurrent.Rows.Count > 0;
                bAtStart = _nPosition == 0;
                // In an empty view the position is -1 and Count - 1 is -1, so bAtEnd is true. The
                // status bar then shows "0 of 0".
                bAtEnd = _nPosition == _viewCurrent.Rows.Count - 1;

                tsslRecordCurrent.Text = (_nPosition + 1).ToString(System.Globalization.CultureInfo.InvariantCulture);
                tsslRecordCount.Text = _viewCurrent.Rows.Count.ToString(System.Globalization.CultureInfo.InvariantCulture);
                tsslSource.Text = _viewCurrent.Name;
            }
            else
            {
                tsslRecordCurrent.Text = "-";
                tsslRecordCount.Text = "0";
                tsslSource.Text = "-";
            }

            // Only document views allow inserting, appending and duplicating rows. Delete is gated
            // by the lock alone.
            tsbRowInsert.Enabled = IsEditableView && !tsbLock.Checked;
            tsbRowAppend.Enabled = IsEditableView && !tsbLock.Checked;
            tsbRowDuplicate.Enabled = IsEditableView && !tsbLock.Checked;
            tsbRowDelete.Enabled = !tsbLock.Checked;
            tsbRowRevert.Enabled = !tsbLock.Checked && _bDataChanged;
            tsbSaveTop.Enabled = !tsbLock.Checked && _bDataChanged;

            tsbFirst.Enabled = bHasRows && !bAtStart;
            tsbPrevious.Enabled = bHasRows && !bAtStart;
            tsbNext.Enabled = bHasRows && !bAtEnd;
            tsbLast.Enabled = bHasRows && !bAtEnd;
        }

        private void ShowHelp(Control cntrlSource, string strHelpID)
        {
            // Help is only requested when the owner is the main form.
            if (Owner is Form_Main) { MainForm.Help_Required(this); }
        }

        private bool Row_UpdatePosition(int nNewPosition, bool bForce, bool bNotify)
        {
            bool bMoved = false;
            // The ID is read for the requested position before clamping, so a request outside the
            // range gets the out-of-range ID from GetRowID.
            ulong ulngRowID = GetRowID(nNewPosition);

            // Clamping to zero first and then to Count - 1 yields -1 for an empty view.
            nNewPosition = Math.Max(nNewPosition, 0);
            nNewPosition = Math.Min(nNewPosition, _viewCurrent.Rows.Count - 1);
            // A reload happens when it is forced, when the index changes, or when the same index
            // now holds a row with another ID.
            if (bForce || _nPosition != nNewPosition || ulngRowID != _ulngLastRowID)
            {
                // Edits are saved against the old position before _nPosition changes.
                Row_SaveData();

                _nPosition = nNewPosition;
                _ulngLastRowID = ulngRowID;

                Row_LoadData();
                if (bNotify) { OnPositionChanged(); }

                bMoved = true;
            }

            return bMoved;
        }

        private void Row_LoadData()
        {
            _bLoading = true;

            tlpData.SuspendLayout();
            {
                Column column;
                Type typeEditor;
                object objValue;

                for (int intColumn = 0; intColumn < _viewCurrent.Columns.Count; intColumn++)
                {
                    column = _viewCurrent.Columns[intColumn];

                    // An index out of range, such as -1 in an empty view, loads null into every
                    // editor.
                    if (_viewCurrent.RowInRange(_nPosition)) { objValue = _viewCurrent[_nPosition, column]; }
                    else { objValue = null; }

                    // 1. Replace the editor if required. This also allows the inclusion of images.
                    typeEditor = CellEditor.GetEditorType(column, objValue);
                    var editor = SyncEditor(intColumn, typeEditor);
                    // A column whose ReadOnly flag is null counts as editable.
                    editor.Enabled = !IsReadOnly && !_viewCurrent.Columns[intColumn].ReadOnly.GetValueOrDefault(false);

                    // 2. Load the record and update the expandability.
                    editor.CellValue = objValue;
                    // A value that is not a string reaches ConfigureTextEditor as null and never
                    // triggers multiline.
                    ConfigureTextEditor(intColumn, objValue as string);

                    _bDataChanged = false;
                }
            }
            tlpData.ResumeLayout();

            _bLoading = false;
        }

        private void Row_SaveData()
        {
            // When locked, edits are never written, even if the flag is set.
            if (!IsReadOnly && _bDataChanged)
            {
                ICellEditor editor;
                // The capture command is constructed before any value is written and is executed
                // only after all of them.
                var cmdCapture = new CmdEditCapture(_viewControl);

                for (int intSlot = 0; intSlot < _acellEditors.Length; intSlot++)
                {
                    editor = GetCurrentEditor(intSlot);
                    // Every column is written, not only the changed ones: each to the column in its
                    // label, which a column change may have moved or removed.
                    int intColumn = _viewCurrent.Columns.IndexOf((Column)tlpData.GetControlFromPosition(0, intSlot).Tag);
                    // A column that has been removed gives -1 from IndexOf, and its editor's value
                    // is skipped.
                    if (intColumn >= 0)
                        _viewCurrent.SetValue(_nPosition, intColumn, editor.CellValue);
                }

                MainForm.CommandBroker.Execute(cmdCapture);
                _bDataChanged = false;
            }
        }

        private bool Row_DataChanged()
        {
            if (_viewCurrent.RowInRange(_nPosition))
            {
                Column column;
                ICellEditor editor;

                for (int intColumn = 0; intColumn < _viewCurrent.Columns.Count; intColumn++)
                {
                    column = _viewCurrent.Columns[intColumn];

                    var oldSourceValue = _viewCurrent[_nPosition, column];
                    editor = GetCurrentEditor(intColumn);

                    // Values are compared with Equals, so a boxed value and a different type with
                    // the same text count as changed.
                    if (!Equals(oldSourceValue, editor.CellValue)) { return true; }
                }
            }

            return false;
        }

        private void Row_CopyCurrent(bool formatHTML)
        {
            IDataObject data = new DataObject();
            string strRow;
            if (formatHTML)
            {
                strRow = new HTMLTableRecord(true).FormatRecord(_viewCurrent, _nPosition);
                Functions.CopyHtmlToDataObject(strRow, data);
                // The HTML markup is also stored as Unicode text, so paste targets without HTML
                // support receive the markup as plain text.
                data.SetData(DataFormats.UnicodeText, true, strRow);
            }
            else
            {
                strRow = new TextRecord().FormatRecord(_viewCurrent, _nPosition);
                data.SetData(DataFormats.UnicodeText, true, strRow);
            }

            try
            {
                // The data stays on the clipboard after the application exits. Setting it is
                // retried up to 10 times, 100 ms apart, and a final failure shows the error
                // message.
                Clipboard.SetDataObject(data, true, 10, 100);
            }
            catch (Exception)
            {
                ClipboardData.ShowErrorMessage(this);
            }
        }

        private void ColumnEditors_CreateSchema()
        {
            tlpData.SuspendLayout();

            ColumnEditors_ClearSchema();

            tlpData.AutoSize = true;
            tlpData.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            // One table row per view column: the label goes in cell 0, the editor in cell 1 (the
            // 100% column) and the expander in cell 2 (the fixed 35 px column).
            tlpData.RowCount = _viewCurrent.Columns.Count;
            // The new array is all null. Editors appear only when Row_LoadData calls SyncEditor.
            _acellEditors = new ICellEditor[_viewCurrent.Columns.Count];
            {
                Column column;
                Label label;
                Button button;

                for (int intColumn = 0; intColumn < _viewCurrent.Columns.Count; intColumn++)
                {
                    // 1. Determine the relevent source structure and Prepare the header label.
                    column = _viewCurrent.Columns[intColumn];

                    tlpData.RowStyles.Add(new RowStyle());

                    label = new Label();
                    label.Font = _viewControl.ReportFont;
                    label.Location = new Point(0, 0);
                    label.Margin = new Padding(0, 0, 3, 3);
                    label.Dock = DockStyle.Fill;
                    label.Name = "lbl" + column.Name.Replace(" ", string.Empty);
                    label.TextAlign = ContentAlignment.MiddleLeft;
                    label.AutoSize = true;
                    label.BorderStyle = BorderStyle.FixedSingle;
                    label.BackColor = SystemColors.ControlLight;
                    label.Text = column.Name;
                    // Row_SaveData reads this Tag to find the label's column again after columns
                    // have moved.
                    label.Tag = column;
                    tlpData.Controls.Add(label, 0, intColumn);

                    // 2. Add an expander if the column is textual.
                    if (column.ColumnType == Column.StorageType.String)
                    {
                        button = new Button();
                        button.FlatStyle = FlatStyle.Popup;
                        button.Location = new Point(0, 0);
                        button.Size = new Size(label.Height, label.Height);
                        button.Margin = new Padding(3, 0, 0, 3);
                        button.Dock = DockStyle.None;
                        button.Name = "btn" + column.Name.Replace(" ", string.Empty);
                        // Editors get 2 × index and buttons 2 × index + 1, so Tab goes through
                        // each editor and then its expander, row by row. For column 3 that is 6
                        // and then 7.
                        button.TabIndex = intColumn * 2 + 1;
                        button.Text = "+";
                        // The column index at creation time, read back in btnExpand_Click.
                        button.Tag = intColumn;
                        button.Click += btnExpand_Click;
                        button.GotFocus += Control_GotFocus;

                        tlpData.Controls.Add(button, 2, intColumn);
                    }

                    tlpData.RowStyles[intColumn].SizeType = SizeType.AutoSize;
                }
            }

            tlpData.ResumeLayout();
        }

        private void ColumnEditors_ClearSchema()
        {
            // 1. Remove all event handlers and controls.
            foreach (Control control in tlpData.Controls)
            {
                // Handlers are removed before the controls leave the table, so the removed
                // controls no longer call into this form.
                if (control is ICellEditor editor) { editor.ValueChanged -= Editor_ValueChanged; }
                if (control is Button button)
                {
                    button.Click -= btnExpand_Click;
                    button.GotFocus -= Control_GotFocus;
                }
            }
            tlpData.Controls.Clear();

            // 2. Reset the row sizes and discard the explicit editor list.
            tlpData.RowStyles.Clear();
            _acellEditors = null;
        }

        private void ColumnEditors_SetReadonly()
        {
            ICellEditor editor;

            for (int intColumn = 0; intColumn < _acellEditors.Length; intColumn++)
            {
                editor = _acellEditors[intColumn];
                // Slots without a created editor are skipped; those editors get their Enabled flag
                // when created in Row_LoadData.
                if (editor != null)
                {
                    editor.Enabled = !IsReadOnly &&
                        !_viewCurrent.Columns[intColumn].ReadOnly.GetValueOrDefault(false);
                }
            }
        }

        private ICellEditor GetCurrentEditor(int intColumn)
        {
            return _acellEditors[intColumn];
        }

        private ICellEditor SyncEditor(int intColumn, Type typeEditor)
        {
            var column = _viewCurrent.Columns[intColumn];
            var editorCurrent = GetCurrentEditor(intColumn);

            // An existing editor of another type is removed and disposed before a new one is
            // created in its slot.
            if (editorCurrent != null && ((object)editorCurrent).GetType() != typeEditor)
            {
                KillEditor(intColumn);
                editorCurrent = null;
            }

            if (editorCurrent == null && typeEditor != null)
            {
                // The editor type must have a parameterless constructor and be a Control that
                // implements ICellEditor, or the casts throw.
                var newControl = (Control)Activator.CreateInstance(typeEditor);
                editorCurrent = (ICellEditor)newControl;
                editorCurrent.FormMode = true;
                newControl.Location = new Point(0, 0);
                newControl.Dock = DockStyle.Fill;
                newControl.Margin = new Padding(3, 0, 3, 3);
                newControl.TabStop = true;
                newControl.TabIndex = intColumn * 2;
                newControl.GotFocus += Control_GotFocus;
                tlpData.Controls.Add(newControl, 1, intColumn);
                _acellEditors[intColumn] = editorCurrent;

                editorCurrent.ValueChanged += Editor_ValueChanged;
            }
            // Initialise runs on every load, for both reused and new editors. A null editor type
            // leaves the slot empty and returns null.
            editorCurrent?.Initialise(this, _viewControl.ReportFont, column);

            return editorCurrent;
        }

        private void KillEditor(int intColumn)
        {
            var editor = GetCurrentEditor(intColumn);
            if (editor != null)
            {
                if (editor is Control control) { control.GotFocus -= Control_GotFocus; }
                editor.ValueChanged -= Editor_ValueChanged;
                tlpData.Controls.Remove((Control)editor);
                ((IDisposable)editor).Dispose();
                // Clearing the slot makes the next SyncEditor call create a fresh editor.
                _acellEditors[intColumn] = null;
            }
        }

        private void btnExpand_Click(object sender, EventArgs e)
        {
            int intColumn = (int)((Control)sender).Tag;
            if (GetCurrentEditor(intColumn) is EditorText editor)
            {
                // The click toggles the state, so the same button both expands and collapses the
                // row.
                bool bExpand = !editor.Multiline;

                tlpData.SuspendLayout();
                if (bExpand)
                {
                    // The expanded height is three times 1.2 × the first label's height. For a 20
                    // px label that is (int)24 × 3 = 72 px.
                    int intRowHeight = (int)(tlpData.FindControlOfType<Label>(true).Height * 1.2f);
                    tlpData.RowStyles[intColumn].SizeType = SizeType.Absolute;
                    tlpData.RowStyles[intColumn].Height = intRowHeight * 3;
                }
                else
                {
                    // Collapsing returns the row to AutoSize, so it shrinks back to the editor's
                    // single-line height.
                    tlpData.RowStyles[intColumn].SizeType = SizeType.AutoSize;
                }
                editor.SetMultiline(bExpand);

                tlpData.ResumeLayout();
            }
        }

        private void Control_GotFocus(object sender, EventArgs e)
        {
            if (sender is Control ctrlFocus)
            {
                // Control positions are relative to tlpData, so subtracting the scroll value gives
                // the on-screen offset. A control above the view is scrolled to its top.
                if (ctrlFocus.Top - pnlScroll.VerticalScroll.Value < 0)
                { pnlScroll.VerticalScroll.Value = ctrlFocus.Top; }

                // A control below the view is scrolled so its bottom sits at the panel's bottom
                // edge. With Bottom 320, scroll 0 and a panel height of 297, the scroll becomes
                // 23.
                if (ctrlFocus.Bottom - pnlScroll.VerticalScroll.Value > pnlScroll.Height)
                { pnlScroll.VerticalScroll.Value = ctrlFocus.Bottom - pnlScroll.Height; }
            }
        }

        private void ConfigureTextEditor(int intColumn, string strValue)
        {
            if (GetCurrentEditor(intColumn) is EditorText editor)
            {
                bool bMultiline = false;

                if (!string.IsNullOrEmpty(strValue))
                {
                    // Multiline is chosen for more than 100 characters or any CR or LF. A
                    // 101-character single line qualifies.
                    bMultiline = strValue.Length > 100 || strValue.Contains("\r") || strValue.Contains("\n");
                }

                // This only ever expands a row. A short value in an already expanded editor leaves
                // it expanded until the expander button is clicked.
                if (bMultiline != editor.Multiline && bMultiline)
                {
                    int intRowHeight = (int)(tlpData.FindControlOfType<Label>(true).Height * 1.2f);

                    tlpData.RowStyles[intColumn].SizeType = SizeType.Absolute;
                    tlpData.RowStyles[intColumn].Height = intRowHeight * 3;

                    editor.SetMultiline(bMultiline);
                }

                editor.BackColor = SystemColors.Window;
            }
        }

        /// <summary>
        /// Null when the owner is not the main form.
        /// </summary>
        private Form_Main MainForm => Owner as Form_Main;
        private bool IsReadOnly => tsbLock.Checked;
        private bool IsEditableView => _viewControl is Control_ViewDocument;

        private ulong GetRowID(int intRow)
        {
            if (_viewCurrent.RowInRange(intRow)) { return _viewCurrent.Rows[intRow].ID; }
            // Out-of-range rows get uint.MaxValue, widened to ulong.
            return uint.MaxValue;
        }

        #region Settings
        private void Settings_Load()
        {
            // The lock state lives under "Dialog\PagePerRow" as "Locked" and defaults to unlocked.
            Setting clsSetting = ExecutionContext.Current.UserSettings.AddPath("Dialog\\PagePerRow");
            tsbLock.Checked = clsSetting.GetValue("Locked", false);
        }

        private void Settings_Save()
        {
            Setting clsSetting = ExecutionContext.Current.UserSettings.AddPath("Dialog\\PagePerRow");
            clsSetting["Locked"] = tsbLock.Checked;
        }
        #endregion

        // Apparently this is needed detecting that controls are scrolled into view
        #region AutoScroll Scrollbar Workaround
        private class PanelNoScrollOnFocus : Panel
        {
            /// <summary>
            /// Returning the current display location keeps the panel where it is when focus moves.
            /// Control_GotFocus does the scrolling instead.
            /// </summary>
            protected override Point ScrollToControl(Control activeControl)
            {
                // Prevent panel from resetting the scroll position on focus gained.
                return DisplayRectangle.Location;
            }
        }
        #endregion
    }
}
