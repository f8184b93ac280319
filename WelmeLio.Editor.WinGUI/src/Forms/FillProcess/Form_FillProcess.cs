namespace WelmeLio.Editor.WinGUI.Forms.FillProcess
{
    #region Using Directives

    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics.CodeAnalysis;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;

    using WelmeLio.ApplicationCore;
    using WelmeLio.ApplicationCore.Common;

    using WelmeLio.Core;
    using WelmeLio.Core.DynamicTable.ReportSource;
    using WelmeLio.Core.DynamicTable.ReportSource.Views;
    using WelmeLio.Core.Forms;
    using WelmeLio.Core.Forms.Windows;
    using WelmeLio.Core.Forms.Collections;
    using WelmeLio.Core.Forms.Extensions;
    using WelmeLio.Core.Settings;
    using WelmeLio.Editor.WinGUI.Forms.FillProcess.Editors;

    using WelmeLio.Core.DynamicTable.Interfaces;
    using WelmeLio.Windows.API.Helper;

    using View = WelmeLio.Core.DynamicTable.ReportSource.Views.View;

    #endregion

    /// <summary>
    /// Defines a dialog for filling a column with a value calculated from other columns
    /// within a row.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1709:CorrectCasingOnIdentifiers", MessageId = "Fill")]
    public partial class Form_FillProcess:
        Form
    {
        #region variables

        private View _viewCurrent;
        /// <summary>
        /// Stays true until Load has finished, so selection events raised while the combo boxes are
        /// being bound do not build an editor early.
        /// </summary>
        private bool _bLoading = true;

        #endregion

        #region . Construction .

        /// <summary>
        /// Initializes a new instance of the <see cref="Form_FillProcess"/> class.
        /// </summary>
        public Form_FillProcess()
        {
            InitializeComponent();

            TabOrderManager tab = new TabOrderManager(this);
            tab.AddControlAction(ControlExtensions.EnableDoubleBuffering);
            tab.AddControlAction(ControlExtensions.ReplaceDefaultFont);
            tab.SetTabOrder(TabOrderManager.TabScheme.AcrossFirst);

            this.Disposed += Form_FillProcess_Disposed;
        }

        private void Form_FillProcess_Disposed(object sender, EventArgs e)
        {
            this.Disposed -= Form_FillProcess_Disposed;
        }
        #endregion

        #region . Exposed Properties .

        /// <summary>
        /// Gets or sets the view current.
        /// </summary>
        /// <value>The view current.</value>
        public View ViewCurrent
        {
            get { return (_viewCurrent); }
            set
            {
                if (!object.Equals(_viewCurrent, value))
                {
                    _viewCurrent = value;

                    LoadColumns();
                }
            }
        }

        /// <summary>
        /// Gets or sets the fill column.
        /// </summary>
        /// <value>The fill column.</value>
        public Column FillColumn
        {
            get
            {
                return (cbFillColumn.SelectedItem as Column);
            }
            set
            {
                this.cbFillColumn.SelectedItem = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [selected rows].
        /// </summary>
        /// <value><c>true</c> if [selected rows]; otherwise, <c>false</c>.</value>
        public bool SelectedRows
        {
            get
            {
                return rbApplyToSelection.Checked;
            }
            set
            {
                rbApplyToDocument.Checked = !value;
                rbApplyToSelection.Checked = value;
            }
        }

        private Type FillOperation
        {
            get
            {
                // Throws if no operation is selected, so it is read only after LoadFillOperations
                // has bound the list.
                return ((Type)((ListEntry) cbFillOperation.SelectedItem).Value);
            }
        }


        #endregion

        /// <summary>
        /// Creates the processor.
        /// </summary>
        /// <returns>A Row Processor for the current settings, if any are specified by this dialog.</returns>
        public virtual IRowProcessor CreateProcessor()
        {
            // Returns null when the parameter panel holds no editor.
            RowProcEditor_Base editor = this.CurrentOperation;
            if (editor != null)
            {
                return editor.CreateProcessor();
            }
            return null;
        }

        #region . Event Handling .

        private void Form_FillProcess_Load(object sender, EventArgs e)
        {
            // The order matters here. Binding selects the first operation while _bLoading is still
            // set, and that event is ignored. The flag is then cleared and the editor is built
            // explicitly for the selected operation.
            LoadFillOperations();
            Settings_Load();
            _bLoading = false;
            Operation_Sync(this.FillOperation);
            UpdateGUI();
        }

        #endregion

        private void Form_FillProcess_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        private void btnDone_Click(object sender, EventArgs e)
        {
            // Settings are saved only on Fill, not on Cancel.
            Settings_Save();
        }

        #region Operation Manipulation

        /// <summary>
        /// Handles the SelectedIndexChanged event of the cbFillOperation control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void cbFillOperation_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this._bLoading)
            {
                return;
            }
            Operation_Sync(this.FillOperation);
            this.UpdateGUI();
        }

        /// <summary>
        /// Handles the SelectedIndexChanged event of the cbFillColumn control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void cbFillColumn_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this._bLoading)
            {
                return;
            }
            this.UpdateGUI();
        }

        /// <summary>
        /// Updates the GUI.
        /// </summary>
        private void UpdateGUI()
        {
        }

        /// <summary>
        /// Determine if the current operation has any tool.
        /// </summary>
        private bool HaveTool()
        {
            return (this.pnlOperationParameters.Controls.Count > 0);
        }
        /// <summary>
        /// Gets the current operation.
        /// </summary>
        private RowProcEditor_Base CurrentOperation
        {
            get
            {
                // Operation_Sync leaves at most one editor in the panel, so the first control is
                // the current one.
                if (pnlOperationParameters.Controls.Count > 0)
                {
                    return (pnlOperationParameters.Controls[0] as RowProcEditor_Base);
                }
                else
                {
                    return (null);
                }
            }
        }
       /// <summary>
        /// Sets the displayed operation editor to match the given <paramref name="typeEditor"/>.
        /// </summary>
        /// <param name="typeEditor">The type of the operation editor to display.</param>
        private void Operation_Sync(Type typeEditor)
        {
            Type typeExisting = null;
            RowProcEditor_Base editorCurrent = CurrentOperation;
            if (editorCurrent != null)
            {
                typeExisting = editorCurrent.GetType();
            }

            // Reselecting the same editor type keeps the existing editor and whatever values it
            // holds.
            if (!Equals(typeExisting, typeEditor))
            {
                RowProcEditor_Base ed = null;

                // Drawing and layout stay suspended while the new editor is added and the old one
                // removed, so the swap is shown once.
                ControlHelper.SuspendDrawing(pnlOperationParameters);
                pnlOperationParameters.SuspendLayout();

                if (typeEditor != null)
                {
                    // If this is a new type, instantiate it:
                    ed = (RowProcEditor_Base)Activator.CreateInstance(typeEditor);
                    // The editor receives the view before it is added to the panel.
                    ed.ViewCurrent = _viewCurrent;
                    // Always insert the editor in this control, as it is
                    // the host that controls the display of editors.
                    pnlOperationParameters.SuspendLayout();
                    pnlOperationParameters.AutoScroll = false;
                    {
                        ed.Location = new Point(0, 0);
                        ed.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                        pnlOperationParameters.Controls.Add(ed);
                        int nIndent = ed.LabelIndent;
                        // A LabelIndent of -1 lets the dialog's label column auto-size. Any other
                        // value fixes that column at the indent plus one pixel; for example, an
                        // indent of 56 gives 57 px.
                        if (nIndent == -1)
                        {
                            this.tlpColumns.ColumnStyles.RemoveAt(0);
                            this.tlpColumns.ColumnStyles.Insert(0, new ColumnStyle(SizeType.AutoSize));
                        }
                        else
                        {
                            this.tlpColumns.ColumnStyles.RemoveAt(0);
                            this.tlpColumns.ColumnStyles.Insert(0, new ColumnStyle(SizeType.Absolute, nIndent + 1));
                        }

                        // Width is set after the editor is added, and the right anchor then keeps
                        // it tracking the panel's width.
                        ed.Width = pnlOperationParameters.Width;
                    }
                    pnlOperationParameters.AutoScroll = true;
                    pnlOperationParameters.ResumeLayout(true);
                }

                // The old editor is removed only after the new one is added, so the new editor
                // ends up as the panel's first control.
                if (typeExisting != null)
                {
                    pnlOperationParameters.Controls.Remove(editorCurrent);
                }

                pnlOperationParameters.ResumeLayout(true);
                ControlHelper.ResumeDrawing(pnlOperationParameters);
            }
        }

        /// <summary>
        /// Switches focus to the current operation, if any.
        /// </summary>
        protected void Operation_Activate()
        {
            if (this.HaveTool())
            {
                Control ctlEditor = CurrentOperation;
                this.ActiveControl = ctlEditor;
                ctlEditor.Focus();
            }
        }


        #endregion

        #region Help

        private void ShowHelp(Control cntrlSource, string strHelpID)
        {
            // Help is shown only when the owner is Form_Main; otherwise the call does nothing.
            Form_Main fMain = this.Owner as Form_Main;
            if (fMain != null)
            { 
                fMain.Help_Required(this);
            }
        }

        #endregion

        #region . GUI Property Maintenance .

        #region Columns


        /// <summary>
        /// Loads the columns to fill.
        /// </summary>
        private void LoadColumns()
        {
            // Both combo boxes are unbound first, so a null view leaves them empty.
            cbFillColumn.DataSource = null;
            cbFillOperation.DataSource = null;

            if (_viewCurrent != null)
            {
                // This is a snapshot, so columns added to the view later do not appear until the
                // view is assigned again.
                List<Column> colFill = _viewCurrent.Columns.ToList();
                cbFillColumn.DisplayMember = "Name";
                cbFillColumn.DataSource = colFill;
            }
        }

        #endregion

        #region Fill Operations

        /// <summary>
        /// Loads the fill operations.
        /// </summary>
        private void LoadFillOperations()
        {
            ListEntryCollection lst = new ListEntryCollection();
            ListEntry le;

            // The list order is the combo order. Binding selects the first entry, so Number Step
            // is the initial operation.
            le = new ListEntry("Number Step", typeof(RowProcEditor_NumberStep));
            lst.Add(le);

            le = new ListEntry("Text Length", typeof(RowProcEditor_TextLength));
            lst.Add(le);

            le = new ListEntry("Word Count", typeof(RowProcEditor_WordCount));
            lst.Add(le);

            cbFillOperation.DisplayMember = "Name";
            cbFillOperation.DataSource = lst;
        }

        #endregion
        #region Settings

        private void Settings_Load()
        {
            // The casts throw if the current context or its user settings are not these types.
            Setting settings = (Setting)((ExecutionContextCommon)ExecutionContext.Current).UserSettings;

            settings.AddPath(@"Dialog\FillProcess");
        }

        /// <summary>
        /// Saves the dialog settings.
        /// </summary>
        private void Settings_Save()
        {
            Setting settings = (Setting)((ExecutionContextCommon)ExecutionContext.Current).UserSettings;
            settings.AddPath(@"Dialog\FillProcess");
        }

        #endregion
        #endregion
    }
}
