/*
 * Shows an opened table or view as a document whose header title is the view's name, with " *"
 * added while the main form reports the document dirty. OpenReport turns a table, or the source of
 * a view, into a simple view; any other source yields null. Commands go through a view-edit
 * target. UpdateTitle is the one place the title is written, and it runs after interface updates,
 * renames and closing.
 */
using System.Windows.Forms;
using System.Drawing;

using WelmeLio.Core.DynamicTable.ReportSource;
using WelmeLio.Core.DynamicTable.Interfaces;
using WelmeLio.Core.DynamicTable.ReportSource.Views;
using WelmeLio.Core.Forms.CommandStructure;
using WelmeLio.Editor.WinGUI.CommandFrame.Targets;

namespace WelmeLio.Editor.WinGUI.ViewControl
{
  public class Control_ViewDocument : Control_View
  {
    private System.Windows.Forms.Label lblTitle;
    private System.ComponentModel.IContainer components;

    public Control_ViewDocument()
    {
      InitializeComponent();
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.lblTitle = new System.Windows.Forms.Label();
      this.pnlHeader.SuspendLayout();
      this.SuspendLayout();

      this.pnlHeader.Controls.Add(this.lblTitle);
      this.pnlHeader.Controls.SetChildIndex(this.lblTitle, 0);
      this.pnlHeader.Controls.SetChildIndex(this.btnClose, 0);

      this.btnClose.FlatAppearance.BorderColor = Color.Silver;
      this.btnClose.FlatAppearance.MouseDownBackColor = SystemColors.GradientActiveCaption;
      this.btnClose.FlatAppearance.MouseOverBackColor = SystemColors.GradientInactiveCaption;

      // 
      // lblTitle
      // 
      this.lblTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                | System.Windows.Forms.AnchorStyles.Left)
                | System.Windows.Forms.AnchorStyles.Right));
      this.lblTitle.BackColor = System.Drawing.Color.Transparent;
      this.lblTitle.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblTitle.Location = new System.Drawing.Point(97, 0);
      this.lblTitle.Name = "lblTitle";
      this.lblTitle.Size = new System.Drawing.Size(435, 34);
      this.lblTitle.TabIndex = 6;
      this.lblTitle.Text = "Opening ...";
      this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

      // 
      // Control_ViewDocument
      // 
      this.Name = "Control_ViewDocument";
      this.pnlHeader.ResumeLayout(false);
      this.pnlHeader.PerformLayout();
      this.ResumeLayout(false);

    }

    public override Font HeaderFont
    {
      get
      {
        return lblTitle.Font;
      }
      set
      {
        lblTitle.Font = value;
      }
    }

    public override Color HeaderFontColor
    {
      get
      {
        return lblTitle.ForeColor;
      }
      set
      {
        lblTitle.ForeColor = value;
      }
    }

    public void UpdateTitle()
    {

      // A null DataView means no report is open, so the placeholder text is shown again.
      if (this.DataView != null) {
        bool     bIsDirty = false;

        {
          // The dirty marker is checked only when MainForm is a Form_Main; otherwise bIsDirty
          // stays false and no " *" is added.
          Form_Main main = this.MainForm as Form_Main;
          if (main != null) {
            bIsDirty = main.DocumentIsDirty();
          }
        }

        // The view's name is overwritten from the base source on every call, so the title follows
        // the source's current name.
        this.DataView.Name = this.BaseSource.Name;

        // Example: with a source named "Sales" and a dirty document, the title reads "Sales *".
        this.lblTitle.Text = this.DataView.Name + (bIsDirty ? " *" : string.Empty);
      }
      else { 
        this.lblTitle.Text = "Opening ...";
      }
    }

    #region Stuff for View Selection
    /// <summary>
    /// A view is not shown as is: its Source gets a fresh simple view, just like a table does.
    /// </summary>
    protected override View OpenReport(IReportSource rsNew)
    {
      {
        Table rsTable = rsNew as Table;
        if (rsTable != null) {
          return rsTable.CreateSimpleView();
        }
      }

      {
        View rsView = rsNew as View;
        if (rsView != null) {
          return rsView.Source.CreateSimpleView();
        }
      }

      return null;
    }

    internal protected override Target CreateCommandTarget(bool bEditingCells)
    {
      return new TargetViewEdit(this, bEditingCells);
    }

    protected override void UpdateInterface()
    {
      this.UpdateTitle();
    }

    protected override void UpdateName()
    {
      this.UpdateTitle();
    }
    #endregion

    protected override void CloseReport()
    {
      // The title is refreshed only after the base close, so it reflects the DataView state that
      // close leaves behind.
      base.CloseReport();

      this.UpdateTitle();
    }
  }
}
