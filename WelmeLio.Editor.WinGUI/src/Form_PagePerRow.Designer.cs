using WelmeLio.Core.Forms.Controls;
using WelmeLio.Core.Forms.Extensions;
using WelmeLio.Core.Forms.Windows;
using WelmeLio.Editor.WinGUI.Properties;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace WelmeLio.Editor.WinGUI
{
    partial class Form_PagePerRow
    {
        #region Required Designer Variables
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region Dispose
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
			if (disposing && (this.components != null)) {
				this.components.Dispose();
			}
			base.Dispose(disposing);
        }

        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.cmsEdit = new System.Windows.Forms.ContextMenuStrip();
            this.tsmiCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.tsNavigate = new WelmeLio.Core.Forms.Controls.ToolStripTransparent();
            this.tsbFirst = new System.Windows.Forms.ToolStripButton();
            this.tsbPrevious = new System.Windows.Forms.ToolStripButton();
            this.tsbNext = new System.Windows.Forms.ToolStripButton();
            this.tsbLast = new System.Windows.Forms.ToolStripButton();
            this.ssMain = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsslRecordCurrent = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel3 = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsslRecordCount = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsslSource = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsMain = new WelmeLio.Core.Forms.Controls.ToolStripTransparent();
            this.tsbLock = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbRowInsert = new System.Windows.Forms.ToolStripButton();
            this.tsbRowAppend = new System.Windows.Forms.ToolStripButton();
            this.tsbRowDuplicate = new System.Windows.Forms.ToolStripButton();
            this.tsbRowDelete = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbCopy = new System.Windows.Forms.ToolStripButton();
            this.tsbCopyHTML = new System.Windows.Forms.ToolStripButton();
            this.tsbClose = new System.Windows.Forms.ToolStripButton();
            this.tsbSaveTop = new System.Windows.Forms.ToolStripButton();
            this.tsbRowRevert = new System.Windows.Forms.ToolStripButton();
            this.pnlScroll = new Form_PagePerRow.PanelNoScrollOnFocus();
            this.tlpData = new System.Windows.Forms.TableLayoutPanel();
            this.cmsEdit.SuspendLayout();
            this.tsNavigate.SuspendLayout();
            this.ssMain.SuspendLayout();
            this.tsMain.SuspendLayout();
            this.pnlScroll.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmsEdit
            // 
            this.cmsEdit.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiCopy});
            this.cmsEdit.Name = "cmsEdit";
            this.cmsEdit.Size = new System.Drawing.Size(103, 26);
            // 
            // tsmiCopy
            // 
            this.tsmiCopy.Image = global::WelmeLio.Editor.WinGUI.Properties.Resources.CopyHS;
            this.tsmiCopy.Name = "tsmiCopy";
            this.tsmiCopy.Size = new System.Drawing.Size(102, 22);
            this.tsmiCopy.Text = "&Copy";
            this.tsmiCopy.Click += new System.EventHandler(this.tsmiCopy_Click);
            // 
            // tsNavigate
            // 
            this.tsNavigate.Anchor = ((AnchorStyles.None));
            this.tsNavigate.BackColor = Color.Transparent;
            this.tsNavigate.Dock = ((DockStyle.None));
            this.tsNavigate.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsNavigate.Items.AddRange(new ToolStripItem[] {
									this.tsbFirst,
									this.tsbPrevious,
									this.tsbNext,
									this.tsbLast});
            this.tsNavigate.LayoutStyle = ((ToolStripLayoutStyle.Flow));
            this.tsNavigate.Location = new System.Drawing.Point(192, 363);
            this.tsNavigate.Margin = new System.Windows.Forms.Padding(0,0,0,2);
            this.tsNavigate.Name = "tsNavigate";
            this.tsNavigate.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.tsNavigate.Size = new System.Drawing.Size(93, 23);
            this.tsNavigate.TabIndex = 2;
            // 
            // tsbFirst
            // 
            this.tsbFirst.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbFirst.Image = ((System.Drawing.Image)(global::WelmeLio.Editor.WinGUI.Properties.Resources.DataContainer_MoveFirsHS));
            this.tsbFirst.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbFirst.Name = "tsbFirst";
            this.tsbFirst.Size = new System.Drawing.Size(23, 20);
            this.tsbFirst.Text = "First";
            this.tsbFirst.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbFirst.ToolTipText = "Move to the first row";
            this.tsbFirst.Click += new System.EventHandler(this.tsbFirst_Click);
            // 
            // tsbPrevious
            // 
            this.tsbPrevious.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbPrevious.Image = ((System.Drawing.Image)(global::WelmeLio.Editor.WinGUI.Properties.Resources.DataContainer_MovePreviousHS));
            this.tsbPrevious.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbPrevious.Name = "tsbPrevious";
            this.tsbPrevious.Size = new System.Drawing.Size(23, 20);
            this.tsbPrevious.Text = "Previous";
            this.tsbPrevious.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbPrevious.ToolTipText = "Move to the previous row";
            this.tsbPrevious.Click += new System.EventHandler(this.tsbPrevious_Click);
            // 
            // tsbNext
            // 
            this.tsbNext.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbNext.Image = ((System.Drawing.Image)(global::WelmeLio.Editor.WinGUI.Properties.Resources.DataContainer_MoveNextHS));
            this.tsbNext.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbNext.Name = "tsbNext";
            this.tsbNext.Size = new System.Drawing.Size(23, 20);
            this.tsbNext.Text = "Next";
            this.tsbNext.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbNext.ToolTipText = "Move to the next row";
            this.tsbNext.Click += new System.EventHandler(this.tsbNext_Click);
            // 
            // tsbLast
            // 
            this.tsbLast.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbLast.Image = ((System.Drawing.Image)(global::WelmeLio.Editor.WinGUI.Properties.Resources.DataContainer_MoveLastHS));
            this.tsbLast.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbLast.Name = "tsbLast";
            this.tsbLast.Size = new System.Drawing.Size(23, 20);
            this.tsbLast.Text = "Last";
            this.tsbLast.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbLast.ToolTipText = "Move to the last row";
            this.tsbLast.Click += new System.EventHandler(this.tsbLast_Click);
            // 
            // ssMain
            // 
            this.ssMain.GripStyle = System.Windows.Forms.ToolStripGripStyle.Visible;
            this.ssMain.Items.AddRange(new ToolStripItem[] {
									this.toolStripStatusLabel1,
									this.tsslRecordCurrent,
									this.toolStripStatusLabel3,
									this.tsslRecordCount,
									this.toolStripStatusLabel2,
									this.tsslSource});
            this.ssMain.Location = new System.Drawing.Point(0, 388);
            this.ssMain.Name = "ssMain";
            this.ssMain.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.ssMain.Size = new System.Drawing.Size(514, 24);
            this.ssMain.TabIndex = 2;
            this.ssMain.Text = "statusStripMain";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(44, 19);
            this.toolStripStatusLabel1.Text = "Record";
            // 
            // tsslRecordCurrent
            // 
            this.tsslRecordCurrent.BorderSides = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)((((System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Top) | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right) | System.Windows.Forms.ToolStripStatusLabelBorderSides.Bottom)));
            this.tsslRecordCurrent.BorderStyle = ((System.Windows.Forms.Border3DStyle.SunkenOuter));
            this.tsslRecordCurrent.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsslRecordCurrent.Name = "tsslRecordCurrent";
            this.tsslRecordCurrent.Size = new System.Drawing.Size(16, 19);
            this.tsslRecordCurrent.Text = "-";
            // 
            // toolStripStatusLabel3
            // 
            this.toolStripStatusLabel3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripStatusLabel3.Name = "toolStripStatusLabel3";
            this.toolStripStatusLabel3.Size = new System.Drawing.Size(18, 19);
            this.toolStripStatusLabel3.Text = "of";
            // 
            // tsslRecordCount
            // 
            this.tsslRecordCount.BorderSides = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)((((System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Top) | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right) | System.Windows.Forms.ToolStripStatusLabelBorderSides.Bottom)));
            this.tsslRecordCount.BorderStyle = ((System.Windows.Forms.Border3DStyle.SunkenOuter));
            this.tsslRecordCount.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsslRecordCount.Name = "tsslRecordCount";
            this.tsslRecordCount.Size = new System.Drawing.Size(16, 19);
            this.tsslRecordCount.Text = "-";
            // 
            // toolStripStatusLabel2
            // 
            this.toolStripStatusLabel2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            this.toolStripStatusLabel2.Size = new System.Drawing.Size(43, 19);
            this.toolStripStatusLabel2.Text = "Source";
            // 
            // tsslSource
            // 
            this.tsslSource.BorderSides = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)((((System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Top) | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right) | System.Windows.Forms.ToolStripStatusLabelBorderSides.Bottom)));
            this.tsslSource.BorderStyle = ((System.Windows.Forms.Border3DStyle.SunkenOuter));
            this.tsslSource.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsslSource.Name = "tsslSource";
            this.tsslSource.Size = new System.Drawing.Size(16, 19);
            this.tsslSource.Text = "-";
            // 
            // tsMain
            // 
            this.tsMain.BackColor = Color.Transparent;
            this.tsMain.Items.AddRange(new ToolStripItem[] {
									this.tsbLock,
									this.toolStripSeparator1,
									this.tsbRowInsert,
									this.tsbRowAppend,
									this.tsbRowDuplicate,
									this.tsbRowDelete,
									this.toolStripSeparator2,
									this.tsbCopy,
									this.tsbCopyHTML,
									this.tsbClose,
									this.tsbSaveTop,
									this.tsbRowRevert});
            this.tsMain.Location = new System.Drawing.Point(0, 0);
            this.tsMain.Name = "tsMain";
            this.tsMain.Size = new System.Drawing.Size(514, 38);
            this.tsMain.TabIndex = 4;
            this.tsMain.Text = "tsMain";
            // 
            // tsbLock
            // 
            this.tsbLock.Image = ((System.Drawing.Image)(global::WelmeLio.Editor.WinGUI.Properties.Resources.GoldLock_16x16));
            this.tsbLock.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbLock.Name = "tsbLock";
            this.tsbLock.Size = new System.Drawing.Size(36, 35);
            this.tsbLock.Text = "Lock";
            this.tsbLock.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbLock.ToolTipText = "Lock the window and prevent changes";
            this.tsbLock.Click += new System.EventHandler(this.tsbLock_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 38);
            // 
            // tsbRowInsert
            // 
            this.tsbRowInsert.Image = ((System.Drawing.Image)(global::WelmeLio.Editor.WinGUI.Properties.Resources.InsertRows_Below));
            this.tsbRowInsert.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbRowInsert.Name = "tsbRowInsert";
            this.tsbRowInsert.Size = new System.Drawing.Size(40, 35);
            this.tsbRowInsert.Text = "Insert";
            this.tsbRowInsert.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbRowInsert.ToolTipText = "Insert a new record at the current position";
            this.tsbRowInsert.Click += new System.EventHandler(this.tsbRowInsert_Click);
            // 
            // tsbRowAppend
            // 
            this.tsbRowAppend.Image = ((System.Drawing.Image)(global::WelmeLio.Editor.WinGUI.Properties.Resources.AppendRow));
            this.tsbRowAppend.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbRowAppend.Name = "tsbRowAppend";
            this.tsbRowAppend.Size = new System.Drawing.Size(53, 35);
            this.tsbRowAppend.Text = "Append";
            this.tsbRowAppend.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbRowAppend.ToolTipText = "Append a new record to the end of the document";
            this.tsbRowAppend.Click += new System.EventHandler(this.tsbRowAppend_Click);
            // 
            // tsbRowDuplicate
            // 
            this.tsbRowDuplicate.Image = ((System.Drawing.Image)(global::WelmeLio.Editor.WinGUI.Properties.Resources.DuplicateBelow));
            this.tsbRowDuplicate.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbRowDuplicate.Name = "tsbRowDuplicate";
            this.tsbRowDuplicate.Size = new System.Drawing.Size(61, 35);
            this.tsbRowDuplicate.Text = "Duplicate";
            this.tsbRowDuplicate.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbRowDuplicate.ToolTipText = "Duplicate the current record";
            this.tsbRowDuplicate.Click += new System.EventHandler(this.tsbRowDuplicate_Click);
            // 
            // tsbRowDelete
            // 
            this.tsbRowDelete.Image = ((System.Drawing.Image)(global::WelmeLio.Editor.WinGUI.Properties.Resources.DeleteHS));
            this.tsbRowDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbRowDelete.Name = "tsbRowDelete";
            this.tsbRowDelete.Size = new System.Drawing.Size(44, 35);
            this.tsbRowDelete.Text = "Delete";
            this.tsbRowDelete.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbRowDelete.ToolTipText = "Delete the current record";
            this.tsbRowDelete.Click += new System.EventHandler(this.tsbRowDelete_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 38);
            // 
            // tsbCopy
            // 
            this.tsbCopy.Image = ((System.Drawing.Image)(global::WelmeLio.Editor.WinGUI.Properties.Resources.CopyHS));
            this.tsbCopy.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbCopy.Name = "tsbCopy";
            this.tsbCopy.Size = new System.Drawing.Size(39, 35);
            this.tsbCopy.Text = "Copy";
            this.tsbCopy.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbCopy.ToolTipText = "Copy the current record to the clipboard";
            this.tsbCopy.Click += new System.EventHandler(this.tsbCopy_Click);
            // 
            // tsbCopyHTML
            // 
            this.tsbCopyHTML.Image = ((System.Drawing.Image)(global::WelmeLio.Editor.WinGUI.Properties.Resources.PublishPlanHS));
            this.tsbCopyHTML.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbCopyHTML.Name = "tsbCopyHTML";
            this.tsbCopyHTML.Size = new System.Drawing.Size(75, 35);
            this.tsbCopyHTML.Text = "Copy HTML";
            this.tsbCopyHTML.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbCopyHTML.ToolTipText = "Copy the current record to the clipboard as HTML";
            this.tsbCopyHTML.Click += new System.EventHandler(this.tsbCopyHTML_Click);
            // 
            // tsbClose
            // 
            this.tsbClose.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbClose.Image = ((System.Drawing.Image)(global::WelmeLio.Editor.WinGUI.Properties.Resources.Close));
            this.tsbClose.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbClose.Name = "tsbClose";
            this.tsbClose.Size = new System.Drawing.Size(40, 35);
            this.tsbClose.Text = "Close";
            this.tsbClose.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbClose.Click += new System.EventHandler(this.tsbClose_Click);
            // 
            // tsbSaveTop
            // 
            this.tsbSaveTop.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbSaveTop.Image = ((System.Drawing.Image)(global::WelmeLio.Editor.WinGUI.Properties.Resources.saveHS));
            this.tsbSaveTop.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSaveTop.Name = "tsbSaveTop";
            this.tsbSaveTop.Size = new System.Drawing.Size(35, 35);
            this.tsbSaveTop.Text = "Save";
            this.tsbSaveTop.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbSaveTop.ToolTipText = "Save changes to the current record";
            this.tsbSaveTop.Click += new System.EventHandler(this.tsbSaveTop_Click);
            // 
            // tsbRowRevert
            // 
            this.tsbRowRevert.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbRowRevert.Image = ((System.Drawing.Image)(global::WelmeLio.Editor.WinGUI.Properties.Resources.Revert));
            this.tsbRowRevert.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbRowRevert.Name = "tsbRowRevert";
            this.tsbRowRevert.Size = new System.Drawing.Size(44, 35);
            this.tsbRowRevert.Text = "Revert";
            this.tsbRowRevert.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbRowRevert.ToolTipText = "Revert the current record to the last saved version (lose all changes)";
            this.tsbRowRevert.Click += new System.EventHandler(this.tsbRowRevert_Click);
            // 
            // pnlScroll
            // 
            this.pnlScroll.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
						| AnchorStyles.Left)
						| AnchorStyles.Right)));
            this.pnlScroll.AutoScroll = true;
            this.pnlScroll.Controls.Add(this.tlpData);
            this.pnlScroll.Location = new System.Drawing.Point(12, 53);
            this.pnlScroll.Name = "pnlScroll";
            this.pnlScroll.Size = new System.Drawing.Size(490, 297);
            this.pnlScroll.TabIndex = 5;
            // 
            // tlpData
            // 
            this.tlpData.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
						| AnchorStyles.Right)));
            this.tlpData.ColumnCount = 3;
            this.tlpData.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpData.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpData.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tlpData.Location = new System.Drawing.Point(0, 0);
            this.tlpData.Name = "tlpData";
            this.tlpData.RowCount = 2;
            this.tlpData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpData.Size = new System.Drawing.Size(490, 70);
            this.tlpData.TabIndex = 0;
            // 
            // Form_PagePerRow
            // 
            this.AutoScaleDimensions = ((SizeF)(new System.Drawing.SizeF(6F, 13F)));
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(514, 412);
            this.Controls.Add(this.pnlScroll);
            this.Controls.Add(this.tsMain);
            this.Controls.Add(this.ssMain);
            this.Controls.Add(this.tsNavigate);
            this.KeyPreview = true;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(530, 400);
            this.Name = "Form_PagePerRow";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Page per Row View";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_PagePerRow2_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form_PagePerRow_FormClosed);
            this.Load += new System.EventHandler(this.Form_PagePerRow_Load);
            this.SizeChanged += new System.EventHandler(this.Form_Resize);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Form_PagePerRow_KeyDown);
            this.cmsEdit.ResumeLayout(false);
            this.tsNavigate.ResumeLayout(false);
            this.tsNavigate.PerformLayout();
            this.ssMain.ResumeLayout(false);
            this.ssMain.PerformLayout();
            this.tsMain.ResumeLayout(false);
            this.tsMain.PerformLayout();
            this.pnlScroll.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.ContextMenuStrip cmsEdit;
        private System.Windows.Forms.ToolStripMenuItem tsmiCopy;
        private ToolStripTransparent tsNavigate;
        private ToolStripButton tsbFirst;
        private ToolStripButton tsbPrevious;
        private ToolStripButton tsbNext;
        private ToolStripButton tsbLast;
        private StatusStrip ssMain;
        private ToolStripStatusLabel toolStripStatusLabel1;
        private ToolStripStatusLabel tsslRecordCurrent;
        private ToolStripStatusLabel toolStripStatusLabel3;
        private ToolStripStatusLabel tsslRecordCount;
        private ToolStripStatusLabel toolStripStatusLabel2;
        private ToolStripStatusLabel tsslSource;
        private ToolStripTransparent tsMain;
        private ToolStripButton tsbCopy;
        private ToolStripButton tsbCopyHTML;
        private ToolStripButton tsbClose;
        private PanelNoScrollOnFocus pnlScroll;
        private TableLayoutPanel tlpData;
        private ToolStripButton tsbLock;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton tsbSaveTop;
        private ToolStripButton tsbRowAppend;
        private ToolStripButton tsbRowDelete;
        private ToolStripButton tsbRowRevert;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton tsbRowInsert;
        private ToolStripButton tsbRowDuplicate;
    }
}
