using WelmeLio.Core.Forms;
using WelmeLio.Core.Forms.CommandStructure;
using WelmeLio.Core.DynamicTable.ReportSource.Views;
using WelmeLio.Core.DynamicTable.Interfaces;
using WelmeLio.Core.DynamicTable.ReportSource;
using WelmeLio.Core.DynamicTable.Grid.EditorGrid;
using WelmeLio.Editor.WinGUI.CommandFrame;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using WelmeLio.Editor.WinGUI.CommandFrame.Targets;
using WelmeLio.Core.DynamicTable.Grid.CallBacks;
using WelmeLio.Editor.WinGUI.Properties;
using View = WelmeLio.Core.DynamicTable.ReportSource.Views.View;

namespace WelmeLio.Editor.WinGUI.ControlsView
{
    /// <summary>
    /// A Docking View used to Quick filter the Current Document, based on a user input.
    /// </summary>
    public class Control_ViewQuickFind : Control_View
    {
        #region Properties and Variables        
        private System.Windows.Forms.TextBox tbFind;
        private System.Windows.Forms.Timer timeRefresh;
        private System.Windows.Forms.ProgressBar pbFilter;
        private WelmeLio.Core.Forms.Controls.ToolStripTransparent tsAction;
        private System.Windows.Forms.ToolStripButton tsbRefresh;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Last Key press.
        /// </summary>
        DateTime _dtLastPress = DateTime.Now;

        #endregion

        #region Construction
        /// <summary>
        /// Initializes a new instance of the <see cref="Control_ViewQuickFind"/> view.
        /// </summary>
        public Control_ViewQuickFind()
        {
            InitializeComponent();
        }        

        #endregion

        #region Clean up
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Window Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tbFind = new System.Windows.Forms.TextBox();
            this.timeRefresh = new System.Windows.Forms.Timer(this.components);
            this.pbFilter = new System.Windows.Forms.ProgressBar();
            this.tsAction = new WelmeLio.Core.Forms.Controls.ToolStripTransparent();
            this.tsbRefresh = new System.Windows.Forms.ToolStripButton();
            this.pnlHeader.SuspendLayout();
            this.tsAction.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlHeader
            // 
            this.pnlHeader.BackColor = System.Drawing.Color.LightBlue;
            this.pnlHeader.Controls.Add(this.tsAction);
            this.pnlHeader.Controls.Add(this.pbFilter);
            this.pnlHeader.Controls.Add(this.tbFind);
            this.pnlHeader.TabIndex = 9;
            this.pnlHeader.Controls.SetChildIndex(this.btnClose, 0);
            this.pnlHeader.Controls.SetChildIndex(this.tbFind, 0);
            this.pnlHeader.Controls.SetChildIndex(this.pbFilter, 0);
            this.pnlHeader.Controls.SetChildIndex(this.tsAction, 0);
            // 
            // btnClose
            // 
            this.btnClose.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btnClose.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.btnClose.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            // 
            // tbFind
            // 
            this.tbFind.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbFind.Location = new System.Drawing.Point(97, 3);
            this.tbFind.Name = "tbFind";
            this.tbFind.Size = new System.Drawing.Size(246, 20);
            this.tbFind.TabIndex = 0;
            this.tbFind.TextChanged += new System.EventHandler(this.tbFind_TextChanged);
            // 
            // timeRefresh
            // 
            this.timeRefresh.Interval = 25;
            this.timeRefresh.Tick += new System.EventHandler(this.timeRefresh_Tick);
            // 
            // pbFilter
            // 
            this.pbFilter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pbFilter.Location = new System.Drawing.Point(349, 3);
            this.pbFilter.Name = "pbFilter";
            this.pbFilter.Size = new System.Drawing.Size(150, 25);
            this.pbFilter.TabIndex = 1;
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
            this.tsAction.TabIndex = 15;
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
            // Control_ViewQuickFind
            // 
            this.HeaderBackColor = System.Drawing.Color.LightBlue;
            this.Name = "Control_ViewQuickFind";
            this.Load += new System.EventHandler(this.Control_ViewQuickFind_Load);
            this.pnlHeader.ResumeLayout(false);
            this.pnlHeader.PerformLayout();
            this.tsAction.ResumeLayout(false);
            this.tsAction.PerformLayout();
            this.ResumeLayout(false);

        }        

