/*
 * Shows an open text document as a grid view under a header with a title label and a format split
 * button. The title is the document name plus " *" while the document reports unsaved changes, and
 * the button shows the current format's name; both fall back to placeholder texts when there is no
 * document or no view. Each opening of the dropdown passes the button and Format_Appy to
 * FormatHelper, and CloseReport hands the same handler back to FormatHelper before the base close
 * runs. Choosing a format that differs from the document's current one runs the refresh command
 * with it; choosing an equal one only calls UpdateFormat on the document.
 */
using WelmeLio.Core.Forms;
using WelmeLio.Core.Forms.CommandStructure;
using WelmeLio.Core.DynamicTable.ReportSource.Views;
using WelmeLio.Core.DynamicTable.Interfaces;
using WelmeLio.Core.DynamicTable.ReportSource;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using WelmeLio.Editor.WinGUI.CommandFrame.Targets;
using WelmeLio.Editor.WinGUI.CommandFrame.Commands;
using WelmeLio.Editor.WinGUI.Code.Document;
using WelmeLio.Editor.WinGUI.Code.Helper;
using Editor.Shared.FormatList.Helper;
using Editor.Shared.FormatList;
using WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdsView;
using View = WelmeLio.Core.DynamicTable.ReportSource.Views.View;

namespace WelmeLio.Editor.WinGUI.ControlsView
{
    /// <summary>
    /// Document View of a Text Document File
    /// </summary>
    public class Control_ViewDocument : Control_View
    {        
        private System.Windows.Forms.Label lblTitle;
        private WelmeLio.Core.Forms.Controls.ToolStripTransparent toolStripTransparent1;
        private System.Windows.Forms.ToolStripSplitButton tbbFormatApply;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Initializes a new instance of the <see cref="Control_ViewDocument"/> docuent view.
        /// </summary>
        public Control_ViewDocument()
        {
            InitializeComponent();            
        }        

