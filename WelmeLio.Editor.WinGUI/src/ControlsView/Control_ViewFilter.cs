/*
 * Shows one table or view through a ViewFilter, hiding rows that don't match its filter and
 * writing the filter into the header as link text. OpenReport wraps the source and installs
 * ProcessPreview, which asks the filter whether a cell matches. UpdateInterface then registers the
 * header link with the main form's command broker for CmdFilterEdit and subscribes to
 * FilterChanged. CloseReport undoes both before the base close. Each filter change rebuilds the
 * header text, refreshes the rows and raises ViewChanged. The refresh button forces a row refresh.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using WelmeLio.Core.DynamicTable;
using WelmeLio.Core.DynamicTable.Grid.CallBacks;
using WelmeLio.Core.DynamicTable.ReportSource;
using WelmeLio.Core.DynamicTable.ReportSource.Views;
using WelmeLio.Core.DynamicTable.Grid.EditorGrid;
using WelmeLio.Editor.WinGUI.CommandFrame.Targets;
using WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdsViewFilter;
using WelmeLio.Core.Forms.CommandStructure;
using System.Data;

namespace WelmeLio.Editor.WinGUI.ControlsView
{
    /// <summary>
    /// A report view is a *View layout of a single data table.
    /// </summary>
    public class Control_ViewFilter : Control_View
    {
        /// <summary>
        /// Holds the readable filter text. Each filter's description is its own link whose link
        /// data is that Filter object.
        /// </summary>
        private System.Windows.Forms.LinkLabel llblFilter;
        private WelmeLio.Core.Forms.Controls.ToolStripTransparent tsAction;
        private System.Windows.Forms.ToolStripButton tsbRefresh;
        private System.ComponentModel.IContainer components = null;

        public Control_ViewFilter()
        {
            InitializeComponent();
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
        ///	Required method for Designer support - do not modify
        ///	the contents of this method with the code editor.
        ///	</summary>
        private void InitializeComponent()
        {
            this.llblFilter = new System.Windows.Forms.LinkLabel();
            this.tsAction = new WelmeLio.Core.Forms.Controls.ToolStripTransparent();
            this.tsbRefresh = new System.Windows.Forms.ToolStripButton();
            this.pnlHeader.SuspendLayout();
            this.tsAction.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlHeader
            // 
            this.pnlHeader.BackColor = System.Drawing.Color.LightGreen;
            this.pnlHeader.Controls.Add(this.tsAction);
            this.pnlHeader.Controls.Add(this.llblFilter);
            this.pnlHeader.Controls.SetChildIndex(this.llblFilter, 0);
            this.pnlHeader.Controls.SetChildIndex(this.btnClose, 0);
            this.pnlHeader.Controls.SetChildIndex(this.tsAction, 0);
            // 
            // btnClose
            // 
            this.btnClose.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btnClose.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.btnClose.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            // 
            // llblFilter
            // 
            this.llblFilter.ActiveLinkColor = System.Drawing.Color.DarkGreen;
            this.llblFilter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.llblFilter.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.llblFilter.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.llblFilter.DisabledLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.llblFilter.LinkColor = System.Drawing.Color.DarkGreen;
            this.llblFilter.Location = new System.Drawing.Point(97, 4);
            this.llblFilter.Name = "llblFilter";
            this.llblFilter.Size = new System.Drawing.Size(399, 24);
            this.llblFilter.TabIndex = 0;
            this.llblFilter.VisitedLinkColor = System.Drawing.Color.DarkGreen;
            // 
            // tsAction
            // 
            this.tsAction.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tsAction.BackColor = System.Drawing.Color.Transparent;
            this.tsAction.Dock = System.Windows.Forms.DockStyle.None;
            this.tsAction.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbRefresh});
            this.tsAction.Location = new System.Drawing.Point(499, 5);
            this.tsAction.Name = "tsAction";
            this.tsAction.Size = new System.Drawing.Size(35, 25);
            this.tsAction.TabIndex = 14;
            this.tsAction.Text = "Column Layout";
            // 
            // tsbRefresh
            // 
            this.tsbRefresh.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbRefresh.Image = global::WelmeLio.Editor.WinGUI.Properties.Resources.RefresViewHS;
            this.tsbRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbRefresh.Name = "tsbRefresh";
            this.tsbRefresh.Size = new System.Drawing.Size(23, 22);
            this.tsbRefresh.Text = "Edit Layout";
            this.tsbRefresh.ToolTipText = "Refilter the current View";
            this.tsbRefresh.Click += new System.EventHandler(this.tsbRefresh_Click);
            // 
            // Control_ViewFilter
            // 
            this.HeaderBackColor = System.Drawing.Color.LightGreen;
            this.Name = "Control_ViewFilter";
            this.pnlHeader.ResumeLayout(false);
            this.pnlHeader.PerformLayout();
            this.tsAction.ResumeLayout(false);
            this.tsAction.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        public override System.Drawing.Font HeaderFont
        {
            get { return this.llblFilter.Font; }
            set { this.llblFilter.Font = value; }
        }

        /// <summary>
        /// LinkColor is set along with ForeColor so the link parts of the filter text take the
        /// header colour too.
        /// </summary>
        public override Color HeaderFontColor
        {
            get { return this.llblFilter.ForeColor; }
            set { this.llblFilter.ForeColor = value; this.llblFilter.LinkColor = value; }
        }

        /// <summary>
        /// Null when no view is open; otherwise the filter of the wrapped ViewFilter.
        /// </summary>
        public FilterGroup CurrentFilter
        {
            get { return this._TypedSource == null ? null : this._TypedSource.Filter; }
        }

        /// <summary>
        /// The text is rebuilt before the rows refresh and before listeners hear of the change, so
        /// the view name they see matches the new filter.
        /// </summary>
        void Filter_FilterChanged(object sender, System.EventArgs e)
        {
            this.UpdateFilterDisplay();
            this.UpdateView(false);
            this.OnViewChanged();
        }

        /// <summary>
        /// Casts the base DataView. OpenReport only ever returns a ViewFilter, so the cast holds
        /// for any view this control opened.
        /// </summary>
        private ViewFilter _TypedSource
        {
            get { return ((ViewFilter)(DataView)); }
        }

        /// <summary>
        /// bForce is passed to RefreshRows, and columns are re-fitted only when that call returns
        /// true.
        /// </summary>
        private void UpdateView(bool bForce)
        {
            if (this._TypedSource.RefreshRows(bForce))
                this.AutoWidthColumns();
        }

        /// <summary>
        /// Builds text of the form "( d1 R d2 ) C ( d3 )", where d are filter descriptions, R is
        /// DataRelation within one column and C is ColumnRelation between columns. It also records
        /// a link span for each description.
        /// </summary>
        private void UpdateFilterDisplay()
        {
            int cColCount = 0;
            this.llblFilter.Links.Clear();
            this.llblFilter.Text = string.Empty;
            foreach (KeyValuePair<Column, FilterCollection> kvColFilters in _TypedSource.Filter)
            {
                // Close off the previous colume
                if (cColCount > 0)
                {
                    this.llblFilter.Text += " ";
                    this.llblFilter.Text += this._TypedSource.Filter.ColumnRelation.ToString();
                    this.llblFilter.Text += " ";
                }
                this.llblFilter.Text += "( ";

                int cFilterCount = 0;
                foreach (Filter filter in kvColFilters.Value)
                {
                    // Close off the last filter
                    if (cFilterCount > 0)
                    {
                        this.llblFilter.Text += " ";
                        this.llblFilter.Text += _TypedSource.Filter.DataRelation.ToString();
                        this.llblFilter.Text += " ";
                    }
                    // The span is measured around the appended description. With "( " already
                    // present (length 2) and a 5-character description, the link is added at start
                    // 2 with length 5.
                    int cStart = this.llblFilter.Text.Length;
                    this.llblFilter.Text += filter.MakeDescription();
                    int cEnd = this.llblFilter.Text.Length;
                    this.llblFilter.Links.Add(cStart, cEnd - cStart, filter);
                    cFilterCount++;
                }
                // Close off the current column
                this.llblFilter.Text += " )";
                cColCount++;
            }
            // The view name is derived from the base source name and the full filter text, so it
            // is refreshed whenever this method runs.
            this.DataView.Name = this.BaseSource.Name + " - filtered by '" + this.llblFilter.Text + "'";
        }

        /// <summary>
        /// Table and View sources are both wrapped in a new ViewFilter and get the filter-match
        /// preview. Any other source yields null, and no preview delegate is set.
        /// </summary>
        protected override WelmeLio.Core.DynamicTable.ReportSource.Views.View OpenReport(WelmeLio.Core.DynamicTable.Interfaces.IReportSource rsNew)
        {
            if (rsNew is WelmeLio.Core.DynamicTable.ReportSource.Table)
            {
                this.SetPreviewDelegate(this.ProcessPreview);
                return new ViewFilter((Table)rsNew);
            }
            else if (rsNew is WelmeLio.Core.DynamicTable.ReportSource.Views.View)
            {
                this.SetPreviewDelegate(this.ProcessPreview);
                return new ViewFilter((WelmeLio.Core.DynamicTable.ReportSource.Views.View)rsNew);
            }
            return null;
        }

        internal protected override Target CreateCommandTarget(bool bEditingCells)
        {
            return new TargetViewFilter(this, bEditingCells);
        }

        /// <summary>
        /// The broker registration is skipped when the control is not hosted on a Form_Main.
        /// </summary>
        protected override void UpdateInterface()
        {
            Form_Main form = this.FindForm() as Form_Main;
            if (form != null)
                form.CommandBroker.SourceControls.Add(this.llblFilter, typeof(CmdFilterEdit));
            this._TypedSource.Filter.FilterChanged += Filter_FilterChanged;
        }

        protected override void UpdateName()
        {
            UpdateFilterDisplay();
        }

        protected override void CloseReport()
        {
            // The null check lets closing work when no view was ever opened.
            if (this._TypedSource != null)
                this._TypedSource.Filter.FilterChanged -= Filter_FilterChanged;
            Form_Main form = this.FindForm() as Form_Main;
            if (form != null)
                form.CommandBroker.SourceControls.Remove(this.llblFilter);
            // The preview delegate is reset before the base close, so the filter is no longer
            // queried for cells of a closing view.
            this.ResetPreviewDelegate();
            base.CloseReport();
        }

        /// <summary>
        /// A forced refresh reruns the filter even when RefreshRows would otherwise treat the rows
        /// as current.
        /// </summary>
        private void tsbRefresh_Click(object sender, EventArgs e)
        {
            UpdateView(true);
            this.OnViewChanged();
        }

        /// <summary>
        /// A cell is previewed as matching when the current filter matches its column and row.
        /// </summary>
        private bool ProcessPreview(EditorGridView sender, CellPreviewAdjustment cellPreviewAdjustment)
        {
            return this._TypedSource.Filter.IsMatch(cellPreviewAdjustment.ColumnAdjust, cellPreviewAdjustment.RowAdjust);
        }
    }
}
