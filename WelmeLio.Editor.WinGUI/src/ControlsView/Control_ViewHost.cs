/*
 * Hosts one Control_View in the top pane of a horizontal split and at most one Control_Panel in
 * the bottom pane, which is collapsed when empty. The private _ReportView and _Panel properties
 * read the current control from the first child of each pane. When set, they unhook and dispose
 * the old control, then hook, dock and add the new one. View events are re-raised as the host's
 * own events. The open panel type and whether a cell is being edited decide which command targets
 * SyncCommandTargets registers with the Form_Main CommandBroker. The bottom pane's height is saved
 * to user settings when a panel is replaced and read back when a new panel is shown.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using WelmeLio.Editor.WinGUI.Events;
using WelmeLio.Core.DynamicTable.Interfaces;
using WelmeLio.Core.DynamicTable;
using WelmeLio.Editor.WinGUI;
using WelmeLio.Editor.WinGUI.ControlsView;
using WelmeLio.Core.DynamicTable.ReportSource.Views;
using WelmeLio.Core.DynamicTable.Grid.EditorGrid;
using WelmeLio.Core.Settings;
using WelmeLio.Windows.API.Helper;
using WelmeLio.Editor.WinGUI.ControlsPanel;
using WelmeLio.Core.Forms.CommandStructure;

namespace WelmeLio.Editor.WinGUI.ControlsView
{
    /// <summary>
    /// Hosts a report view with an optional panel shown below it.
    /// </summary>
    public class Control_ViewHost : UserControl
    {
        /// <summary>
        /// Type of the hosted view. Setting ReportViewType to the same type keeps the existing
        /// control.
        /// </summary>
        private System.Type _typReportView = null;
        /// <summary>
        /// Type of the hosted panel, or null. ShowPanel compares against it to skip recreating a
        /// panel of the same type.
        /// </summary>
        private System.Type _typPanel = null;
        /// <summary>
        /// True while the view's cell editor is open. A change resyncs the command targets.
        /// </summary>
        private bool _bCellEditing = false;
        private System.Windows.Forms.SplitContainer scMain;
        private System.ComponentModel.IContainer components = null;

        public Control_ViewHost()
        {
            InitializeComponent();
            // No panel exists yet, so the bottom pane starts hidden.
            this.scMain.Panel2Collapsed = true;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.scMain = new System.Windows.Forms.SplitContainer();
            this.scMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // scMain
            // 
            this.scMain.CausesValidation = false;
            this.scMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scMain.Location = new System.Drawing.Point(0, 0);
            this.scMain.Name = "scMain";
            this.scMain.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.scMain.Size = new System.Drawing.Size(364, 356);
            this.scMain.SplitterDistance = 175;
            this.scMain.SplitterWidth = 6;
            this.scMain.TabIndex = 2;
            this.scMain.TabStop = false;
            // 
            // Control_ViewHost
            // 
            this.Controls.Add(this.scMain);
            this.Name = "Control_ViewHost";
            this.Size = new System.Drawing.Size(364, 356);
            this.Load += new EventHandler(Control_ViewHost_Load);
            this.Enter += new EventHandler(Control_ViewHost_Enter);
            this.scMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        #region Components

        /// <summary>
        /// Current table displayed.
        /// </summary>
        public System.Type ReportViewType
        {
            get { return this._typReportView; }

            // Accepts only strict subclasses of Control_View. The same type as the current view
            // keeps it as is. Another type disposes the old view, then creates a new one through
            // its public parameterless constructor. Null or any other type clears both the view
            // and the panel.
            set
            {
                if ((value != null) && (value.IsSubclassOf(typeof(Control_View))))
                {
                    Control_View ctlCurrentReportView = this._ReportView;
                    bool bCreateNew = true;
                    if (ctlCurrentReportView != null)
                    {
                        if (ctlCurrentReportView.GetType() == value)
                        {
                            bCreateNew = false;
                        }
                        else
                        {
                            // The old view is removed and disposed before the replacement is
                            // created, so the two are never hosted together.
                            this._ReportView = null;
                        }
                    }
                    this._typReportView = value;
                    if (bCreateNew)
                    {
                        Control_View ctlNewReportView = (Control_View) Activator.CreateInstance(this._typReportView);
                        this._ReportView = ctlNewReportView;
                    }
                }
                else
                {
                    this._typReportView = null;
                    this._ReportView = null;
                    // The panel type is cleared with the panel so that a later ShowPanel creates a
                    // fresh one.
                    this._typPanel = null;
                    this._Panel = null;
                }
            }
        }

        public Control_View ReportView
        {
            // The control currently in the top pane, or null.
            get { return this._ReportView; }
        }

        /// <summary>
        /// Type of the panel currently displayed.
        /// </summary>
        public System.Type PanelType
        {
            get { return this._typPanel; }
        }

        /// <summary>
        /// Determines if the current cell is being edited.
        /// </summary>
        public bool CellEditing
        {
            get { return this._bCellEditing; }
            set
            {
                // Only a real change resyncs, so repeated open or close notifications cost
                // nothing.
                if (value != this._bCellEditing)
                {
                    this._bCellEditing = value;
                    this.SyncCommandTargets();
                }
            }
        }

        /// <summary>
        /// Access the edit panels control.
        /// </summary>
        public WelmeLio.Editor.WinGUI.ControlsPanel.Control_PanelEdit EditPanel
        {
            // Null unless the hosted panel is a Control_PanelEdit. The other typed accessors below
            // behave the same way for their types.
            get { return this._Panel as WelmeLio.Editor.WinGUI.ControlsPanel.Control_PanelEdit; }
        }

        /// <summary>
        /// Access the tag cloud panels control.
        /// </summary>
        public WelmeLio.Editor.WinGUI.ControlsPanel.Control_PanelSummary SummaryView
        {
            get { return this._Panel as WelmeLio.Editor.WinGUI.ControlsPanel.Control_PanelSummary; }
        }

        /// <summary>
        /// Access the tool box panels control.
        /// </summary>
        public WelmeLio.Editor.WinGUI.ControlsPanel.Control_PanelToolbox ToolBox
        {
            get { return this._Panel as WelmeLio.Editor.WinGUI.ControlsPanel.Control_PanelToolbox; }
        }

        /// <summary>
        /// Is the view panel visible?
        /// </summary>
        public bool PanelVisible
        {
            // True for any hosted panel, whatever its type.
            get { return this._Panel != null; }
        }

        /// <summary>
        /// Is the edit panel visible?
        /// </summary>
        public bool EditPanelVisible
        {
            get { return this._Panel is WelmeLio.Editor.WinGUI.ControlsPanel.Control_PanelEdit; }
        }

        /// <summary>
        /// Is the tool box panel visible?
        /// </summary>
        public bool ToolBoxVisible
        {
            get { return this._Panel is WelmeLio.Editor.WinGUI.ControlsPanel.Control_PanelToolbox; }
        }

        /// <summary>
        /// Is the tag cloud panel visible?
        /// </summary>
        public bool SummaryViewVisible
        {
            get { return this._Panel is WelmeLio.Editor.WinGUI.ControlsPanel.Control_PanelSummary; }
        }

        /// <summary>
        /// Each public event forwards to a private field. The raising code checks that field for
        /// null before invoking it.
        /// </summary>
        private event System.EventHandler _eventPanelChanging;
        public event System.EventHandler PanelChanging
        {
            add { this._eventPanelChanging += value; }
            remove { this._eventPanelChanging -= value; }
        }

        private event System.EventHandler _eventPanelChanged;
        public event System.EventHandler PanelChanged
        {
            add { this._eventPanelChanged += value; }
            remove { this._eventPanelChanged -= value; }
        }

        private event System.EventHandler _eventSelectionChanged;
        public event System.EventHandler SelectionChanged
        {
            add { this._eventSelectionChanged += value; }
            remove { this._eventSelectionChanged -= value; }
        }

        private event System.EventHandler _eventViewChanged;
        public event System.EventHandler ViewChanged
        {
            add { this._eventViewChanged += value; }
            remove { this._eventViewChanged -= value; }
        }

        private event System.EventHandler _eventCloseClicked;
        public event System.EventHandler CloseClicked
        {
            add { this._eventCloseClicked += value; }
            remove { this._eventCloseClicked -= value; }
        }

        private event ShowEditableRowEventHandler _eventShowEditableRow;
        public event ShowEditableRowEventHandler ShowEditableRow
        {
            add { this._eventShowEditableRow += value; }
            remove { this._eventShowEditableRow -= value; }
        }

        /// <summary>
        /// Does nothing if a panel of type T is already shown. Otherwise it raises PanelChanging
        /// while the old panel is still in place, creates T, lets delegateInitialise set it up
        /// before it is hosted, swaps it in, raises PanelChanged and moves focus to it.
        /// </summary>
        public void ShowPanel<T>(Control_Panel.InitialisePanelDelegate<T> delegateInitialise)
            where T : Control_Panel
        {
            System.Type typNewPanel = typeof(T);

            if (!typNewPanel.Equals(this._typPanel))
            {
                if (this._eventPanelChanging != null)
                {
                    this._eventPanelChanging(this, System.EventArgs.Empty);
                }
                this._typPanel = typNewPanel;
                T ctlNewPanel = (T) Activator.CreateInstance(this._typPanel);
                if (delegateInitialise != null)
                    delegateInitialise(ctlNewPanel);
                this._Panel = ctlNewPanel;
                if (this._eventPanelChanged != null)
                    this._eventPanelChanged(this, System.EventArgs.Empty);
                // Focus moves to the new panel, which raises its Enter and so resyncs the command
                // targets.
                this.scMain.ActiveControl = ctlNewPanel;
                ctlNewPanel.Focus();
            }
        }

        /// <summary>
        /// A no-op when no panel is shown. Otherwise it raises the same PanelChanging/PanelChanged
        /// pair around the removal as ShowPanel does.
        /// </summary>
        public void ClosePanel()
        {
            if (this._typPanel != null)
            {
                if (this._eventPanelChanging != null)
                {
                    this._eventPanelChanging(this, System.EventArgs.Empty);
                }
                this._typPanel = null;
                this._Panel = null;
                if (this._eventPanelChanged != null)
                    this._eventPanelChanged(this, System.EventArgs.Empty);
            }
        }

        /// <summary>
        /// Returns true only when an edit panel is shown and its values differ from the source,
        /// after writing them back with ControlToSource(false). Returns false in every other case.
        /// </summary>
        public bool EditPanelDoUpdate()
        {
            Control_PanelEdit edit = this._Panel as Control_PanelEdit;
            if (edit != null)
            {
                bool bResult = edit.ControlValueDifferentToSource();
                if (bResult)
                {
                    edit.ControlToSource(false);
                    return true;
                }
            }
            return false;
        }

        private void Control_ViewHost_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// An open edit panel takes focus in preference to the view. Otherwise the view is focused
        /// and told it was activated.
        /// </summary>
        private void Control_ViewHost_Enter(object sender, EventArgs e)
        {
            // Mono's ActiveControl raises Enter on this host again before it takes the new
            // control; the flag keeps that from recursing.
            if (this._bEntering) return;
            this._bEntering = true;
            try
            {
                Control_PanelEdit pnlEdit = this._Panel as Control_PanelEdit;
                if (pnlEdit != null)
                {
                    this.ActiveControl = pnlEdit;
                }
                else
                {
                    Control_View ctlReport = this._ReportView;
                    if (ctlReport != null)
                    {
                        this.ActiveControl = ctlReport;
                        ctlReport.Activated();
                    }
                }
            }
            finally
            {
                this._bEntering = false;
            }
        }

        /// <summary>
        /// Set only while Control_ViewHost_Enter runs.
        /// </summary>
        private bool _bEntering;

        /// <summary>
        /// Entering the view or the panel changes which part should receive commands, so the
        /// targets are rebuilt.
        /// </summary>
        private void View_Enter(object sender, EventArgs e)
        {
            this.SyncCommandTargets();
        }

        private void Panel_Enter(object sender, EventArgs e)
        {
            this.SyncCommandTargets();
        }

        /// <summary>
        /// These handlers re-raise view events with the host as sender and the original event
        /// arguments.
        /// </summary>
        private void Selection_Changed(object sender, EventArgs e)
        {
            if (this._eventSelectionChanged != null)
                this._eventSelectionChanged(this, e);
        }

        private void View_Changed(object sender, EventArgs e)
        {
            if (this._eventViewChanged != null)
                this._eventViewChanged(this, e);
        }

        private void View_CloseClicked(object sender, EventArgs e)
        {
            if (this._eventCloseClicked != null)
                this._eventCloseClicked(this, e);
        }

        private void View_ShowEditableRow(object sender, ShowEditableRowEventArgs e)
        {
            if (this._eventShowEditableRow != null)
                this._eventShowEditableRow(this, e);
        }

        /// <summary>
        /// Opening and closing the cell editor flip CellEditing, which rebuilds the targets in
        /// editing or non-editing form.
        /// </summary>
        private void View_CellEditorOpening(object sender, EventArgs e)
        {
            this.CellEditing = true;
        }

        private void View_CellEditorClosing(object sender, EventArgs e)
        {
            this.CellEditing = false;
        }

        private void Panel_CloseClicked(object sender, EventArgs e)
        {
            this.ClosePanel();
        }

        /// <summary>
        /// Removes all view and panel targets from the broker and re-adds fresh ones from the
        /// current controls. The view target is built in editing mode when a cell is being edited
        /// or an edit panel is open. Does nothing off a Form_Main.
        /// </summary>
        private void SyncCommandTargets()
        {
            Form_Main frmMain = this.FindForm() as Form_Main;
            if (frmMain != null)
            {
                Control_View ctlView = this._ReportView;
                Control_Panel ctlPanel = this._Panel;
                frmMain.CommandBroker.Targets.RemoveControlType(typeof(Control_View));
                frmMain.CommandBroker.Targets.RemoveControlType(typeof(Control_Panel));
                if (ctlView != null)
                    frmMain.CommandBroker.Targets.AddTarget(ctlView.CreateCommandTarget(this._bCellEditing || this._Panel is Control_PanelEdit));
                if (ctlPanel != null)
                    frmMain.CommandBroker.Targets.AddTarget(ctlPanel.CreateCommandTarget());
                frmMain.CommandBroker.UpdateControls(false);
            }
        }

        /// <summary>
        /// First child of the top pane as a Control_View, or null when the pane is empty or holds
        /// something else.
        /// </summary>
        private Control_View _ReportView
        {
            get
            {
                if (this.scMain.Panel1.Controls.Count > 0)
                    return this.scMain.Panel1.Controls[0] as Control_View;
                return null;
            }

            set
            {
                Control_View ctlCurrentReportView = this._ReportView;
                // Assigning the instance already hosted does nothing, so it is not disposed by
                // mistake.
                if (!System.Object.Equals(ctlCurrentReportView, value))
                {
                    Form_Main frmMain = this.FindForm() as Form_Main;
                    if (frmMain != null)
                        frmMain.CommandBroker.Targets.RemoveChildren(this);
                    if (ctlCurrentReportView != null)
                    {
                        // Removing with new delegate instances works because delegates compare
                        // equal by target and method.
                        ctlCurrentReportView.Enter -= new EventHandler(View_Enter);
                        ctlCurrentReportView.SelectionChanged -= new EventHandler(Selection_Changed);
                        ctlCurrentReportView.ViewChanged -= new EventHandler(View_Changed);
                        ctlCurrentReportView.CloseClicked -= new EventHandler(View_CloseClicked);
                        ctlCurrentReportView.ShowEditableRow -= new ShowEditableRowEventHandler(View_ShowEditableRow);
                        ctlCurrentReportView.CellEditorOpening -= new EventHandler(View_CellEditorOpening);
                        ctlCurrentReportView.CellEditorClosing -= new EventHandler(View_CellEditorClosing);
                        // The old view is disposed here, so callers must not keep using it after
                        // replacing it.
                        ctlCurrentReportView.Dispose();
                    }
                    this.scMain.Panel1.Controls.Clear();
                    if (value != null)
                    {
                        value.Enter += new EventHandler(View_Enter);
                        value.SelectionChanged += new EventHandler(Selection_Changed);
                        value.ViewChanged += new EventHandler(View_Changed);
                        value.CloseClicked += new EventHandler(View_CloseClicked);
                        value.ShowEditableRow += new ShowEditableRowEventHandler(View_ShowEditableRow);
                        value.CellEditorOpening += new EventHandler(View_CellEditorOpening);
                        value.CellEditorClosing += new EventHandler(View_CellEditorClosing);
                        value.TabIndex = 1;
                        value.Dock = DockStyle.Fill;
                        // Sets the pane padding (DockPadding) to 2 on every side.
                        value.DockPadding.All = 2;
                        this.scMain.Panel1.Controls.Add(value);
                        // The new view takes focus within the host at once.
                        this.ActiveControl = value;
                    }
                }
            }
        }

        /// <summary>
        /// First child of the bottom pane as a Control_Panel, or null.
        /// </summary>
        private Control_Panel _Panel
        {
            get
            {
                if (this.scMain.Panel2.Controls.Count > 0)
                    return this.scMain.Panel2.Controls[0] as Control_Panel;
                return null;
            }

            set
            {
                // Drawing and layout are suspended for the whole swap so the pane doesn't flicker
                // while empty. Only panel targets are removed; view targets stay.
                Control_Panel ctlCurrentPanel = this._Panel;
                Form_Main frmMain = this.FindForm() as Form_Main;

                ControlHelper.SuspendDrawing(this.scMain);
                this.scMain.SuspendLayout();
                if (frmMain != null)
                    frmMain.CommandBroker.Targets.RemoveControlType(typeof(Control_Panel));
                if (ctlCurrentPanel != null)
                {
                    // The outgoing panel's pane height is saved before it is disposed, so the next
                    // panel opens at the same size.
                    this.StorePanelPosition("Appearance\\Panel");
                    ctlCurrentPanel.ViewHost = null;
                    ctlCurrentPanel.Enter -= new EventHandler(Panel_Enter);
                    ctlCurrentPanel.CloseClicked -= new EventHandler(Panel_CloseClicked);
                    ctlCurrentPanel.Dispose();
                }
                this.scMain.Panel2.Controls.Clear();
                if (value != null)
                {
                    // Reads the saved height with a top pane of at least 150 and a bottom pane of
                    // at least 175.
                    this.FetchPanelPosition("Appearance\\Panel", 150, 175);
                    value.Enter += new EventHandler(Panel_Enter);
                    value.CloseClicked += new EventHandler(Panel_CloseClicked);
                    value.TabIndex = 2;
                    value.Dock = DockStyle.Fill;
                    value.DockPadding.All = 2;
                    this.scMain.Panel2.Controls.Add(value);
                    this.scMain.Panel2Collapsed = false;
                    // ViewHost is set only after the panel is docked in the pane. It is cleared on
                    // the outgoing panel before that panel is disposed.
                    value.ViewHost = this;
                }
                else
                {
                    this.scMain.Panel2Collapsed = true;
                }
                this.scMain.ResumeLayout(true);
                ControlHelper.ResumeDrawing(this.scMain);
            }
        }

        /// <summary>
        /// The saved value is the bottom pane's height measured from the host's bottom. For
        /// example, with Height 500 and a stored 200, intSize is 300, clamped to the range [150,
        /// 500-175=325], so the splitter sits at 300. With nothing stored, the default 175+6+2=183
        /// gives 317. A host shorter than both minimums together is left unchanged.
        /// </summary>
        private void FetchPanelPosition(string strName, int intTopMin, int intBottomMin)
        {
            if (this.Height < (intTopMin + intBottomMin))
                return;
            Setting setPanel = ExecutionContext.Current.UserSettings.AddPath(strName);
            int intNewPos = setPanel.GetValue("VirticalSize", intBottomMin + this.scMain.SplitterWidth + 2);
            this.scMain.Panel1MinSize = intTopMin;
            this.scMain.Panel2MinSize = intBottomMin; 
            int intSize = this.Height - intNewPos;
            intSize = Math.Max(intSize, intTopMin);
            intSize = Math.Min(intSize, this.Height - intBottomMin);
            if (intSize > 0)
                this.scMain.SplitterDistance = intSize;
        }

        /// <summary>
        /// Saves Height minus SplitterDistance, the same quantity FetchPanelPosition subtracts from
        /// Height. Height 500 with the splitter at 300 stores 200, which restores the splitter to
        /// 300.
        /// </summary>
        private void StorePanelPosition(string strName)
        {
            ExecutionContext.Current.UserSettings.AddPath(strName)["VirticalSize"] = this.Height - this.scMain.SplitterDistance;
        }
        #endregion
    }
}
