using System.Drawing;
using System.Windows.Forms;
using WelmeLio.Core.DynamicTable.GUI.ReportOutput;
using WelmeLio.Core.Forms.Controls;


namespace WelmeLio.Editor.WinGUI
{
    partial class Form_PrintPageSetup
    {
        #region desinger-code
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region componet-designer-code

        private void InitializeComponent()
        {
            tlpDetails = new TableLayoutPanel();
            label3 = new LabelRounded();
            label4 = new LabelRounded();
            label10 = new Label();
            label9 = new Label();
            label8 = new Label();
            tbHeadLeftPrev = new TextBox();
            tbHeadMiddlePrev = new TextBox();
            tbHeadRightPrev = new TextBox();
            tbFootLeftPrev = new TextBox();
            tbFootMiddlePrev = new TextBox();
            tbFootRightPrev = new TextBox();
            tbHeadLeft = new TextBox();
            tbHeadMiddle = new TextBox();
            tbHeadRight = new TextBox();
            tbFootLeft = new TextBox();
            tbFootMiddle = new TextBox();
            tbFootRight = new TextBox();
            tsDetails = new ToolStripTransparent();
            tsdbTokens = new ToolStripDropDownButton();
            tsbRest = new ToolStripButton();
            gbHeadersFooters = new GroupBox();
            tabPagePrintDetails.SuspendLayout();
            tlpDetails.SuspendLayout();
            tsDetails.SuspendLayout();
            gbHeadersFooters.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabPagePrintDetails
            // 
            tabPagePrintDetails.Controls.Add(gbHeadersFooters);
            tabPagePrintDetails.Controls.Add(tsDetails);
            tabPagePrintDetails.Location = new System.Drawing.Point(4, 24);
            tabPagePrintDetails.Size = new System.Drawing.Size(460, 346);
            // 
            // tlpDetails
            // 
            tlpDetails.ColumnCount = 5;
            tlpDetails.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33332F));
            tlpDetails.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10F));
            tlpDetails.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33334F));
            tlpDetails.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10F));
            tlpDetails.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33334F));
            tlpDetails.Controls.Add(label3, 0, 0);
            tlpDetails.Controls.Add(label4, 0, 10);
            tlpDetails.Controls.Add(label10, 4, 5);
            tlpDetails.Controls.Add(label9, 2, 5);
            tlpDetails.Controls.Add(label8, 0, 5);
            tlpDetails.Controls.Add(tbHeadLeftPrev, 0, 4);
            tlpDetails.Controls.Add(tbHeadMiddlePrev, 2, 4);
            tlpDetails.Controls.Add(tbHeadRightPrev, 4, 4);
            tlpDetails.Controls.Add(tbFootLeftPrev, 0, 6);
            tlpDetails.Controls.Add(tbFootMiddlePrev, 2, 6);
            tlpDetails.Controls.Add(tbFootRightPrev, 4, 6);
            tlpDetails.Controls.Add(tbHeadLeft, 0, 2);
            tlpDetails.Controls.Add(tbHeadMiddle, 2, 2);
            tlpDetails.Controls.Add(tbHeadRight, 4, 2);
            tlpDetails.Controls.Add(tbFootLeft, 0, 8);
            tlpDetails.Controls.Add(tbFootMiddle, 2, 8);
            tlpDetails.Controls.Add(tbFootRight, 4, 8);
            tlpDetails.Dock = DockStyle.Fill;
            tlpDetails.Location = new System.Drawing.Point(3, 19);
            tlpDetails.Name = "tlpDetails";
            tlpDetails.RowCount = 12;
            tlpDetails.RowStyles.Add(new RowStyle(SizeType.Absolute, 23F));
            tlpDetails.RowStyles.Add(new RowStyle(SizeType.Absolute, 10F));
            tlpDetails.RowStyles.Add(new RowStyle());
            tlpDetails.RowStyles.Add(new RowStyle(SizeType.Absolute, 10F));
            tlpDetails.RowStyles.Add(new RowStyle());
            tlpDetails.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tlpDetails.RowStyles.Add(new RowStyle());
            tlpDetails.RowStyles.Add(new RowStyle(SizeType.Absolute, 10F));
            tlpDetails.RowStyles.Add(new RowStyle());
            tlpDetails.RowStyles.Add(new RowStyle(SizeType.Absolute, 10F));
            tlpDetails.RowStyles.Add(new RowStyle(SizeType.Absolute, 23F));
            tlpDetails.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tlpDetails.Size = new System.Drawing.Size(442, 287);
            tlpDetails.TabIndex = 0;
            // 
            // label3
            // 
            label3.Angle = 0.5F;
            label3.AutoSize = true;
            label3.BackColor = System.Drawing.SystemColors.ButtonFace;
            label3.BorderStyle = BorderStyle.FixedSingle;
            tlpDetails.SetColumnSpan(label3, 5);
            label3.Contrast = 0.5F;
            label3.Direction = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            label3.Dock = DockStyle.Fill;
            label3.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            label3.Location = new System.Drawing.Point(3, 0);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(436, 23);
            label3.TabIndex = 0;
            label3.Text = "Header";
            label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label4
            // 
            label4.Angle = 0.5F;
            label4.AutoSize = true;
            label4.BackColor = System.Drawing.SystemColors.ButtonFace;
            label4.BorderStyle = BorderStyle.FixedSingle;
            tlpDetails.SetColumnSpan(label4, 5);
            label4.Contrast = 0.5F;
            label4.Direction = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            label4.Dock = DockStyle.Fill;
            label4.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            label4.Location = new System.Drawing.Point(3, 209);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(436, 23);
            label4.TabIndex = 1;
            label4.Text = "Footer";
            label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label10
            // 
            label10.AutoSize = true;
            label10.Dock = DockStyle.Fill;
            label10.Location = new System.Drawing.Point(303, 101);
            label10.Name = "label10";
            label10.Size = new System.Drawing.Size(136, 30);
            label10.TabIndex = 6;
            label10.Text = "- right -";
            label10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label9
            // 
            label9.AutoSize = true;
            label9.Dock = DockStyle.Fill;
            label9.Location = new System.Drawing.Point(153, 101);
            label9.Name = "label9";
            label9.Size = new System.Drawing.Size(134, 30);
            label9.TabIndex = 5;
            label9.Text = "- middle -";
            label9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.Dock = DockStyle.Fill;
            label8.Location = new System.Drawing.Point(3, 101);
            label8.Name = "label8";
            label8.Size = new System.Drawing.Size(134, 30);
            label8.TabIndex = 4;
            label8.Text = "- left -";
            label8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tbHeadLeftPrev
            // 
            tbHeadLeftPrev.Dock = DockStyle.Fill;
            tbHeadLeftPrev.Location = new System.Drawing.Point(3, 75);
            tbHeadLeftPrev.Name = "tbHeadLeftPrev";
            tbHeadLeftPrev.ReadOnly = true;
            tbHeadLeftPrev.Size = new System.Drawing.Size(134, 23);
            tbHeadLeftPrev.TabIndex = 7;
            // 
            // tbHeadMiddlePrev
            // 
            tbHeadMiddlePrev.Dock = DockStyle.Fill;
            tbHeadMiddlePrev.Location = new System.Drawing.Point(153, 75);
            tbHeadMiddlePrev.Name = "tbHeadMiddlePrev";
            tbHeadMiddlePrev.ReadOnly = true;
            tbHeadMiddlePrev.Size = new System.Drawing.Size(134, 23);
            tbHeadMiddlePrev.TabIndex = 8;
            tbHeadMiddlePrev.TextAlign = HorizontalAlignment.Center;
            // 
            // tbHeadRightPrev
            // 
            tbHeadRightPrev.Dock = DockStyle.Fill;
            tbHeadRightPrev.Location = new System.Drawing.Point(303, 75);
            tbHeadRightPrev.Name = "tbHeadRightPrev";
            tbHeadRightPrev.ReadOnly = true;
            tbHeadRightPrev.Size = new System.Drawing.Size(136, 23);
            tbHeadRightPrev.TabIndex = 9;
            tbHeadRightPrev.TextAlign = HorizontalAlignment.Right;
            // 
            // tbFootLeftPrev
            // 
            tbFootLeftPrev.Dock = DockStyle.Fill;
            tbFootLeftPrev.Location = new System.Drawing.Point(3, 134);
            tbFootLeftPrev.Name = "tbFootLeftPrev";
            tbFootLeftPrev.ReadOnly = true;
            tbFootLeftPrev.Size = new System.Drawing.Size(134, 23);
            tbFootLeftPrev.TabIndex = 10;
            // 
            // tbFootMiddlePrev
            // 
            tbFootMiddlePrev.Dock = DockStyle.Fill;
            tbFootMiddlePrev.Location = new System.Drawing.Point(153, 134);
            tbFootMiddlePrev.Name = "tbFootMiddlePrev";
            tbFootMiddlePrev.ReadOnly = true;
            tbFootMiddlePrev.Size = new System.Drawing.Size(134, 23);
            tbFootMiddlePrev.TabIndex = 11;
            tbFootMiddlePrev.TextAlign = HorizontalAlignment.Center;
            // 
            // tbFootRightPrev
            // 
            tbFootRightPrev.Dock = DockStyle.Fill;
            tbFootRightPrev.Location = new System.Drawing.Point(303, 134);
            tbFootRightPrev.Name = "tbFootRightPrev";
            tbFootRightPrev.ReadOnly = true;
            tbFootRightPrev.Size = new System.Drawing.Size(136, 23);
            tbFootRightPrev.TabIndex = 12;
            tbFootRightPrev.TextAlign = HorizontalAlignment.Right;
            // 
            // tbHeadLeft
            // 
            tbHeadLeft.Dock = DockStyle.Fill;
            tbHeadLeft.Location = new System.Drawing.Point(3, 36);
            tbHeadLeft.Name = "tbHeadLeft";
            tbHeadLeft.Size = new System.Drawing.Size(134, 23);
            tbHeadLeft.TabIndex = 13;
            tbHeadLeft.TextChanged += HeaderFooter_TextChanged;
            tbHeadLeft.Enter += HeaderFooter_Enter;
            // 
            // tbHeadMiddle
            // 
            tbHeadMiddle.Dock = DockStyle.Fill;
            tbHeadMiddle.Location = new System.Drawing.Point(153, 36);
            tbHeadMiddle.Name = "tbHeadMiddle";
            tbHeadMiddle.Size = new System.Drawing.Size(134, 23);
            tbHeadMiddle.TabIndex = 14;
            tbHeadMiddle.TextAlign = HorizontalAlignment.Center;
            tbHeadMiddle.TextChanged += HeaderFooter_TextChanged;
            tbHeadMiddle.Enter += HeaderFooter_Enter;
            // 
            // tbHeadRight
            // 
            tbHeadRight.Dock = DockStyle.Fill;
            tbHeadRight.Location = new System.Drawing.Point(303, 36);
            tbHeadRight.Name = "tbHeadRight";
            tbHeadRight.Size = new System.Drawing.Size(136, 23);
            tbHeadRight.TabIndex = 15;
            tbHeadRight.TextAlign = HorizontalAlignment.Right;
            tbHeadRight.TextChanged += HeaderFooter_TextChanged;
            tbHeadRight.Enter += HeaderFooter_Enter;
            // 
            // tbFootLeft
            // 
            tbFootLeft.Dock = DockStyle.Fill;
            tbFootLeft.Location = new System.Drawing.Point(3, 173);
            tbFootLeft.Name = "tbFootLeft";
            tbFootLeft.Size = new System.Drawing.Size(134, 23);
            tbFootLeft.TabIndex = 16;
            tbFootLeft.TextChanged += HeaderFooter_TextChanged;
            tbFootLeft.Enter += HeaderFooter_Enter;
            // 
            // tbFootMiddle
            // 
            tbFootMiddle.Dock = DockStyle.Fill;
            tbFootMiddle.Location = new System.Drawing.Point(153, 173);
            tbFootMiddle.Name = "tbFootMiddle";
            tbFootMiddle.Size = new System.Drawing.Size(134, 23);
            tbFootMiddle.TabIndex = 17;
            tbFootMiddle.TextAlign = HorizontalAlignment.Center;
            tbFootMiddle.TextChanged += HeaderFooter_TextChanged;
            tbFootMiddle.Enter += HeaderFooter_Enter;
            // 
            // tbFootRight
            // 
            tbFootRight.Dock = DockStyle.Fill;
            tbFootRight.Location = new System.Drawing.Point(303, 173);
            tbFootRight.Name = "tbFootRight";
            tbFootRight.Size = new System.Drawing.Size(136, 23);
            tbFootRight.TabIndex = 18;
            tbFootRight.TextAlign = HorizontalAlignment.Right;
            tbFootRight.TextChanged += HeaderFooter_TextChanged;
            tbFootRight.Enter += HeaderFooter_Enter;
            // 
            // tsDetails
            // 
            tsDetails.BackColor = Color.Transparent;
            tsDetails.Items.AddRange(new ToolStripItem[] {
            tsdbTokens,
            tsbRest});
            tsDetails.Location = new System.Drawing.Point(6, 6);
            tsDetails.Name = "tsDetails";
            tsDetails.Size = new System.Drawing.Size(448, 25);
            tsDetails.TabIndex = 1;
            tsDetails.Text = "toolStrip";
            // 
            // tsdbTokens
            // 
            tsdbTokens.Alignment = ToolStripItemAlignment.Right;
            tsdbTokens.Image = Properties.Resources.XSDSchema_ElementIcon;
            tsdbTokens.ImageTransparentColor = Color.Magenta;
            tsdbTokens.Name = "tsdbTokens";
            tsdbTokens.Size = new System.Drawing.Size(101, 22);
            tsdbTokens.Text = "Insert Token";
            // 
            // tsbRest
            // 
            tsbRest.Alignment = ToolStripItemAlignment.Right;
            tsbRest.Image = Properties.Resources.XSDSchema_RemoveAllButSelectionFromWorkspaceCmd;
            tsbRest.ImageTransparentColor = Color.Magenta;
            tsbRest.Name = "tsbRest";
            tsbRest.Size = new System.Drawing.Size(55, 22);
            tsbRest.Text = "Reset";
            tsbRest.Click += tsbRest_Click;
            // 
            // gbHeadersFooters
            // 
            gbHeadersFooters.Controls.Add(tlpDetails);
            gbHeadersFooters.Dock = DockStyle.Fill;
            gbHeadersFooters.Location = new System.Drawing.Point(6, 31);
            gbHeadersFooters.Name = "gbHeadersFooters";
            gbHeadersFooters.Size = new System.Drawing.Size(448, 309);
            gbHeadersFooters.TabIndex = 2;
            gbHeadersFooters.TabStop = false;
            gbHeadersFooters.Text = "Headers and Footers";
            // 
            // Form_PrintPageSetup
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            ClientSize = new System.Drawing.Size(484, 426);
            Margin = new Padding(4);
            Name = "Form_PrintPageSetup";
            FormClosing += Form_PrintPageSetup_FormClosing;
            Load += Form_PrintPageSetup_Load;
            tabPagePrintDetails.ResumeLayout(false);
            tabPagePrintDetails.PerformLayout();
            tlpDetails.ResumeLayout(false);
            tlpDetails.PerformLayout();
            tsDetails.ResumeLayout(false);
            tsDetails.PerformLayout();
            gbHeadersFooters.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion componet-designer-code
        #endregion desinger-code

        private bool _bLoading = false;

        #region component-designer-defined
        private TableLayoutPanel tlpDetails;
        private LabelRounded label3;
        private LabelRounded label4;
        private Label label10;
        private Label label9;
        private Label label8;
        private TextBox tbHeadLeftPrev;
        private TextBox tbHeadMiddlePrev;
        private TextBox tbHeadRightPrev;
        private TextBox tbFootLeftPrev;
        private TextBox tbFootMiddlePrev;
        private TextBox tbFootRightPrev;
        private TextBox tbHeadLeft;
        private TextBox tbHeadMiddle;
        private TextBox tbHeadRight;
        private TextBox tbFootLeft;
        private TextBox tbFootMiddle;
        private TextBox tbFootRight;
        private ToolStripTransparent tsDetails;
        private ToolStripDropDownButton tsdbTokens;
        private GroupBox gbHeadersFooters;

        private ToolStripButton tsbRest;
        #endregion component-designer-defined
    }
}
