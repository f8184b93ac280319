/*
 * Hosts a single editor control that shows and changes the value of the host report view's current
 * cell selection. When the host view or its selection changes, ControlToSource first writes any
 * pending edit back to the old selection, then SourceToControl reads the new selection, picks an
 * editor type from its columns and values, and has SyncEditor reuse or replace the editor in
 * pnlEditor. The fields _sicSelection, _objCurrentValue and _bValueChanged are shared by these
 * methods: they record which cells are being edited, the value they held when loaded, and whether
 * the editor now differs from it. Commits go through the view's DataView and then a CmdEditCapture
 * run on the main form's command broker, while the buttons are bound to broker commands.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using WelmeLio.Core.DynamicTable;
using WelmeLio.Core.DynamicTable.CellOperation;
using WelmeLio.Core.DynamicTable.Extensions;
using WelmeLio.Core.DynamicTable.Grid.Editors;
using WelmeLio.Core.DynamicTable.Interfaces;
using WelmeLio.Core.DynamicTable.ReportSource;
using WelmeLio.Core.Forms.CommandStructure;
using WelmeLio.Core.Forms.CommandStructure.Commands;
using WelmeLio.Core.Forms.Extensions;
using WelmeLio.Core.Forms.Windows;
using WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdPanel.CmdsEditPanel;
using WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdsView;
using WelmeLio.Editor.WinGUI.CommandFrame.Targets;
using WelmeLio.Editor.WinGUI.Properties;
using WelmeLio.Windows.API.Helper;

namespace WelmeLio.Editor.WinGUI.ControlsPanel
{
    public class Control_PanelEdit : Control_Panel
    {
        public Control_PanelEdit()
        {
            InitializeComponent();
            // Tab order is applied after InitializeComponent so that the designer-created controls
            // already exist when the manager walks them.
            var TOM = new TabOrderManager((Control)this);
            TOM.AddControlAction(ControlExtensions.ReplaceDefaultFont);
            TOM.SetTabOrder(TabOrderManager.TabScheme.AcrossFirst);
        }

        /// <summary>
        /// Iterator over the cells loaded into the editor; null means there is nothing to write
        /// back.
        /// </summary>
        ICellIterator _sicSelection;
        /// <summary>
        /// Value the editor was loaded with (already formatted for text editing) or last committed;
        /// null when the selected cells hold differing values.
        /// </summary>
        object _objCurrentValue;
        bool _bValueChanged;

        /// <summary>
        /// SyncEditor keeps at most one child in pnlEditor, so the first child is the editor, or
        /// null when the panel is empty.
        /// </summary>
        internal ICellEditor CurrentEditor
        {
            get
            {
                if (pnlEditor.Controls.Count > 0)
                    return pnlEditor.Controls[0] as ICellEditor;
                else
                    return null;
            }
        }

        /// <summary>
        /// Skips the reload while the user has unsaved changes, so an outside refresh does not
        /// overwrite text being typed.
        /// </summary>
        public void RefreshSource()
        {
            if (!_bValueChanged)
                SourceToControl();
        }

        /// <summary>
        /// Discards the edit by reloading from the source; SourceToControl also clears
        /// _bValueChanged.
        /// </summary>
        public void CancelCurrentEdit()
        {
            SourceToControl();
        }

        private void Control_EditPanel_Load(object sender, EventArgs e)
        {
        }

        private void _viewEdit_SelectionChanged(object sender, EventArgs e)
        {
            // The old selection's edit is committed before the new selection is loaded, because
            // ControlToSource still uses the old _sicSelection; passing true clears it afterwards.
            ControlToSource(true);

            SourceToControl();
        }

        private void Editor_ValueChanged(object sender, EventArgs e)
        {
            // Only the text editor reports a length; every other editor shows "-".
            EditorText _edit = sender as EditorText;
            if (_edit != null)
                tbLength.Text = _edit.TextLength.ToString(CultureInfo.InvariantCulture);
            else
                tbLength.Text = "-";

            // Recomputing the dirty flag and then refreshing the broker lets command states such
            // as the Update button follow each keystroke.
            _bValueChanged = ControlValueDifferentToSource();

            if (MainForm != null)
                MainForm.CommandBroker.UpdateControls(false);
        }

        private void TextEditor_SelectionLengthChanged(object sender, EventArgs e)
        {
            if (MainForm != null)
                MainForm.CommandBroker.UpdateControls(false);
        }

        protected override void OnEnter(EventArgs e)
        {
            // Focus entering the panel is passed on to the hosted editor.
            if (HaveEditor())
                CurrentEditorControl.Focus();

            base.OnEnter(e);
        }

        protected override void OnHostViewChanging()
        {
            if (ReportView != null)
            {
                // Pending edits are written into the outgoing view while it is still attached, and
                // its selection handler is removed so it no longer drives this panel.
                ControlToSource(false);

                ReportView.SelectionChanged -= _viewEdit_SelectionChanged;
            }
            base.OnHostViewChanging();
        }

        protected override void OnHostViewChanged()
        {
            // A new view is subscribed and loaded at once; without a view the editor is removed.
            if (ReportView != null)
            {
                ReportView.SelectionChanged += _viewEdit_SelectionChanged;
                SourceToControl();
            }
            else
            {
                KillEditor();
            }

            base.OnHostViewChanged();
        }

        protected internal override Target CreateCommandTarget()
        {
            return new TargetEditPanel(this);
        }

        protected override void InitializeCommands(CommandBroker commandBroker)
        {
            // Each button is bound to a command type; RemoveCommands must remove these same six
            // controls.
            commandBroker.SourceControls.Add(btnUpdate, typeof(CmdComitEditEditPanel));
            commandBroker.SourceControls.Add(btnLeft, typeof(CmdMoveSelLeft));
            commandBroker.SourceControls.Add(btnRight, typeof(CmdMoveSelRight));
            commandBroker.SourceControls.Add(btnUp, typeof(CmdMoveSelUp));
            commandBroker.SourceControls.Add(btnDown, typeof(CmdMoveSelDown));
            commandBroker.SourceControls.Add(llblCancel, typeof(CmdCancel));
            base.InitializeCommands(commandBroker);
        }

        protected override void RemoveCommands(CommandBroker commandBroker)
        {
            commandBroker.SourceControls.Remove(btnUpdate);
            commandBroker.SourceControls.Remove(btnLeft);
            commandBroker.SourceControls.Remove(btnRight);
            commandBroker.SourceControls.Remove(btnUp);
            commandBroker.SourceControls.Remove(btnDown);
            commandBroker.SourceControls.Remove(llblCancel);
            base.RemoveCommands(commandBroker);
        }

        #region edit value handling
        void SourceToControl()
        {
            // An empty selection passes a null editor type, so SyncEditor removes the current
            // editor and leaves the panel empty.
            if (ReportView.Selection.IsEmpty())
            {
                SyncEditor(null, null, false);
            }
            else
            {
                HashSet<Type> _setType = new HashSet<Type>();
                HashSet<object> _setValue = new HashSet<object>();

                ICellSource _isrc = ReportView.DataView;
                bool _bOnlySingleColSel = true;
                bool _bOnlyReadOnlyCols = true;

                Type _typeSelEditor;
                _sicSelection = ReportView.Selection.CreateIterator();
                _objCurrentValue = null;
                Column _colFirst;

                // First pass over the selected columns: if every column maps to the same editor
                // type, the selection counts as single-typed; the editor is disabled only when
                // every column is read-only.
                foreach (Column _viewCol in ReportView.Selection.CellColumns())
                {
                    _typeSelEditor = CellEditor.GetEditorType(_viewCol);
                    _setType.Add(_typeSelEditor);

                    if (_viewCol.ReadOnly != true)
                        _bOnlyReadOnlyCols = false;
                }

                _bOnlySingleColSel = _setType.Count <= 1;

                _setType.Clear();

                // Second pass over the cells collects the editor type chosen for each value and
                // the distinct values themselves.
                foreach (Cell _cellSel in _sicSelection.Cells())
                {
                    _colFirst = _isrc.Columns[_cellSel.Column];
                    object _objValue = _isrc[_cellSel.Row, _cellSel.Column];

                    _typeSelEditor = CellEditor.GetEditorType(_colFirst, _objValue);
                    _setType.Add(_typeSelEditor);
                    _setValue.Add(_objValue);

                    // Once two distinct values are seen, scanning stops if the columns were
                    // single-typed or the cells already need different editors; otherwise it
                    // continues so that _setType covers the remaining cells.
                    if (_bOnlySingleColSel || _setType.Count > 1)
                    {
                        if (_setValue.Count > 1)
                            break;
                    }
                }

                // Only a value shared by every scanned cell is shown; a mixed selection shows
                // null.
                if (_setValue.Count == 1)
                {
                    _objCurrentValue = _setValue.First();
                }

                _colFirst = null;
                _typeSelEditor = typeof(EditorText);

                // With exactly one editor type, that type is used and configured from the leftmost
                // selected column; when the types differ, a plain text editor with no column is
                // used.
                if (_setType.Count == 1)
                {
                    _typeSelEditor = _setType.First();
                    _colFirst = _isrc.Columns[ReportView.Selection.Bounds.LeftColumn];
                }

                ICellEditor _cellEditor = SyncEditor(_colFirst, _typeSelEditor, _bOnlyReadOnlyCols);

                // For text editing the shared value is converted through the leftmost column's
                // FormatValueForEdit, and _objCurrentValue keeps that formatted form, so unchanged
                // text later compares equal and is not written back.
                if (_typeSelEditor == typeof(EditorText))
                {
                    if (_objCurrentValue != null)
                    {
                        Column _colSel = _isrc.Columns[ReportView.Selection.Bounds.LeftColumn];

                        _objCurrentValue = _colSel.FormatValueForEdit(_objCurrentValue);
                    }
                }

                _cellEditor.CellValue = _objCurrentValue;
                _bValueChanged = false;

                CurrentEditor.PrepareForEdit(true);
            }

            UpdateEditTitle();

            // Leaves the keyboard focus in the editor, or clears it when there is none.
            ActiveControl = CurrentEditorControl;
        }

        internal void ControlToSource(bool bReset)
        {
            // Nothing is written unless a selection was loaded; the editor's value is applied to
            // every cell of that selection only when it differs from the loaded value.
            if (_sicSelection != null)
            {
                object _objValue = CurrentEditor.CellValue;

                if (!Equals(_objCurrentValue, _objValue))
                {
                    WelmeLio.Core.DynamicTable.ReportSource.Views.View _view = ReportView.DataView;

                    // The capture command is built from the view before SetValue changes it and is
                    // executed through the broker only after the write.
                    CmdEditCapture _cmd = new CmdEditCapture(ReportView);
                    _view.SetValue(_sicSelection, _objValue);

                    // Updating the baseline means a second commit without further typing writes
                    // nothing.
                    _objCurrentValue = _objValue;

                    MainForm.CommandBroker.Execute(_cmd);
                }
            }

            // Passing false keeps the loaded selection, so the editor stays bound to the same
            // cells.
            if (bReset)
            {
                _sicSelection = null;
                _objCurrentValue = null;
            }

            _bValueChanged = false;
        }

        /// <summary>
        /// Returns false when no selection is loaded or no editor exists, so commands stay idle in
        /// those states.
        /// </summary>
        internal bool ControlValueDifferentToSource()
        {
            if (_sicSelection != null)
            {
                ICellEditor _edit = CurrentEditor;

                if (_edit != null)
                    return !Equals(_objCurrentValue, _edit.CellValue);
            }

            return false;
        }
        #endregion

        #region Editor handling
        private bool HaveEditor()
        {
            return pnlEditor.Controls.Count > 0;
        }

        private Control CurrentEditorControl
        {
            get
            {
                if (pnlEditor.Controls.Count > 0)
                    return pnlEditor.Controls[0];
                else
                    return null;
            }
        }

        /// <summary>
        /// An editor of exactly the requested type is reused and only its enabled state is updated;
        /// it is not re-initialised with the new column.
        /// </summary>
        ICellEditor SyncEditor(Column colSource, Type typeEditor, bool bReadOnly)
        {
            ICellEditor _cellEd = CurrentEditor;
            if (_cellEd != null && _cellEd.GetType() == typeEditor)
            {
                _cellEd.Enabled = !bReadOnly;
                return _cellEd;
            }

            // Drawing and layout are suspended while the old editor is removed and the new one is
            // added, and both are resumed before returning.
            ControlHelper.SuspendDrawing(pnlEditor);
            pnlEditor.SuspendLayout();
            KillEditor();
            _cellEd = null;

            // A null type leaves the panel empty and the method returns null.
            if ((object)typeEditor != null)
            {
                // The editor type needs a parameterless constructor, must derive from Control and
                // must implement ICellEditor.
                Control _cntlEdit = Activator.CreateInstance(typeEditor) as Control;
                _cellEd = _cntlEdit as ICellEditor;
                _cntlEdit.Font = ViewHost.ReportView.ReportFont;
                _cntlEdit.Location = new Point(0, 0);
                _cntlEdit.Dock = DockStyle.Fill;
                pnlEditor.Controls.Add(_cntlEdit);
                // This subscription is removed again in KillEditor.
                _cellEd.ValueChanged += Editor_ValueChanged;
            }

            if (_cellEd != null)
            {
                _cellEd.Initialise(this, ReportView.ReportFont, colSource);
                _cellEd.Enabled = !bReadOnly;
            }

            ConfigureTextEditor(colSource, _cellEd);

            pnlEditor.ResumeLayout();
            ControlHelper.ResumeDrawing(pnlEditor);

            return _cellEd;
        }

        /// <summary>
        /// Both event handlers are detached before the control is cleared and disposed, so the
        /// discarded editor no longer raises events into this panel.
        /// </summary>
        void KillEditor()
        {
            ICellEditor _edit = CurrentEditor;

            if (_edit != null)
            {
                CloseTextEditor(_edit);
                _edit.ValueChanged -= Editor_ValueChanged;
                pnlEditor.Controls.Clear();
                _edit.Dispose();
            }
        }

        void ConfigureTextEditor(Column colSource, ICellEditor cntlEditor)
        {
            EditorText _textEd = cntlEditor as EditorText;
            if (_textEd != null)
            {
                // Multiline is set only when hosted in Form_Main; it is on when there is no column
                // (mixed selection) and otherwise only for columns whose storage type is Column.
                if (FindForm() is Form_Main)
                {
                    bool _bMultiline = true;

                    if (colSource != null)
                        _bMultiline = colSource.ColumnType == Column.StorageType.Column;

                    _textEd.SetMultiline(_bMultiline);
                }

                // Paired with CloseTextEditor, which detaches this handler when the editor is
                // removed.
                _textEd.SelectionLengthChanged += TextEditor_SelectionLengthChanged;
                _textEd.BackColor = SystemColors.Window;
            }
        }

        void CloseTextEditor(ICellEditor cntlEditor)
        {
            EditorText _textEd = cntlEditor as EditorText;
            if (_textEd != null)
            {
                _textEd.SelectionLengthChanged -= TextEditor_SelectionLengthChanged;
            }
        }
        #endregion

        /// <summary>
        /// Builds the header title from the selection bounds' size; for example a size of 6 gives
        /// "Edit Panel - (6 cells)", 1 gives "(single cell)" and 0 or less gives "(no selection)".
        /// </summary>
        void UpdateEditTitle()
        {
            StringBuilder _sbTitle = new StringBuilder();
            int _size = ReportView.Selection.Bounds.Size;

            _sbTitle.Append("Edit Panel");
            if (_size <= 0)
                _sbTitle.Append(" - (no selection)");
            else if (_size == 1)
                _sbTitle.Append(" - (single cell)");
            else if (_size > 1)
            {
                _sbTitle.Append(" - (");
                _sbTitle.Append(_size);
                _sbTitle.Append(" cells)");
            }

            UpdateTitle(_sbTitle.ToString());
        }

        #region Designer generated
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pnlEditor = new System.Windows.Forms.Panel();
            this.btnUp = new System.Windows.Forms.Button();
            this.btnLeft = new System.Windows.Forms.Button();
            this.btnUpdate = new System.Windows.Forms.Button();
            this.btnRight = new System.Windows.Forms.Button();
            this.btnDown = new System.Windows.Forms.Button();
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.tbLength = new System.Windows.Forms.TextBox();
            this.llblCancel = new System.Windows.Forms.LinkLabel();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.pnlHeader.SuspendLayout();
            this.tlpMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            this.btnClose.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btnClose.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.btnClose.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            // 
            // pnlEditor
            // 
            this.pnlEditor.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlEditor.Location = new System.Drawing.Point(0, 3);
            this.pnlEditor.Margin = new System.Windows.Forms.Padding(0, 3, 3, 0);
            this.pnlEditor.Name = "pnlEditor";
            this.tlpMain.SetRowSpan(this.pnlEditor, 5);
            this.pnlEditor.Size = new System.Drawing.Size(587, 182);
            this.pnlEditor.TabIndex = 0;
            // 
            // btnUp
            // 
            this.btnUp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnUp.Image = global::WelmeLio.Editor.WinGUI.Properties.Resources.MoveUpHS;
            this.btnUp.Location = new System.Drawing.Point(654, 104);
            this.btnUp.Name = "btnUp";
            this.btnUp.Size = new System.Drawing.Size(70, 23);
            this.btnUp.TabIndex = 1;
            this.toolTip.SetToolTip(this.btnUp, "Move to the cell above\r\n(Ctrl + Up Arrow)");
            this.btnUp.UseVisualStyleBackColor = true;
            // 
            // btnLeft
            // 
            this.btnLeft.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnLeft.Image = global::WelmeLio.Editor.WinGUI.Properties.Resources.DataContainer_MovePreviousHS;
            this.btnLeft.Location = new System.Drawing.Point(593, 133);
            this.btnLeft.Name = "btnLeft";
            this.btnLeft.Size = new System.Drawing.Size(55, 23);
            this.btnLeft.TabIndex = 2;
            this.toolTip.SetToolTip(this.btnLeft, "Move to the cell to the left\r\n(Ctrl + Left Arrow)");
            this.btnLeft.UseVisualStyleBackColor = true;
            // 
            // btnUpdate
            // 
            this.btnUpdate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnUpdate.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnUpdate.Location = new System.Drawing.Point(654, 133);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(70, 23);
            this.btnUpdate.TabIndex = 3;
            this.btnUpdate.Text = "Update";
            this.toolTip.SetToolTip(this.btnUpdate, "Update the selected cell(s) with the edited text");
            this.btnUpdate.UseVisualStyleBackColor = true;
            // 
            // btnRight
            // 
            this.btnRight.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRight.Image = global::WelmeLio.Editor.WinGUI.Properties.Resources.DataContainer_MoveNextHS;
            this.btnRight.Location = new System.Drawing.Point(730, 133);
            this.btnRight.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.btnRight.Name = "btnRight";
            this.btnRight.Size = new System.Drawing.Size(55, 23);
            this.btnRight.TabIndex = 4;
            this.toolTip.SetToolTip(this.btnRight, "Move to the cell to the right\r\n(Ctrl + Right Arrow)");
            this.btnRight.UseVisualStyleBackColor = true;
            // 
            // btnDown
            // 
            this.btnDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDown.Image = global::WelmeLio.Editor.WinGUI.Properties.Resources.MoveDownHS;
            this.btnDown.Location = new System.Drawing.Point(654, 162);
            this.btnDown.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.btnDown.Name = "btnDown";
            this.btnDown.Size = new System.Drawing.Size(70, 23);
            this.btnDown.TabIndex = 5;
            this.toolTip.SetToolTip(this.btnDown, "Move to the cell below\r\n(Ctrl + Down Arrow)");
            this.btnDown.UseVisualStyleBackColor = true;
            // 
            // tlpMain
            // 
            this.tlpMain.ColumnCount = 4;
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpMain.Controls.Add(this.pnlEditor, 0, 0);
            this.tlpMain.Controls.Add(this.btnDown, 2, 4);
            this.tlpMain.Controls.Add(this.btnLeft, 1, 3);
            this.tlpMain.Controls.Add(this.btnUpdate, 2, 3);
            this.tlpMain.Controls.Add(this.btnRight, 3, 3);
            this.tlpMain.Controls.Add(this.btnUp, 2, 2);
            this.tlpMain.Controls.Add(this.label1, 1, 0);
            this.tlpMain.Controls.Add(this.tbLength, 2, 0);
            this.tlpMain.Controls.Add(this.llblCancel, 3, 4);
            this.tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMain.Location = new System.Drawing.Point(0, 30);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 5;
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.Size = new System.Drawing.Size(785, 185);
            this.tlpMain.TabIndex = 7;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Location = new System.Drawing.Point(593, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(55, 26);
            this.label1.TabIndex = 6;
            this.label1.Text = "Length:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbLength
            // 
            this.tbLength.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbLength.Location = new System.Drawing.Point(654, 3);
            this.tbLength.Name = "tbLength";
            this.tbLength.ReadOnly = true;
            this.tbLength.Size = new System.Drawing.Size(70, 20);
            this.tbLength.TabIndex = 7;
            // 
            // llblCancel
            // 
            this.llblCancel.AutoSize = true;
            this.llblCancel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.llblCancel.Location = new System.Drawing.Point(730, 159);
            this.llblCancel.Name = "llblCancel";
            this.llblCancel.Size = new System.Drawing.Size(52, 26);
            this.llblCancel.TabIndex = 6;
            this.llblCancel.TabStop = true;
            this.llblCancel.Text = "Cancel";
            this.llblCancel.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // Control_PanelEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tlpMain);
            this.Name = "Control_PanelEdit";
            this.Load += new System.EventHandler(this.Control_EditPanel_Load);
            this.Controls.SetChildIndex(this.pnlHeader, 0);
            this.Controls.SetChildIndex(this.tlpMain, 0);
            this.pnlHeader.ResumeLayout(false);
            this.tlpMain.ResumeLayout(false);
            this.tlpMain.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Holds the one active cell editor created by SyncEditor.
        /// </summary>
        private System.Windows.Forms.Panel pnlEditor;
        private System.Windows.Forms.Button btnUp;
        private System.Windows.Forms.Button btnLeft;
        private System.Windows.Forms.Button btnUpdate;
        private System.Windows.Forms.Button btnRight;
        private System.Windows.Forms.Button btnDown;
        private System.Windows.Forms.TableLayoutPanel tlpMain;
        private System.Windows.Forms.LinkLabel llblCancel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tbLength;
        private System.Windows.Forms.ToolTip toolTip;
        private IContainer components;
    }
}
