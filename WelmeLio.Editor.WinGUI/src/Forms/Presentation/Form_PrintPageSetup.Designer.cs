using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using WelmeLio.Core.Forms.Controls;
using WelmeLio.Core.Text.Gui;

namespace WelmeLio.Editor.WinGUI.Forms.Presentation {
    partial class Form_PrintPageSetup {
        private System.ComponentModel.IContainer components = null;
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

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.tlpDetails = new System.Windows.Forms.TableLayoutPanel();
            this.label3 = new WelmeLio.Core.Forms.Controls.LabelRounded();
            this.label4 = new WelmeLio.Core.Forms.Controls.LabelRounded();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.tbHeadLeftPrev = new System.Windows.Forms.TextBox();
            this.tbHeadMiddlePrev = new System.Windows.Forms.TextBox();
            this.tbHeadRightPrev = new System.Windows.Forms.TextBox();
            this.tbFootLeftPrev = new System.Windows.Forms.TextBox();
            this.tbFootMiddlePrev = new System.Windows.Forms.TextBox();
            this.tbFootRightPrev = new System.Windows.Forms.TextBox();
            this.tbHeadLeft = new System.Windows.Forms.TextBox();
            this.tbHeadMiddle = new System.Windows.Forms.TextBox();
            this.tbHeadRight = new System.Windows.Forms.TextBox();
            this.tbFootLeft = new System.Windows.Forms.TextBox();
            this.tbFootMiddle = new System.Windows.Forms.TextBox();
            this.tbFootRight = new System.Windows.Forms.TextBox();
            this.tsDetails = new WelmeLio.Core.Forms.Controls.ToolStripTransparent();
            this.tsdbTokens = new System.Windows.Forms.ToolStripDropDownButton();
            this.tsbRest = new System.Windows.Forms.ToolStripButton();
            this.gbHeadersFooters = new System.Windows.Forms.GroupBox();
            this.tabPagePrintDetails.SuspendLayout();
            this.tlpDetails.SuspendLayout();
            this.tsDetails.SuspendLayout();
            this.gbHeadersFooters.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabPagePrintDetails
            // 
            this.tabPagePrintDetails.Controls.Add(this.gbHeadersFooters);
            this.tabPagePrintDetails.Controls.Add(this.tsDetails);
            this.tabPagePrintDetails.Location = new System.Drawing.Point(4, 24);
            this.tabPagePrintDetails.Size = new System.Drawing.Size(460, 346);
            // 
            // tlpDetails
            // 
            this.tlpDetails.ColumnCount = 5;
            this.tlpDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33332F));
            this.tlpDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tlpDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33334F));
            this.tlpDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tlpDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33334F));
            this.tlpDetails.Controls.Add(this.label3, 0, 0);
            this.tlpDetails.Controls.Add(this.label4, 0, 10);
            this.tlpDetails.Controls.Add(this.label10, 4, 5);
            this.tlpDetails.Controls.Add(this.label9, 2, 5);
            this.tlpDetails.Controls.Add(this.label8, 0, 5);
            this.tlpDetails.Controls.Add(this.tbHeadLeftPrev, 0, 4);
            this.tlpDetails.Controls.Add(this.tbHeadMiddlePrev, 2, 4);
            this.tlpDetails.Controls.Add(this.tbHeadRightPrev, 4, 4);
            this.tlpDetails.Controls.Add(this.tbFootLeftPrev, 0, 6);
            this.tlpDetails.Controls.Add(this.tbFootMiddlePrev, 2, 6);
            this.tlpDetails.Controls.Add(this.tbFootRightPrev, 4, 6);
            this.tlpDetails.Controls.Add(this.tbHeadLeft, 0, 2);
            this.tlpDetails.Controls.Add(this.tbHeadMiddle, 2, 2);
            this.tlpDetails.Controls.Add(this.tbHeadRight, 4, 2);
            this.tlpDetails.Controls.Add(this.tbFootLeft, 0, 8);
            this.tlpDetails.Controls.Add(this.tbFootMiddle, 2, 8);
            this.tlpDetails.Controls.Add(this.tbFootRight, 4, 8);
            this.tlpDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpDetails.Location = new System.Drawing.Point(3, 19);
            this.tlpDetails.Name = "tlpDetails";
            this.tlpDetails.RowCount = 12;
            this.tlpDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.tlpDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tlpDetails.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tlpDetails.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpDetails.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tlpDetails.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tlpDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.tlpDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpDetails.Size = new System.Drawing.Size(442, 287);
            this.tlpDetails.TabIndex = 0;
            // 
            // label3
            // 
            this.label3.Angle = 0.5F;
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.label3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tlpDetails.SetColumnSpan(this.label3, 5);
            this.label3.Contrast = 0.5F;
            this.label3.Direction = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.label3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label3.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.label3.Location = new System.Drawing.Point(3, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(436, 23);
            this.label3.TabIndex = 0;
            this.label3.Text = "Header";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label4
            // 
            this.label4.Angle = 0.5F;
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.label4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tlpDetails.SetColumnSpan(this.label4, 5);
            this.label4.Contrast = 0.5F;
            this.label4.Direction = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.label4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label4.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.label4.Location = new System.Drawing.Point(3, 209);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(436, 23);
            this.label4.TabIndex = 1;
            this.label4.Text = "Footer";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label10.Location = new System.Drawing.Point(303, 101);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(136, 30);
            this.label10.TabIndex = 6;
            this.label10.Text = "- right -";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label9.Location = new System.Drawing.Point(153, 101);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(134, 30);
            this.label9.TabIndex = 5;
            this.label9.Text = "- middle -";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label8.Location = new System.Drawing.Point(3, 101);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(134, 30);
            this.label8.TabIndex = 4;
            this.label8.Text = "- left -";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tbHeadLeftPrev
            // 
            this.tbHeadLeftPrev.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbHeadLeftPrev.Location = new System.Drawing.Point(3, 75);
            this.tbHeadLeftPrev.Name = "tbHeadLeftPrev";
            this.tbHeadLeftPrev.ReadOnly = true;
            this.tbHeadLeftPrev.Size = new System.Drawing.Size(134, 23);
            this.tbHeadLeftPrev.TabIndex = 7;
            // 
            // tbHeadMiddlePrev
            // 
            this.tbHeadMiddlePrev.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbHeadMiddlePrev.Location = new System.Drawing.Point(153, 75);
            this.tbHeadMiddlePrev.Name = "tbHeadMiddlePrev";
            this.tbHeadMiddlePrev.ReadOnly = true;
            this.tbHeadMiddlePrev.Size = new System.Drawing.Size(134, 23);
            this.tbHeadMiddlePrev.TabIndex = 8;
            this.tbHeadMiddlePrev.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // tbHeadRightPrev
            // 
            this.tbHeadRightPrev.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbHeadRightPrev.Location = new System.Drawing.Point(303, 75);
            this.tbHeadRightPrev.Name = "tbHeadRightPrev";
            this.tbHeadRightPrev.ReadOnly = true;
            this.tbHeadRightPrev.Size = new System.Drawing.Size(136, 23);
            this.tbHeadRightPrev.TabIndex = 9;
            this.tbHeadRightPrev.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // tbFootLeftPrev
            // 
            this.tbFootLeftPrev.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbFootLeftPrev.Location = new System.Drawing.Point(3, 134);
            this.tbFootLeftPrev.Name = "tbFootLeftPrev";
            this.tbFootLeftPrev.ReadOnly = true;
            this.tbFootLeftPrev.Size = new System.Drawing.Size(134, 23);
            this.tbFootLeftPrev.TabIndex = 10;
            // 
            // tbFootMiddlePrev
            // 
            this.tbFootMiddlePrev.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbFootMiddlePrev.Location = new System.Drawing.Point(153, 134);
            this.tbFootMiddlePrev.Name = "tbFootMiddlePrev";
            this.tbFootMiddlePrev.ReadOnly = true;
            this.tbFootMiddlePrev.Size = new System.Drawing.Size(134, 23);
            this.tbFootMiddlePrev.TabIndex = 11;
            this.tbFootMiddlePrev.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // tbFootRightPrev
            // 
            this.tbFootRightPrev.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbFootRightPrev.Location = new System.Drawing.Point(303, 134);
            this.tbFootRightPrev.Name = "tbFootRightPrev";
            this.tbFootRightPrev.ReadOnly = true;
            this.tbFootRightPrev.Size = new System.Drawing.Size(136, 23);
            this.tbFootRightPrev.TabIndex = 12;
            this.tbFootRightPrev.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // tbHeadLeft
            // 
            this.tbHeadLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbHeadLeft.Location = new System.Drawing.Point(3, 36);
            this.tbHeadLeft.Name = "tbHeadLeft";
            this.tbHeadLeft.Size = new System.Drawing.Size(134, 23);
            this.tbHeadLeft.TabIndex = 13;
            this.tbHeadLeft.TextChanged += new System.EventHandler(this.HeaderFooter_TextChanged);
            this.tbHeadLeft.Enter += new System.EventHandler(this.HeaderFooter_Enter);
            // 
            // tbHeadMiddle
            // 
            this.tbHeadMiddle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbHeadMiddle.Location = new System.Drawing.Point(153, 36);
            this.tbHeadMiddle.Name = "tbHeadMiddle";
            this.tbHeadMiddle.Size = new System.Drawing.Size(134, 23);
            this.tbHeadMiddle.TabIndex = 14;
            this.tbHeadMiddle.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbHeadMiddle.TextChanged += new System.EventHandler(this.HeaderFooter_TextChanged);
            this.tbHeadMiddle.Enter += new System.EventHandler(this.HeaderFooter_Enter);
            // 
            // tbHeadRight
            // 
            this.tbHeadRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbHeadRight.Location = new System.Drawing.Point(303, 36);
            this.tbHeadRight.Name = "tbHeadRight";
            this.tbHeadRight.Size = new System.Drawing.Size(136, 23);
            this.tbHeadRight.TabIndex = 15;
            this.tbHeadRight.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbHeadRight.TextChanged += new System.EventHandler(this.HeaderFooter_TextChanged);
            this.tbHeadRight.Enter += new System.EventHandler(this.HeaderFooter_Enter);
            // 
            // tbFootLeft
            // 
            this.tbFootLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbFootLeft.Location = new System.Drawing.Point(3, 173);
            this.tbFootLeft.Name = "tbFootLeft";
            this.tbFootLeft.Size = new System.Drawing.Size(134, 23);
            this.tbFootLeft.TabIndex = 16;
            this.tbFootLeft.TextChanged += new System.EventHandler(this.HeaderFooter_TextChanged);
            this.tbFootLeft.Enter += new System.EventHandler(this.HeaderFooter_Enter);
            // 
            // tbFootMiddle
            // 
            this.tbFootMiddle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbFootMiddle.Location = new System.Drawing.Point(153, 173);
            this.tbFootMiddle.Name = "tbFootMiddle";
            this.tbFootMiddle.Size = new System.Drawing.Size(134, 23);
            this.tbFootMiddle.TabIndex = 17;
            this.tbFootMiddle.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbFootMiddle.TextChanged += new System.EventHandler(this.HeaderFooter_TextChanged);
            this.tbFootMiddle.Enter += new System.EventHandler(this.HeaderFooter_Enter);
            // 
            // tbFootRight
            // 
            this.tbFootRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbFootRight.Location = new System.Drawing.Point(303, 173);
            this.tbFootRight.Name = "tbFootRight";
            this.tbFootRight.Size = new System.Drawing.Size(136, 23);
            this.tbFootRight.TabIndex = 18;
            this.tbFootRight.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbFootRight.TextChanged += new System.EventHandler(this.HeaderFooter_TextChanged);
            this.tbFootRight.Enter += new System.EventHandler(this.HeaderFooter_Enter);
            // 
            // tsDetails
            // 
            this.tsDetails.BackColor = System.Drawing.Color.Transparent;
            this.tsDetails.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsdbTokens,
            this.tsbRest});
            this.tsDetails.Location = new System.Drawing.Point(6, 6);
            this.tsDetails.Name = "tsDetails";
            this.tsDetails.Size = new System.Drawing.Size(448, 25);
            this.tsDetails.TabIndex = 1;
            this.tsDetails.Text = "toolStrip";
            // 
            // tsdbTokens
            // 
            this.tsdbTokens.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsdbTokens.Image = global::WelmeLio.Editor.WinGUI.Properties.Resources.XSDSchema_ElementIcon;
            this.tsdbTokens.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsdbTokens.Name = "tsdbTokens";
            this.tsdbTokens.Size = new System.Drawing.Size(101, 22);
            this.tsdbTokens.Text = "Insert Token";
            // 
            // tsbRest
            // 
            this.tsbRest.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbRest.Image = global::WelmeLio.Editor.WinGUI.Properties.Resources.XSDSchema_RemoveAllButSelectionFromWorkspaceCmd;
            this.tsbRest.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbRest.Name = "tsbRest";
            this.tsbRest.Size = new System.Drawing.Size(55, 22);
            this.tsbRest.Text = "Reset";
            this.tsbRest.Click += new System.EventHandler(this.tsbRest_Click);
            // 
            // gbHeadersFooters
            // 
            this.gbHeadersFooters.Controls.Add(this.tlpDetails);
            this.gbHeadersFooters.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbHeadersFooters.Location = new System.Drawing.Point(6, 31);
            this.gbHeadersFooters.Name = "gbHeadersFooters";
            this.gbHeadersFooters.Size = new System.Drawing.Size(448, 309);
            this.gbHeadersFooters.TabIndex = 2;
            this.gbHeadersFooters.TabStop = false;
            this.gbHeadersFooters.Text = "Headers and Footers";
            // 
            // Form_PrintPageSetup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(484, 426);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "Form_PrintPageSetup";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_PrintPageSetup_FormClosing);
            this.Load += new System.EventHandler(this.Form_PrintPageSetup_Load);
            this.tabPagePrintDetails.ResumeLayout(false);
            this.tabPagePrintDetails.PerformLayout();
            this.tlpDetails.ResumeLayout(false);
            this.tlpDetails.PerformLayout();
            this.tsDetails.ResumeLayout(false);
            this.tsDetails.PerformLayout();
            this.gbHeadersFooters.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
