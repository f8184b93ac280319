namespace WelmeLio.Editor.WinGUI
{
    partial class Form_RowMerge
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.label4 = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnDone = new System.Windows.Forms.Button();
            this.tlpColumns = new System.Windows.Forms.TableLayoutPanel();
            this.tbSperator = new WelmeLio.Editor.WinGUI.Controls.Control_Separator();
            this.label1 = new System.Windows.Forms.Label();
            this.pnlMergeRows = new System.Windows.Forms.Panel();
            this.rbRowsSelected = new System.Windows.Forms.RadioButton();
            this.rbRowsAll = new System.Windows.Forms.RadioButton();
            this.chkMatchCase = new System.Windows.Forms.CheckBox();
            this.control_ColumnSelect = new WelmeLio.Editor.WinGUI.Controls.Control_ColumnSelect();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.tlpColumns.SuspendLayout();
            this.pnlMergeRows.SuspendLayout();
            this.SuspendLayout();
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label4.Location = new System.Drawing.Point(3, 372);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(107, 30);
            this.label4.TabIndex = 11;
            this.label4.Text = "Merge Separator";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(397, 420);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 30);
            this.btnCancel.TabIndex = 11;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnDone
            // 
            this.btnDone.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDone.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnDone.Location = new System.Drawing.Point(316, 420);
            this.btnDone.Name = "btnDone";
            this.btnDone.Size = new System.Drawing.Size(75, 30);
            this.btnDone.TabIndex = 10;
            this.btnDone.Text = "Merge";
            this.btnDone.UseVisualStyleBackColor = true;
            this.btnDone.Click += new System.EventHandler(this.btnDone_Click);
            // 
            // tlpColumns
            // 
            this.tlpColumns.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpColumns.ColumnCount = 3;
            this.tlpColumns.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tlpColumns.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpColumns.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.tlpColumns.Controls.Add(this.tbSperator, 1, 4);
            this.tlpColumns.Controls.Add(this.label4, 0, 4);
            this.tlpColumns.Controls.Add(this.label1, 0, 0);
            this.tlpColumns.Controls.Add(this.pnlMergeRows, 1, 0);
            this.tlpColumns.Controls.Add(this.control_ColumnSelect, 0, 2);
            this.tlpColumns.Location = new System.Drawing.Point(12, 12);
            this.tlpColumns.Name = "tlpColumns";
            this.tlpColumns.RowCount = 5;
            this.tlpColumns.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpColumns.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tlpColumns.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpColumns.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpColumns.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpColumns.Size = new System.Drawing.Size(460, 402);
            this.tlpColumns.TabIndex = 9;
            // 
            // tbSperator
            // 
            this.tlpColumns.SetColumnSpan(this.tbSperator, 2);
            this.tbSperator.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbSperator.Location = new System.Drawing.Point(116, 375);
            this.tbSperator.Name = "tbSperator";
            this.tbSperator.SeparatorClass = WelmeLio.Editor.WinGUI.Controls.Control_Separator.Class.Characters;
            this.tbSperator.SeparatorText = ",";
            this.tbSperator.Size = new System.Drawing.Size(341, 24);
            this.tbSperator.TabIndex = 12;
            this.toolTip.SetToolTip(this.tbSperator, "Text to place in between the merged columns");
            this.tbSperator.TextChanged += new System.EventHandler(this.tbSperator_TextChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Location = new System.Drawing.Point(3, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(107, 51);
            this.label1.TabIndex = 19;
            this.label1.Text = "Rows to merge";
            // 
            // pnlMergeRows
            // 
            this.tlpColumns.SetColumnSpan(this.pnlMergeRows, 2);
            this.pnlMergeRows.Controls.Add(this.rbRowsSelected);
            this.pnlMergeRows.Controls.Add(this.rbRowsAll);
            this.pnlMergeRows.Controls.Add(this.chkMatchCase);
            this.pnlMergeRows.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMergeRows.Location = new System.Drawing.Point(116, 3);
            this.pnlMergeRows.Name = "pnlMergeRows";
            this.pnlMergeRows.Size = new System.Drawing.Size(341, 45);
            this.pnlMergeRows.TabIndex = 24;
            // 
            // rbRowsSelected
            // 
            this.rbRowsSelected.AutoSize = true;
            this.rbRowsSelected.Location = new System.Drawing.Point(0, 0);
            this.rbRowsSelected.Margin = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this.rbRowsSelected.Name = "rbRowsSelected";
            this.rbRowsSelected.Size = new System.Drawing.Size(92, 17);
            this.rbRowsSelected.TabIndex = 20;
            this.rbRowsSelected.Text = "Selected rows";
            this.rbRowsSelected.UseVisualStyleBackColor = true;
            // 
            // rbRowsAll
            // 
            this.rbRowsAll.AutoSize = true;
            this.rbRowsAll.Checked = true;
            this.rbRowsAll.Location = new System.Drawing.Point(0, 23);
            this.rbRowsAll.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.rbRowsAll.Name = "rbRowsAll";
            this.rbRowsAll.Size = new System.Drawing.Size(148, 17);
            this.rbRowsAll.TabIndex = 21;
            this.rbRowsAll.TabStop = true;
            this.rbRowsAll.Text = "All rows (whole document)";
            this.rbRowsAll.UseVisualStyleBackColor = true;
            // 
            // chkMatchCase
            // 
            this.chkMatchCase.AutoSize = true;
            this.chkMatchCase.Location = new System.Drawing.Point(180, 0);
            this.chkMatchCase.Name = "chkMatchCase";
            this.chkMatchCase.TabIndex = 22;
            this.chkMatchCase.Text = "Match case";
            this.chkMatchCase.UseVisualStyleBackColor = true;
            // 
            // control_ColumnSelect
            // 
            this.control_ColumnSelect.AutoSize = true;
            this.control_ColumnSelect.AvailableColumnsTitle = "Columns to Merge";
            this.control_ColumnSelect.Columns = null;
            this.tlpColumns.SetColumnSpan(this.control_ColumnSelect, 3);
            this.control_ColumnSelect.Dock = System.Windows.Forms.DockStyle.Fill;
            this.control_ColumnSelect.Location = new System.Drawing.Point(0, 61);
            this.control_ColumnSelect.Margin = new System.Windows.Forms.Padding(0);
            this.control_ColumnSelect.Name = "control_ColumnSelect";
            this.control_ColumnSelect.SelectedColumns = new WelmeLio.Core.DynamicTable.ReportSource.Column[0];
            this.control_ColumnSelect.SelectedColumnsTitle = "Row Identity Columns";
            this.control_ColumnSelect.Size = new System.Drawing.Size(460, 311);
            this.control_ColumnSelect.TabIndex = 25;
            this.control_ColumnSelect.TitlesVisible = true;
            this.control_ColumnSelect.SelectionChanged += new System.EventHandler(this.control_ColumnSelect_SelectionChanged);
            // 
            // Form_RowMerge
            // 
            this.AcceptButton = this.btnDone;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(484, 462);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnDone);
            this.Controls.Add(this.tlpColumns);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(500, 400);
            this.Name = "Form_RowMerge";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Merge Rows";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_RowMerge_FormClosing);
            this.Load += new System.EventHandler(this.Form_RowMerge_Load);
            this.tlpColumns.ResumeLayout(false);
            this.tlpColumns.PerformLayout();
            this.pnlMergeRows.ResumeLayout(false);
            this.pnlMergeRows.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tlpColumns;
        private System.Windows.Forms.Label label4;
        private Controls.Control_Separator tbSperator;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnDone;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.RadioButton rbRowsSelected;
        private System.Windows.Forms.RadioButton rbRowsAll;
        private System.Windows.Forms.CheckBox chkMatchCase;
        private System.Windows.Forms.Panel pnlMergeRows;
        private Controls.Control_ColumnSelect control_ColumnSelect;
    }
}