        #endregion

        #endregion

        #region Control Members
        /// <summary>
        /// Gets or sets the Font used on the Text box.
        /// </summary>
        /// <value>The header font.</value>
        public override Font HeaderFont
        {
            get { return tbFind.Font; }
            set { tbFind.Font = value; }
        }
        /// <summary>
        /// Gets or sets the Font Color used on the Text box.
        /// </summary>
        /// <value>The color of the header font.</value>
        public override Color HeaderFontColor
        {
            get { return tbFind.ForeColor; }
            set { tbFind.ForeColor = value; }
        }
        #endregion

        #region Main Form events
        /// <summary>
        /// Handles the Load event of the Control_ViewQuickFind control.        
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void Control_ViewQuickFind_Load(object sender, EventArgs e)
        {            
            // Sized after layout so the text box text matches the progress bar height beside it.
            tbFind.Font = this.GetFontForTextBoxHeight(pbFilter.Height, tbFind.Font);
        }
        /// <summary>
        /// Handles the TextChanged event of the tbFind control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void tbFind_TextChanged(object sender, EventArgs e)
        {
            UpdateView();
            this.OnViewChanged();
            // The timer drives the block-wise filtering; it stops itself once ProcessBlock reports
            // no more work.
            timeRefresh.Enabled = true;
        }
        private void tsbRefresh_Click(object sender, EventArgs e)
        {
            // Same sequence as a text change, to re-run the filter on demand without editing the
            // text.
            UpdateView();
            OnViewChanged();
            timeRefresh.Enabled = true;
        }
        /// <summary>
        /// Handles the Tick event of the timeRefresh control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void timeRefresh_Tick(object sender, EventArgs e)
        {
            // Check last date time... and see if filtering should take place
            if ((DateTime.Now - _dtLastPress) < TimeSpan.FromSeconds(0.250))
                return;            

            // Typing restarts the filter through UpdateView, which zeroes the bar; a processed
            // count below the bar value means the source was reset elsewhere, so the filter is
            // applied again before processing resumes.
            if (_TypedSource.ItemsProcessed < pbFilter.Value)
                UpdateView();

            // Each tick handles one block of rows, keeping the UI responsive; a zero return means
            // nothing is left, so the timer stops and the bar is pinned to the full row count.
            if (_TypedSource.ProcessBlock() == 0)
            {                
                timeRefresh.Enabled = false;
                AutoWidthColumns();
                pbFilter.Value = _TypedSource.Source.Rows.Count;
            }
            else
                pbFilter.Value = _TypedSource.ItemsProcessed;
        }

        #endregion        

        #region Internal implementation               

        /// <summary>
        /// Internal Reference to the cast Datasource
        /// </summary>
        ViewQuickFilter _TypedSource
        {
            get
            {
                return (ViewQuickFilter)DataView;
            }
        }

        /// <summary>
        /// Updates the view.
        /// </summary>
        private void UpdateView()
        {
            // Stamped first so the timer's 250 ms quiet period is measured from this change.
            _dtLastPress = DateTime.Now;
            // Start Filtering ... get ready ...
            pbFilter.Minimum = 0;
            // The bar maximum is the source row count, matching the ItemsProcessed values reported
            // by the block processing.
            pbFilter.Maximum = _TypedSource.Source.Rows.Count;
            pbFilter.Value = 0;
            // The filter text must be set before RefreshRows so the rebuilt rows use the new text.
            _TypedSource.Filter = tbFind.Text;

            // Changed the view
            _TypedSource.RefreshRows(true);    // May cause autoscale downstream
            // The view name embeds the filter text, so it is refreshed after every filter change.
            UpdateName();
        }
        /// <summary>
        /// Gets the font for text box height.
        /// </summary>
        /// <param name="TextBoxHeight">Height of the text box.</param>
        /// <param name="OriginalFont">The original font.</param>
        /// <returns>A better hint font.</returns>
        private Font GetFontForTextBoxHeight(int TextBoxHeight, Font OriginalFont)
        {
            // Converts a pixel height into a pixel font size: with a height of 25, an em height of
            // 2048 and a line spacing of 2355, the size is (25 - 7) * 2048 / 2355, about 15.7
            // pixels.
            float fScale = TextBoxHeight;
            Font fontNew = new Font(OriginalFont.FontFamily, OriginalFont.Size, OriginalFont.Style, GraphicsUnit.Pixel);

            // Heights under 8 are raised to 8 so the size stays positive, giving a 1 pixel line at
            // the smallest.
            if (fScale < 8) 
                fScale = 8;

            float FontHeight = fontNew.FontFamily.GetEmHeight(fontNew.Style);  //max height of characters relative to em height
            float LineSpace = fontNew.FontFamily.GetLineSpacing(fontNew.Style);  //ascent + descent + leading (internal) + external leading     
            // The 7 pixels subtracted leave room for the text box border and padding; scaling by
            // em height over line spacing makes the full line, not just the em, fit the space
            // left.
            float fNewPixels = (
                                ((fScale - 7.0f) * FontHeight)
                                / LineSpace);
            fontNew = new Font(fontNew.FontFamily, fNewPixels, fontNew.Style, GraphicsUnit.Pixel);

            return fontNew;    
        }
        #endregion

