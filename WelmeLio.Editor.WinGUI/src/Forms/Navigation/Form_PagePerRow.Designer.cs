using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using WelmeLio.Core.Forms.Controls;
using WelmeLio.Editor.WinGUI.Properties;

namespace WelmeLio.Editor.WinGUI.Forms.Navigation
{
    partial class Form_PagePerRow
    {
        private IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.cmsEdit = new ContextMenuStrip();
            this.tsmiCopy = new ToolStripMenuItem();
            this.tsNavigate = new ToolStripTransparent();
            this.tsbFirst = new ToolStripButton();
            this.tsbPrevious = new ToolStripButton();
            this.tsbNext = new ToolStripButton();
            this.tsbLast = new ToolStripButton();
            this.ssMain = new StatusStrip();
            this.toolStripStatusLabel1 = new ToolStripStatusLabel();
            this.tsslRecordCurrent = new ToolStripStatusLabel();
            this.toolStripStatusLabel3 = new ToolStripStatusLabel();
            this.tsslRecordCount = new ToolStripStatusLabel();
            this.toolStripStatusLabel2 = new ToolStripStatusLabel();
            this.tsslSource = new ToolStripStatusLabel();
            this.tsMain = new ToolStripTransparent();
            this.tsbLock = new ToolStripButton();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.tsbRowInsert = new ToolStripButton();
            this.tsbRowAppend = new ToolStripButton();
            this.tsbRowDuplicate = new ToolStripButton();
            this.tsbRowDelete = new ToolStripButton();
            this.toolStripSeparator2 = new ToolStripSeparator();
            this.tsbCopy = new ToolStripButton();
            this.tsbCopyHTML = new ToolStripButton();
            this.tsbClose = new ToolStripButton();
            this.tsbSaveTop = new ToolStripButton();
            this.tsbRowRevert = new ToolStripButton();
            this.pnlScroll = new PanelNoScrollOnFocus();
            this.tlpData = new TableLayoutPanel();
            this.cmsEdit.SuspendLayout();
            this.tsNavigate.SuspendLayout();
            this.ssMain.SuspendLayout();
            this.tsMain.SuspendLayout();
            this.pnlScroll.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmsEdit
            // 
            this.cmsEdit.Items.AddRange(new ToolStripItem[] { this.tsmiCopy });
            this.cmsEdit.Name = "cmsEdit";
            this.cmsEdit.Size = new Size(103, 26);
            // 
            // tsmiCopy
            // 
            this.tsmiCopy.Image = Resources.CopyHS;
            this.tsmiCopy.Name = "tsmiCopy";
            this.tsmiCopy.Size = new Size(102, 22);
            this.tsmiCopy.Text = "&Copy";
            this.tsmiCopy.Click += new System.EventHandler(this.tsmiCopy_Click);
            // 
            // tsNavigate
            // 
            this.tsNavigate.Anchor = AnchorStyles.None;
            this.tsNavigate.BackColor = Color.Transparent;
            this.tsNavigate.Dock = DockStyle.None;
            this.tsNavigate.GripStyle = ToolStripGripStyle.Hidden;
            this.tsNavigate.Items.AddRange(new ToolStripItem[] { this.tsbFirst, this.tsbPrevious, this.tsbNext, this.tsbLast });
            this.tsNavigate.LayoutStyle = ToolStripLayoutStyle.Flow;
            this.tsNavigate.Location = new Point(192, 363);
            this.tsNavigate.Margin = new Padding(0, 0, 0, 2);
            this.tsNavigate.Name = "tsNavigate";
            this.tsNavigate.RenderMode = ToolStripRenderMode.Professional;
            this.tsNavigate.Size = new Size(93, 23);
            this.tsNavigate.TabIndex = 2;
            // 
            // tsbFirst
            // 
            this.tsbFirst.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tsbFirst.Image = Resources.DataContainer_MoveFirsHS;
            this.tsbFirst.ImageTransparentColor = Color.Magenta;
            this.tsbFirst.Name = "tsbFirst";
            this.tsbFirst.Size = new Size(23, 20);
            this.tsbFirst.Text = "First";
            this.tsbFirst.TextImageRelation = TextImageRelation.ImageAboveText;
            this.tsbFirst.ToolTipText = "Move to the first row";
            this.tsbFirst.Click += new System.EventHandler(this.tsbFirst_Click);
            // 
            // tsbPrevious
            // 
            this.tsbPrevious.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tsbPrevious.Image = Resources.DataContainer_MovePreviousHS;
            this.tsbPrevious.ImageTransparentColor = Color.Magenta;
            this.tsbPrevious.Name = "tsbPrevious";
            this.tsbPrevious.Size = new Size(23, 20);
            this.tsbPrevious.Text = "Previous";
            this.tsbPrevious.TextImageRelation = TextImageRelation.ImageAboveText;
            this.tsbPrevious.ToolTipText = "Move to the previous row";
            this.tsbPrevious.Click += new System.EventHandler(this.tsbPrevious_Click);
            // 
            // tsbNext
            // 
            this.tsbNext.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tsbNext.Image = Resources.DataContainer_MoveNextHS;
            this.tsbNext.ImageTransparentColor = Color.Magenta;
            this.tsbNext.Name = "tsbNext";
            this.tsbNext.Size = new Size(23, 20);
            this.tsbNext.Text = "Next";
            this.tsbNext.TextImageRelation = TextImageRelation.ImageAboveText;
            this.tsbNext.ToolTipText = "Move to the next row";
            this.tsbNext.Click += new System.EventHandler(this.tsbNext_Click);
            // 
            // tsbLast
            // 
            this.tsbLast.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tsbLast.Image = Resources.DataContainer_MoveLastHS;
            this.tsbLast.ImageTransparentColor = Color.Magenta;
            this.tsbLast.Name = "tsbLast";
            this.tsbLast.Size = new Size(23, 20);
            this.tsbLast.Text = "Last";
            this.tsbLast.TextImageRelation = TextImageRelation.ImageAboveText;
            this.tsbLast.ToolTipText = "Move to the last row";
            this.tsbLast.Click += new System.EventHandler(this.tsbLast_Click);
            // 
            // ssMain
            // 
            this.ssMain.GripStyle = ToolStripGripStyle.Visible;
            this.ssMain.Items.AddRange(new ToolStripItem[] { this.toolStripStatusLabel1, this.tsslRecordCurrent, this.toolStripStatusLabel3, this.tsslRecordCount, this.toolStripStatusLabel2, this.tsslSource });
            this.ssMain.Location = new Point(0, 388);
            this.ssMain.Name = "ssMain";
            this.ssMain.RenderMode = ToolStripRenderMode.Professional;
            this.ssMain.Size = new Size(514, 24);
            this.ssMain.TabIndex = 2;
            this.ssMain.Text = "statusStripMain";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new Size(44, 19);
            this.toolStripStatusLabel1.Text = "Record";
            // 
            // tsslRecordCurrent
            // 
            this.tsslRecordCurrent.BorderSides = ToolStripStatusLabelBorderSides.All;
            this.tsslRecordCurrent.BorderStyle = Border3DStyle.SunkenOuter;
            this.tsslRecordCurrent.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.tsslRecordCurrent.Name = "tsslRecordCurrent";
            this.tsslRecordCurrent.Size = new Size(16, 19);
            this.tsslRecordCurrent.Text = "-";
            // 
            // toolStripStatusLabel3
            // 
            this.toolStripStatusLabel3.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.toolStripStatusLabel3.Name = "toolStripStatusLabel3";
            this.toolStripStatusLabel3.Size = new Size(18, 19);
            this.toolStripStatusLabel3.Text = "of";
            // 
            // tsslRecordCount
            // 
            this.tsslRecordCount.BorderSides = ToolStripStatusLabelBorderSides.All;
            this.tsslRecordCount.BorderStyle = Border3DStyle.SunkenOuter;
            this.tsslRecordCount.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.tsslRecordCount.Name = "tsslRecordCount";
            this.tsslRecordCount.Size = new Size(16, 19);
            this.tsslRecordCount.Text = "-";
            // 
            // toolStripStatusLabel2
            // 
            this.toolStripStatusLabel2.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            this.toolStripStatusLabel2.Size = new Size(43, 19);
            this.toolStripStatusLabel2.Text = "Source";
            // 
            // tsslSource
            // 
            this.tsslSource.BorderSides = ToolStripStatusLabelBorderSides.All;
            this.tsslSource.BorderStyle = Border3DStyle.SunkenOuter;
            this.tsslSource.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.tsslSource.Name = "tsslSource";
            this.tsslSource.Size = new Size(16, 19);
            this.tsslSource.Text = "-";
            // 
            // tsMain
            // 
            this.tsMain.BackColor = Color.Transparent;
            this.tsMain.Items.AddRange(new ToolStripItem[] { this.tsbLock, this.toolStripSeparator1, this.tsbRowInsert, this.tsbRowAppend, this.tsbRowDuplicate, this.tsbRowDelete, this.toolStripSeparator2, this.tsbCopy, this.tsbCopyHTML, this.tsbClose, this.tsbSaveTop, this.tsbRowRevert });
            this.tsMain.Location = new Point(0, 0);
            this.tsMain.Name = "tsMain";
            this.tsMain.Size = new Size(514, 38);
            this.tsMain.TabIndex = 4;
            this.tsMain.Text = "tsMain";
            // 
            // tsbLock
            // 
            this.tsbLock.Image = Resources.GoldLock_16x16;
            this.tsbLock.ImageTransparentColor = Color.Magenta;
            this.tsbLock.Name = "tsbLock";
            this.tsbLock.Size = new Size(36, 35);
            this.tsbLock.Text = "Lock";
            this.tsbLock.TextImageRelation = TextImageRelation.ImageAboveText;
            this.tsbLock.ToolTipText = "Lock the window and prevent changes";
            this.tsbLock.Click += new System.EventHandler(this.tsbLock_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new Size(6, 38);
            // 
            // tsbRowInsert
            // 
            this.tsbRowInsert.Image = Resources.InsertRows_Below;
            this.tsbRowInsert.ImageTransparentColor = Color.Magenta;
            this.tsbRowInsert.Name = "tsbRowInsert";
            this.tsbRowInsert.Size = new Size(40, 35);
            this.tsbRowInsert.Text = "Insert";
            this.tsbRowInsert.TextImageRelation = TextImageRelation.ImageAboveText;
            this.tsbRowInsert.ToolTipText = "Insert a new record at the current position";
            this.tsbRowInsert.Click += new System.EventHandler(this.tsbRowInsert_Click);
            // 
            // tsbRowAppend
            // 
            this.tsbRowAppend.Image = Resources.AppendRow;
            this.tsbRowAppend.ImageTransparentColor = Color.Magenta;
            this.tsbRowAppend.Name = "tsbRowAppend";
            this.tsbRowAppend.Size = new Size(53, 35);
            this.tsbRowAppend.Text = "Append";
            this.tsbRowAppend.TextImageRelation = TextImageRelation.ImageAboveText;
            this.tsbRowAppend.ToolTipText = "Append a new record to the end of the document";
            this.tsbRowAppend.Click += new System.EventHandler(this.tsbRowAppend_Click);
            // 
            // tsbRowDuplicate
            // 
            this.tsbRowDuplicate.Image = Resources.DuplicateBelow;
            this.tsbRowDuplicate.ImageTransparentColor = Color.Magenta;
            this.tsbRowDuplicate.Name = "tsbRowDuplicate";
            this.tsbRowDuplicate.Size = new Size(61, 35);
            this.tsbRowDuplicate.Text = "Duplicate";
            this.tsbRowDuplicate.TextImageRelation = TextImageRelation.ImageAboveText;
            this.tsbRowDuplicate.ToolTipText = "Duplicate the current record";
            this.tsbRowDuplicate.Click += new System.EventHandler(this.tsbRowDuplicate_Click);
            // 
            // tsbRowDelete
            // 
            this.tsbRowDelete.Image = Resources.DeleteHS;
            this.tsbRowDelete.ImageTransparentColor = Color.Magenta;
            this.tsbRowDelete.Name = "tsbRowDelete";
            this.tsbRowDelete.Size = new Size(44, 35);
            this.tsbRowDelete.Text = "Delete";
            this.tsbRowDelete.TextImageRelation = TextImageRelation.ImageAboveText;
            this.tsbRowDelete.ToolTipText = "Delete the current record";
            this.tsbRowDelete.Click += new System.EventHandler(this.tsbRowDelete_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new Size(6, 38);
            // 
            // tsbCopy
            // 
            this.tsbCopy.Image = Resources.CopyHS;
            this.tsbCopy.ImageTransparentColor = Color.Magenta;
            this.tsbCopy.Name = "tsbCopy";
            this.tsbCopy.Size = new Size(39, 35);
            this.tsbCopy.Text = "Copy";
            this.tsbCopy.TextImageRelation = TextImageRelation.ImageAboveText;
            this.tsbCopy.ToolTipText = "Copy the current record to the clipboard";
            this.tsbCopy.Click += new System.EventHandler(this.tsbCopy_Click);
            // 
            // tsbCopyHTML
            // 
            this.tsbCopyHTML.Image = Resources.PublishPlanHS;
            this.tsbCopyHTML.ImageTransparentColor = Color.Magenta;
            this.tsbCopyHTML.Name = "tsbCopyHTML";
            this.tsbCopyHTML.Size = new Size(75, 35);
            this.tsbCopyHTML.Text = "Copy HTML";
            this.tsbCopyHTML.TextImageRelation = TextImageRelation.ImageAboveText;
            this.tsbCopyHTML.ToolTipText = "Copy the current record to the clipboard as HTML";
            this.tsbCopyHTML.Click += new System.EventHandler(this.tsbCopyHTML_Click);
            // 
            // tsbClose
            // 
            this.tsbClose.Alignment = ToolStripItemAlignment.Right;
            this.tsbClose.Image = Resources.Close;
            this.tsbClose.ImageTransparentColor = Color.Magenta;
            this.tsbClose.Name = "tsbClose";
            this.tsbClose.Size = new Size(40, 35);
            this.tsbClose.Text = "Close";
            this.tsbClose.TextImageRelation = TextImageRelation.ImageAboveText;
            this.tsbClose.Click += new System.EventHandler(this.tsbClose_Click);
            // 
            // tsbSaveTop
            // 
            this.tsbSaveTop.Alignment = ToolStripItemAlignment.Right;
            this.tsbSaveTop.Image = Resources.saveHS;
            this.tsbSaveTop.ImageTransparentColor = Color.Magenta;
            this.tsbSaveTop.Name = "tsbSaveTop";
            this.tsbSaveTop.Size = new Size(35, 35);
            this.tsbSaveTop.Text = "Save";
            this.tsbSaveTop.TextImageRelation = TextImageRelation.ImageAboveText;
            this.tsbSaveTop.ToolTipText = "Save changes to the current record";
            this.tsbSaveTop.Click += new System.EventHandler(this.tsbSaveTop_Click);
            // 
            // tsbRowRevert
            // 
            this.tsbRowRevert.Alignment = ToolStripItemAlignment.Right;
            this.tsbRowRevert.Image = Resources.Revert;
            this.tsbRowRevert.ImageTransparentColor = Color.Magenta;
            this.tsbRowRevert.Name = "tsbRowRevert";
            this.tsbRowRevert.Size = new Size(44, 35);
            this.tsbRowRevert.Text = "Revert";
            this.tsbRowRevert.TextImageRelation = TextImageRelation.ImageAboveText;
            this.tsbRowRevert.ToolTipText = "Revert the current record to the last saved version (lose all changes)";
            this.tsbRowRevert.Click += new System.EventHandler(this.tsbRowRevert_Click);
            // 
            // pnlScroll
            // 
            this.pnlScroll.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.pnlScroll.AutoScroll = true;
            this.pnlScroll.Controls.Add(this.tlpData);
            this.pnlScroll.Location = new Point(12, 53);
            this.pnlScroll.Name = "pnlScroll";
            this.pnlScroll.Size = new Size(490, 297);
            this.pnlScroll.TabIndex = 5;
            // 
            // tlpData
            // 
            this.tlpData.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.tlpData.ColumnCount = 3;
            this.tlpData.ColumnStyles.Add(new ColumnStyle());
            this.tlpData.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tlpData.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 35F));
            this.tlpData.Location = new Point(0, 0);
            this.tlpData.Name = "tlpData";
            this.tlpData.RowCount = 2;
            this.tlpData.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tlpData.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tlpData.Size = new Size(490, 70);
            this.tlpData.TabIndex = 0;
            // 
            // Form_PagePerRow
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(514, 412);
            this.Controls.Add(this.pnlScroll);
            this.Controls.Add(this.tsMain);
            this.Controls.Add(this.ssMain);
            this.Controls.Add(this.tsNavigate);
            this.KeyPreview = true;
            this.MinimizeBox = false;
            this.MinimumSize = new Size(530, 400);
            this.Name = "Form_PagePerRow";
            this.StartPosition = FormStartPosition.Manual;
            this.Text = "Page per Row View";
            this.FormClosing += new FormClosingEventHandler(this.Form_PagePerRow2_FormClosing);
            this.FormClosed += new FormClosedEventHandler(this.Form_PagePerRow_FormClosed);
            this.Load += new System.EventHandler(this.Form_PagePerRow_Load);
            this.SizeChanged += new System.EventHandler(this.Form_Resize);
            this.KeyDown += new KeyEventHandler(this.Form_PagePerRow_KeyDown);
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

        private ToolStripTransparent tsNavigate;
        private StatusStrip ssMain;
        private ToolStripButton tsbFirst;
        private ToolStripButton tsbPrevious;
        private ToolStripButton tsbNext;
        private ToolStripButton tsbLast;
        private ToolStripStatusLabel toolStripStatusLabel1;
        private ToolStripStatusLabel tsslRecordCurrent;
        private ToolStripStatusLabel toolStripStatusLabel3;
        private ToolStripStatusLabel tsslRecordCount;
        private ToolStripStatusLabel toolStripStatusLabel2;
        private ToolStripStatusLabel tsslSource;
        private ContextMenuStrip cmsEdit;
        private ToolStripMenuItem tsmiCopy;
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
