/*
 * Filters an opened table or view by the text typed in the header box, wrapping it in a
 * ViewQuickFilter. Typing, the refresh button and renames all reset the filter and rename the
 * view. They also restart a 25 ms timer that builds the filtered rows block by block and reports
 * progress in the header bar. The timer waits until 0.25 s have passed since the last reset before
 * it processes anything. While a report is open, a preview delegate tells the grid which cells
 * match the text. It is installed by OpenReport and removed before the base close.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

using WelmeLio.Core.DynamicTable.GUI.EditorGrid;
using WelmeLio.Core.DynamicTable.GUI.CallBacks;
using WelmeLio.Core.DynamicTable.Interfaces;
using WelmeLio.Core.DynamicTable.ReportSource;
using WelmeLio.Core.DynamicTable.ReportSource.Views;
using WelmeLio.Core.Forms.CommandStructure;
using WelmeLio.Core.Forms.Controls;
using WelmeLio.Editor.WinGUI;
using WelmeLio.Editor.WinGUI.CommandFrame.Targets;
using WelmeLio.Editor.WinGUI.Properties;


namespace WelmeLio.Editor.WinGUI.ViewControl
{
  public class Control_ViewQuickFind : Control_View
  {
    /// <summary>
    /// Stamped by UpdateView; timeRefresh_Tick compares against it to wait out rapid typing.
    /// </summary>
    private DateTime              _dtLastPress = DateTime.Now;
    private System.Windows.Forms.TextBox tbFind;
    private System.Windows.Forms.Timer timeRefresh;
    private System.Windows.Forms.ProgressBar pbFilter;
    private ToolStripTransparent tsAction;
    private System.Windows.Forms.ToolStripButton tsbRefresh;
    private System.ComponentModel.IContainer components;

    public Control_ViewQuickFind()
    {
      this.InitializeComponent();
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && (this.components != null)) {
        this.components.Dispose();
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
      this.btnClose.FlatAppearance.MouseDownBackColor = SystemColors.GradientActiveCaption;
      this.btnClose.FlatAppearance.MouseOverBackColor = SystemColors.GradientInactiveCaption;
      // 
      // tbFind
      // 
      this.tbFind.Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom) 
                            | AnchorStyles.Left) 
                            | AnchorStyles.Right;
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
      this.pbFilter.Anchor = ((AnchorStyles.Top | AnchorStyles.Right));
      this.pbFilter.Location = new System.Drawing.Point(349, 3);
      this.pbFilter.Name = "pbFilter";
      this.pbFilter.Size = new System.Drawing.Size(150, 25);
      this.pbFilter.TabIndex = 1;
      // 
      // tsAction
      // 
      this.tsAction.Anchor = ((AnchorStyles.Top | AnchorStyles.Right));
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

    public override Font HeaderFont
    {
      get
      {
        return this.tbFind.Font;
      }
      set
      {
        this.tbFind.Font = value;
      }

    }

    public override Color HeaderFontColor
    {
      get
      {
        return this.tbFind.ForeColor;
      }
      set
      {
        this.tbFind.ForeColor = value;
      }
    }

    private void Control_ViewQuickFind_Load(object sender, EventArgs e)
    {
      // Resizes the find box's font so the box height follows the progress bar's height.
      this.tbFind.Font = this.GetFontForTextBoxHeight(this.pbFilter.Height, this.tbFind.Font);
    }

    private void tbFind_TextChanged(object sender, EventArgs e)
    {
      this.UpdateView();
      this.OnViewChanged();
      this.timeRefresh.Enabled = true;
    }

    private void tsbRefresh_Click(object sender, EventArgs e)
    {
      this.UpdateView();
      this.OnViewChanged();
      this.timeRefresh.Enabled = true;
    }

    private void timeRefresh_Tick(object sender, EventArgs e)
    {
      // Ticks within 0.25 s of the last reset return early but leave the timer running, so
      // processing starts once typing pauses.
      if ((DateTime.Now - this._dtLastPress) < TimeSpan.FromSeconds(0.25)) {
        return;
      }

      // When the source's processed count is below what the bar last showed, the filter is
      // reapplied and the bar is reset to 0.
      if (this._TypedSource.ItemsProcessed < this.pbFilter.Value) {
        UpdateView();
      }

      // A block that processes nothing ends the run: the timer stops, columns are auto-sized and
      // the bar is filled to the row count set as its Maximum.
      if (this._TypedSource.ProcessBlock() == 0) {
        timeRefresh.Enabled = false;
        this.AutoWidthColumns();
        this.pbFilter.Value = this._TypedSource.Source.Rows.Count;
      } else {
        this.pbFilter.Value = this._TypedSource.ItemsProcessed;
      }
    }

    #region Stuff for View Selection

    /// <summary>
    /// Tables and views alike are wrapped directly in a ViewQuickFilter, and only these two cases
    /// install the preview delegate.
    /// </summary>
    protected override View OpenReport(IReportSource rsNew)
    {
      {
        Table rsTable = rsNew as Table;
        if (rsTable != null) {
          this.SetPreviewDelegate(this.ProcessPreview);

          return new ViewQuickFilter(rsTable);
        }
      }

      {
        View rsView = rsNew as View;
        if (rsView != null) {
          this.SetPreviewDelegate(this.ProcessPreview);

          return new ViewQuickFilter(rsView);
        }
      }

      return null;
    }

    internal protected override Target CreateCommandTarget(bool bEditingCells)
    {
      return new TargetViewQuickFind(this, bEditingCells);
    }

    /// <summary>
    /// A rename reapplies the filter and restarts processing but, unlike typing, raises no
    /// view-changed notification.
    /// </summary>
    protected override void UpdateName()
    {
      this.UpdateView();
      this.timeRefresh.Enabled = true;
    }

    /// <summary>
    /// Selecting all the text first means the next keystroke replaces the previous query.
    /// </summary>
    internal protected override void Activated()
    {
      this.tbFind.SelectAll();
      this.ActiveControl = this.tbFind;
      this.tbFind.Select();
    }

    protected override void UpdateInterface()
    {
    }
    #endregion

    protected override void CloseReport()
    {
      this.ResetPreviewDelegate();

      base.CloseReport();
    }

    /// <summary>
    /// OpenReport only produces a ViewQuickFilter or null; a null DataView makes this getter return
    /// null.
    /// </summary>
    private ViewQuickFilter _TypedSource
    {
      get
      {
        return (ViewQuickFilter)this.DataView;
      }
    }

    private void UpdateView()
    {
      this._dtLastPress  = DateTime.Now;
      pbFilter.Minimum   = 0;
      // The bar's range runs from 0 to the underlying source's row count, the total that the timer
      // reports against.
      pbFilter.Maximum   = this._TypedSource.Source.Rows.Count;
      pbFilter.Value     = 0;

      this._TypedSource.Filter = tbFind.Text;
      this._TypedSource.RefreshRows(true);

      if (tbFind.Text.Length > 0) { 
        // Example: a source named "Sales" with the text "abc" gives the name "Sales - containing
        // 'abc'".
        this.DataView.Name = this.BaseSource.Name + " - containing '" + tbFind.Text + "'";
      }
      else {
        this.DataView.Name = this.BaseSource.Name;
      }
    }

    private Font GetFontForTextBoxHeight(int TextBoxHeight, Font OriginalFont)
    {
      float newFontHeight = TextBoxHeight;

      // This pixel-unit copy serves only to read the family and style metrics.
      Font tempFont = new Font(OriginalFont.FontFamily, OriginalFont.Size, OriginalFont.Style, GraphicsUnit.Pixel);

      if (newFontHeight < 8f) { newFontHeight = 8f; }

      float FontRatio = (float)tempFont.FontFamily.GetEmHeight(tempFont.Style) / tempFont.FontFamily.GetLineSpacing(tempFont.Style);

      // Seven pixels are taken off the target height for the box's border and padding, and the
      // rest is scaled by em height over line spacing. Example: a bar height of 25 and a ratio of
      // 0.9 give (25 - 7) × 0.9 = 16.2 px. Heights below 8 are raised to 8 first.
      float finalFontSize = (newFontHeight - 7) * FontRatio;

      tempFont = new Font(tempFont.FontFamily, finalFontSize, tempFont.Style, GraphicsUnit.Pixel);

      return tempFont;
    }

    private bool ProcessPreview(EditorGridView sender, CellPreviewAdjustment cellPreviewAdjustment)
    {
      // An empty query marks no cell; otherwise the cell's original text is tested against the
      // filter.
      if (string.IsNullOrEmpty(tbFind.Text)) {
        return false;
      }

      return this._TypedSource.IsAnyMatch(cellPreviewAdjustment.OriginalText);
    }

  }
}