        #region Internal members

        /// <summary>
        /// Opens a Report.
        /// </summary>
        /// <param name="rsNew">The Source.</param>
        /// <returns></returns>
        protected override View OpenReport(IReportSource rsNew)
        {
            Table tNew = rsNew as Table;
            if (tNew != null)
            {                                
                // The preview delegate is installed only when a view is produced; CloseReport
                // removes it again.
                SetPreviewDelegate(new CellPreviewAdjustmentDelegate(ProcessPreview));
                return new ViewQuickFilter(tNew);
            }
            else
            {
                // A view source is wrapped directly, so the quick filter can narrow an existing
                // view as well as a table.
                View vNew = rsNew as View;
                if (vNew != null)
                {
                    SetPreviewDelegate(new CellPreviewAdjustmentDelegate(ProcessPreview));
                    return new ViewQuickFilter(vNew);
                }
                else
                    return null;
            }
        }

        /// <summary>
        /// Creates the Command Target, see <see cref="GetCommandMap" />.
        /// </summary>
        /// <returns></returns>
        protected internal override Target CreateCommandTarget(bool bEditingCells)
        {
            return new TargetViewQuickFind(this, bEditingCells);
        }

        /// <summary>
        /// Handles the UpdateName event of the Control_ViewQuickFind control.
        /// </summary>        
        protected override void UpdateName()
        {
            // An empty filter leaves the base name unchanged rather than appending an empty
            // clause.
            if (tbFind.Text.Length > 0)
                DataView.Name = BaseSource.Name + " - containing '" + tbFind.Text + "'";
            else
                DataView.Name = BaseSource.Name;
        }

        /// <summary>
        /// See <see cref="Control_View.Activated"/>
        /// </summary>        
        protected internal override void Activated()
        {
            // Selecting all the text lets the next keystroke replace the previous filter.
            tbFind.SelectAll();
            this.ActiveControl = tbFind;
            tbFind.Select();
        }

        /// <summary>
        /// Updates the interface.
        /// </summary>
        protected override void UpdateInterface()
        {
            
        }

        /// <summary>
        /// Closes the report.
        /// </summary>
        protected override void CloseReport()
        {
            // Removed before the base close so no cell is drawn through ProcessPreview after the
            // typed source is gone.
            ResetPreviewDelegate();

            base.CloseReport();
        }

        /// <summary>
        /// Called from the Preview Connection, with each item that is drawn
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="cellPreviewAdjustment"></param>
        /// <returns></returns>
        private bool ProcessPreview(EditorGridView sender, WelmeLio.Core.DynamicTable.Grid.CallBacks.CellPreviewAdjustment cellPreviewAdjustment)
        {
            // Returning false leaves the cell unhighlighted; with no filter text nothing matches.
            if (string.IsNullOrEmpty(tbFind.Text)) // No filtering to do
                return false;

            // Cells are highlighted from their original text, not the formatted display text.
            return _TypedSource.IsAnyMatch(cellPreviewAdjustment.OriginalText);            
        }
        #endregion
    }
}
