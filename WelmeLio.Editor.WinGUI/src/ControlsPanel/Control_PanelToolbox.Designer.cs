namespace WelmeLio.Editor.WinGUI.ControlsPanel
{
    partial class Control_PanelToolbox
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.lblFind = new System.Windows.Forms.Label();
            this.tbFind = new System.Windows.Forms.TextBox();
            this.lblReplace = new System.Windows.Forms.Label();
            this.tbReplace = new System.Windows.Forms.TextBox();
            this.lblRule = new System.Windows.Forms.Label();
            this.cbRule = new System.Windows.Forms.ComboBox();
            this.cbMatchCase = new System.Windows.Forms.CheckBox();
            this.cbWholeCell = new System.Windows.Forms.CheckBox();
            this.cbRegex = new System.Windows.Forms.CheckBox();
            this.cbWrap = new System.Windows.Forms.CheckBox();
            this.gbApplyTo = new System.Windows.Forms.GroupBox();
            this.rbWholeDocument = new System.Windows.Forms.RadioButton();
            this.rbSelection = new System.Windows.Forms.RadioButton();
            this.btnPrev = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.btnApply = new System.Windows.Forms.Button();
            this.llblCancel = new System.Windows.Forms.LinkLabel();
            this.lblMessage = new System.Windows.Forms.Label();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.pnlHeader.SuspendLayout();
            this.tlpMain.SuspendLayout();
            this.gbApplyTo.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            this.btnClose.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btnClose.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.btnClose.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            // 
            // tlpMain
            // 
            this.tlpMain.ColumnCount = 4;
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpMain.Controls.Add(this.lblFind, 0, 0);
            this.tlpMain.Controls.Add(this.tbFind, 1, 0);
            this.tlpMain.Controls.Add(this.cbMatchCase, 2, 0);
            this.tlpMain.Controls.Add(this.btnPrev, 3, 0);
            this.tlpMain.Controls.Add(this.lblReplace, 0, 1);
            this.tlpMain.Controls.Add(this.tbReplace, 1, 1);
            this.tlpMain.Controls.Add(this.cbWholeCell, 2, 1);
            this.tlpMain.Controls.Add(this.btnNext, 3, 1);
            this.tlpMain.Controls.Add(this.lblRule, 0, 2);
            this.tlpMain.Controls.Add(this.cbRule, 1, 2);
            this.tlpMain.Controls.Add(this.cbRegex, 2, 2);
            this.tlpMain.Controls.Add(this.btnApply, 3, 2);
            this.tlpMain.Controls.Add(this.gbApplyTo, 1, 3);
            this.tlpMain.Controls.Add(this.cbWrap, 2, 3);
            this.tlpMain.Controls.Add(this.llblCancel, 3, 3);
            this.tlpMain.Controls.Add(this.lblMessage, 0, 4);
            this.tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMain.Location = new System.Drawing.Point(0, 30);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.Padding = new System.Windows.Forms.Padding(3, 5, 3, 0);
            this.tlpMain.RowCount = 5;
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.Size = new System.Drawing.Size(785, 185);
            this.tlpMain.TabIndex = 7;
            // 
            // lblFind
            // 
            this.lblFind.AutoSize = true;
            this.lblFind.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblFind.Name = "lblFind";
            this.lblFind.TabIndex = 0;
            this.lblFind.Text = "Find:";
            this.lblFind.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbFind
            // 
            this.tbFind.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbFind.Name = "tbFind";
            this.tbFind.TabIndex = 1;
            this.toolTip.SetToolTip(this.tbFind, "The text to look for");
            // 
            // lblReplace
            // 
            this.lblReplace.AutoSize = true;
            this.lblReplace.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblReplace.Name = "lblReplace";
            this.lblReplace.TabIndex = 4;
            this.lblReplace.Text = "Replace with:";
            this.lblReplace.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbReplace
            // 
            this.tbReplace.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbReplace.Name = "tbReplace";
            this.tbReplace.TabIndex = 5;
            this.toolTip.SetToolTip(this.tbReplace, "The replacement text; {ROW} stands for the row number");
            // 
            // lblRule
            // 
            this.lblRule.AutoSize = true;
            this.lblRule.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblRule.Name = "lblRule";
            this.lblRule.TabIndex = 8;
            this.lblRule.Text = "Rule:";
            this.lblRule.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbRule
            // 
            this.cbRule.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbRule.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbRule.Name = "cbRule";
            this.cbRule.TabIndex = 9;
            // 
            // cbMatchCase
            // 
            this.cbMatchCase.AutoSize = true;
            this.cbMatchCase.Name = "cbMatchCase";
            this.cbMatchCase.TabIndex = 2;
            this.cbMatchCase.Text = "Match case";
            this.cbMatchCase.UseVisualStyleBackColor = true;
            // 
            // cbWholeCell
            // 
            this.cbWholeCell.AutoSize = true;
            this.cbWholeCell.Name = "cbWholeCell";
            this.cbWholeCell.TabIndex = 6;
            this.cbWholeCell.Text = "Whole cell";
            this.cbWholeCell.UseVisualStyleBackColor = true;
            // 
            // cbRegex
            // 
            this.cbRegex.AutoSize = true;
            this.cbRegex.Name = "cbRegex";
            this.cbRegex.TabIndex = 10;
            this.cbRegex.Text = "Regular expression";
            this.cbRegex.UseVisualStyleBackColor = true;
            // 
            // cbWrap
            // 
            this.cbWrap.AutoSize = true;
            this.cbWrap.Checked = true;
            this.cbWrap.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbWrap.Name = "cbWrap";
            this.cbWrap.TabIndex = 13;
            this.cbWrap.Text = "Wrap search";
            this.cbWrap.UseVisualStyleBackColor = true;
            // 
            // gbApplyTo
            // 
            this.gbApplyTo.Controls.Add(this.rbWholeDocument);
            this.gbApplyTo.Controls.Add(this.rbSelection);
            this.gbApplyTo.Name = "gbApplyTo";
            this.gbApplyTo.Size = new System.Drawing.Size(250, 45);
            this.gbApplyTo.TabIndex = 12;
            this.gbApplyTo.TabStop = false;
            this.gbApplyTo.Text = "Apply To";
            // 
            // rbWholeDocument
            // 
            this.rbWholeDocument.AutoSize = true;
            this.rbWholeDocument.Checked = true;
            this.rbWholeDocument.Location = new System.Drawing.Point(6, 19);
            this.rbWholeDocument.Name = "rbWholeDocument";
            this.rbWholeDocument.TabIndex = 0;
            this.rbWholeDocument.TabStop = true;
            this.rbWholeDocument.Text = "Whole Document";
            this.rbWholeDocument.UseVisualStyleBackColor = true;
            // 
            // rbSelection
            // 
            this.rbSelection.AutoSize = true;
            this.rbSelection.Location = new System.Drawing.Point(130, 19);
            this.rbSelection.Name = "rbSelection";
            this.rbSelection.TabIndex = 1;
            this.rbSelection.Text = "Selected Cells";
            this.rbSelection.UseVisualStyleBackColor = true;
            // 
            // btnPrev
            // 
            this.btnPrev.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnPrev.Image = global::WelmeLio.Editor.WinGUI.Properties.Resources.GoToPreviousMessage;
            this.btnPrev.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPrev.Name = "btnPrev";
            this.btnPrev.Size = new System.Drawing.Size(100, 23);
            this.btnPrev.TabIndex = 3;
            this.btnPrev.Text = "Previous";
            this.btnPrev.UseVisualStyleBackColor = true;
            // 
            // btnNext
            // 
            this.btnNext.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnNext.Image = global::WelmeLio.Editor.WinGUI.Properties.Resources.GoToNextMessage;
            this.btnNext.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(100, 23);
            this.btnNext.TabIndex = 7;
            this.btnNext.Text = "Next";
            this.btnNext.UseVisualStyleBackColor = true;
            // 
            // btnApply
            // 
            this.btnApply.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(100, 23);
            this.btnApply.TabIndex = 11;
            this.btnApply.Text = "Apply";
            this.btnApply.UseVisualStyleBackColor = true;
            // 
            // llblCancel
            // 
            this.llblCancel.AutoSize = true;
            this.llblCancel.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.llblCancel.Name = "llblCancel";
            this.llblCancel.TabIndex = 14;
            this.llblCancel.TabStop = true;
            this.llblCancel.Text = "Cancel";
            // 
            // lblMessage
            // 
            this.lblMessage.AutoSize = true;
            this.tlpMain.SetColumnSpan(this.lblMessage, 4);
            this.lblMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.TabIndex = 15;
            // 
            // Control_PanelToolbox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tlpMain);
            this.Name = "Control_PanelToolbox";
            this.Controls.SetChildIndex(this.pnlHeader, 0);
            this.Controls.SetChildIndex(this.tlpMain, 0);
            this.pnlHeader.ResumeLayout(false);
            this.tlpMain.ResumeLayout(false);
            this.tlpMain.PerformLayout();
            this.gbApplyTo.ResumeLayout(false);
            this.gbApplyTo.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tlpMain;
        private System.Windows.Forms.Label lblFind;
        private System.Windows.Forms.TextBox tbFind;
        private System.Windows.Forms.Label lblReplace;
        private System.Windows.Forms.TextBox tbReplace;
        private System.Windows.Forms.Label lblRule;
        private System.Windows.Forms.ComboBox cbRule;
        private System.Windows.Forms.CheckBox cbMatchCase;
        private System.Windows.Forms.CheckBox cbWholeCell;
        private System.Windows.Forms.CheckBox cbRegex;
        private System.Windows.Forms.CheckBox cbWrap;
        private System.Windows.Forms.GroupBox gbApplyTo;
        private System.Windows.Forms.RadioButton rbWholeDocument;
        private System.Windows.Forms.RadioButton rbSelection;
        private System.Windows.Forms.Button btnPrev;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.Button btnApply;
        private System.Windows.Forms.LinkLabel llblCancel;
        private System.Windows.Forms.Label lblMessage;
        private System.Windows.Forms.ToolTip toolTip;
    }
}