        #region Clean up
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only disposing calls release components, and only when it was assigned, since
            // InitializeComponent never creates it here.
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
            this.lblTitle = new System.Windows.Forms.Label();
            this.toolStripTransparent1 = new WelmeLio.Core.Forms.Controls.ToolStripTransparent();
            this.tbbFormatApply = new System.Windows.Forms.ToolStripSplitButton();
            this.pnlHeader.SuspendLayout();
            this.toolStripTransparent1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlHeader
            // 
            this.pnlHeader.Controls.Add(this.toolStripTransparent1);
            this.pnlHeader.Controls.Add(this.lblTitle);
            this.pnlHeader.Controls.SetChildIndex(this.lblTitle, 0);
            this.pnlHeader.Controls.SetChildIndex(this.btnClose, 0);
            this.pnlHeader.Controls.SetChildIndex(this.toolStripTransparent1, 0);
            // 
            // btnClose
            // 
            this.btnClose.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btnClose.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.btnClose.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            // 
            // lblTitle
            // 
            this.lblTitle.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.Location = new System.Drawing.Point(168, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(364, 34);
            this.lblTitle.TabIndex = 6;
            this.lblTitle.Text = "Opening ...";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // toolStripTransparent1
            // 
            this.toolStripTransparent1.BackColor = System.Drawing.Color.Transparent;
            this.toolStripTransparent1.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStripTransparent1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tbbFormatApply});
            this.toolStripTransparent1.Location = new System.Drawing.Point(92, 5);
            this.toolStripTransparent1.Name = "toolStripTransparent1";
            this.toolStripTransparent1.Size = new System.Drawing.Size(104, 25);
            this.toolStripTransparent1.TabIndex = 14;
            this.toolStripTransparent1.Text = "Column Layout";
            // 
            // tbbFormatApply
            // 
            this.tbbFormatApply.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbbFormatApply.Name = "tbbFormatApply";
            this.tbbFormatApply.Size = new System.Drawing.Size(61, 22);
            this.tbbFormatApply.Text = "Format";
            this.tbbFormatApply.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.tbbFormatApply.ToolTipText = "Re-load the document with the selected format";
            this.tbbFormatApply.DropDownOpening += new System.EventHandler(this.tbbFormatApply_DropDownOpening);
            // 
            // Control_ViewDocument
            // 
            this.Name = "Control_ViewDocument";
            this.pnlHeader.ResumeLayout(false);
            this.pnlHeader.PerformLayout();
            this.toolStripTransparent1.ResumeLayout(false);
            this.toolStripTransparent1.PerformLayout();
            this.ResumeLayout(false);

        }        

        #endregion

        #endregion

        #region Control Members
        /// <summary>
        /// Gets or sets the Font used on the Title.
        /// </summary>
        /// <value>The header font.</value>
        public override Font HeaderFont
        {
            get { return lblTitle.Font; }
            set { lblTitle.Font = value; }
        }
        /// <summary>
        /// Gets or sets the Font Color used on the Title.
        /// </summary>
        /// <value>The color of the header font.</value>
        public override Color HeaderFontColor
        {
            get { return lblTitle.ForeColor; }
            set { lblTitle.ForeColor = value; }
        }
        #endregion

        #region Internal members
        /// <summary>
        /// Update the Title Label
        /// </summary>
        public void UpdateTitle()
        {
            // MainForm can be null, so the null-conditional keeps a missing host on the
            // placeholder branch instead of throwing.
            DocumentFile df = MainForm?.Document;
            if ((df != null) && (DataView != null))
            {
                bool isDirty = false;
                
                isDirty = df.IsDirty();

                // C# concatenation treats null as empty, so a document named "Data.csv" with
                // unsaved changes gives "Data.csv *", and a null Document with changes gives just
                // " *".
                string title = df.Document?.Name + (isDirty ? " *" : string.Empty);
                // The view name gets the same text as the label so both show the dirty marker
                // together.
                DataView.Name = title; // Better set
                lblTitle.Text = title;
                // A null Format leaves the button without text rather than restoring "Format".
                tbbFormatApply.Text = df.Format?.Name;
            }
            else
            {
                // These are the designer's initial texts, so a view without a document looks the
                // same as one still opening.
                lblTitle.Text = "Opening ...";
                tbbFormatApply.Text = "Format";
            }
        }

        /// <summary>
        /// Opens a Report.
        /// </summary>
        /// <param name="rsNew">The Source.</param>
        /// <returns></returns>
        protected override View OpenReport(IReportSource rsNew)
        {
            // A Table gets a simple view built on itself; a View gets one built on its Source, so
            // the result starts from the view's underlying source rather than from the given view.
            // Any other source yields null.
            Table tNew = rsNew as Table;

            if (tNew != null)
                return tNew.CreateSimpleView();

            View vNew = rsNew as View;
            if (vNew != null)
                return vNew.Source.CreateSimpleView();

            return null;
        }

        /// <summary>
        /// Creates the Command Target, see <see cref="GetCommandMap" />.
        /// </summary>
        /// <returns></returns>
        protected internal override Target CreateCommandTarget(bool bEditingCells)
        {
            // The editing flag is passed straight through so the target knows whether cells are
            // being edited.
            return new TargetViewEdit(this, bEditingCells);
        }

        /// <summary>
        /// See <see cref="Control_View.UpdateInterface"/>
        /// </summary>
        protected override void UpdateInterface()
        {
            // Interface refreshes and renames both end in UpdateTitle, keeping the label, view
            // name and button text in step.
            UpdateTitle();
        }

        /// <summary>
        /// Handles the UpdateName event of the Control_ViewDocument host window.
        /// </summary>        
        protected override void UpdateName()
        {
            UpdateTitle();
        }

        /// <summary>
        /// Closes the report.
        /// </summary>
        protected override void CloseReport()
        {
            // The handler is handed back before base.CloseReport, and UpdateTitle runs after it so
            // the header reflects the state once the report is closed.
            FormatHelper.FormatHelper_ListButtonClose(tbbFormatApply, new EventHandler(Format_Appy));
           
            base.CloseReport();

            UpdateTitle();
        }
        #endregion

        #region Private members
        /// <summary>
        /// Handles the DropDownOpening event of the tbbFormatApply control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void tbbFormatApply_DropDownOpening(object sender, EventArgs e)
        {            
            // Called on every opening of the dropdown, with Format_Appy as the handler for the
            // item the user picks.
            FormatHelper.FormatHelper_ListButtonOpen(tbbFormatApply, new EventHandler(Format_Appy));
        }
        /// <summary>
        /// Handles the Format Apply event of the tbbFormatApply control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void Format_Appy(object sender, EventArgs e)
        {
            DocumentFile df = MainForm?.Document;
            if (df != null)
            {
                // Only a menu item whose Tag holds a SeparatorFormat does anything; other senders
                // or tags are ignored silently.
                ToolStripMenuItem ts = sender as ToolStripMenuItem;
                
                if (ts != null)
                {
                    SeparatorFormat profile = ts.Tag as SeparatorFormat;
                    if (profile != null)
                    {
                        // A different profile goes through the command broker so the document is
                        // re-loaded with it; an equal profile needs no re-load, so the document's
                        // format is updated in place.
                        if (!SeperatorFormatHelper.EqualsProfile(profile, df.Format))
                            MainForm.CommandBroker.Execute(typeof(CmdDocumentRefresh), new object[] { profile });
                        else
                            df.UpdateFormat(profile);
                    }
                }
            }
        }
        #endregion
    }
}
