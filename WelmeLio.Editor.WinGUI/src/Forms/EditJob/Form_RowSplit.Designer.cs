namespace WelmeLio.Editor.WinGUI.Forms.EditJob
{
	partial class Form_RowSplit
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing) {
			if(disposing && (components != null)) {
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
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnDone = new System.Windows.Forms.Button();
			this.tlpColumns = new System.Windows.Forms.TableLayoutPanel();
			this.label3 = new System.Windows.Forms.Label();
			this.pnlSplitRows = new System.Windows.Forms.Panel();
			this.rbRowsSelected = new System.Windows.Forms.RadioButton();
			this.rbRowsAll = new System.Windows.Forms.RadioButton();
			this.label2 = new System.Windows.Forms.Label();
			this.cbSplitColumn = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.tbSplitOn = new WelmeLio.Editor.WinGUI.Controls.Control_Splitter();
			this.pnlRowAction = new System.Windows.Forms.Panel();
			this.rbRowActionCopy = new System.Windows.Forms.RadioButton();
			this.rbRowActionEmpty = new System.Windows.Forms.RadioButton();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.tlpColumns.SuspendLayout();
			this.pnlSplitRows.SuspendLayout();
			this.pnlRowAction.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(297, 174);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 30);
			this.btnCancel.TabIndex = 7;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// btnDone
			// 
			this.btnDone.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnDone.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnDone.Location = new System.Drawing.Point(216, 174);
			this.btnDone.Name = "btnDone";
			this.btnDone.Size = new System.Drawing.Size(75, 30);
			this.btnDone.TabIndex = 6;
			this.btnDone.Text = "Split";
			this.btnDone.UseVisualStyleBackColor = true;
			this.btnDone.Click += new System.EventHandler(this.btnDone_Click);
			// 
			// tlpColumns
			// 
			this.tlpColumns.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.tlpColumns.ColumnCount = 2;
			this.tlpColumns.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tlpColumns.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tlpColumns.Controls.Add(this.label3, 0, 0);
			this.tlpColumns.Controls.Add(this.pnlSplitRows, 1, 0);
			this.tlpColumns.Controls.Add(this.label2, 0, 3);
			this.tlpColumns.Controls.Add(this.cbSplitColumn, 1, 1);
			this.tlpColumns.Controls.Add(this.label1, 0, 1);
			this.tlpColumns.Controls.Add(this.label4, 0, 2);
			this.tlpColumns.Controls.Add(this.tbSplitOn, 1, 2);
			this.tlpColumns.Controls.Add(this.pnlRowAction, 1, 3);
			this.tlpColumns.Location = new System.Drawing.Point(12, 12);
			this.tlpColumns.Margin = new System.Windows.Forms.Padding(0);
			this.tlpColumns.Name = "tlpColumns";
			this.tlpColumns.RowCount = 5;
			this.tlpColumns.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpColumns.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpColumns.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpColumns.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpColumns.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpColumns.Size = new System.Drawing.Size(360, 156);
			this.tlpColumns.TabIndex = 5;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.label3.Location = new System.Drawing.Point(3, 0);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(81, 51);
			this.label3.TabIndex = 26;
			this.label3.Text = "Rows to split";
			// 
			// pnlSplitRows
			// 
			this.pnlSplitRows.Controls.Add(this.rbRowsSelected);
			this.pnlSplitRows.Controls.Add(this.rbRowsAll);
			this.pnlSplitRows.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlSplitRows.Location = new System.Drawing.Point(90, 3);
			this.pnlSplitRows.Name = "pnlSplitRows";
			this.pnlSplitRows.Size = new System.Drawing.Size(267, 45);
			this.pnlSplitRows.TabIndex = 25;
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
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.label2.Location = new System.Drawing.Point(3, 110);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(81, 49);
			this.label2.TabIndex = 15;
			this.label2.Text = "New row action";
			// 
			// cbSplitColumn
			// 
			this.cbSplitColumn.Dock = System.Windows.Forms.DockStyle.Fill;
			this.cbSplitColumn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbSplitColumn.FormattingEnabled = true;
			this.cbSplitColumn.Location = new System.Drawing.Point(90, 54);
			this.cbSplitColumn.Name = "cbSplitColumn";
			this.cbSplitColumn.Size = new System.Drawing.Size(267, 21);
			this.cbSplitColumn.TabIndex = 6;
			this.toolTip.SetToolTip(this.cbSplitColumn, "The column to split");
			this.cbSplitColumn.SelectedIndexChanged += new System.EventHandler(this.cbSplitColumn_SelectedIndexChanged);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.label1.Location = new System.Drawing.Point(3, 51);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(81, 27);
			this.label1.TabIndex = 8;
			this.label1.Text = "Split Column";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Dock = System.Windows.Forms.DockStyle.Fill;
			this.label4.Location = new System.Drawing.Point(3, 78);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(81, 32);
			this.label4.TabIndex = 11;
			this.label4.Text = "Split on";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// tbSplitOn
			// 
			this.tbSplitOn.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tbSplitOn.Location = new System.Drawing.Point(90, 81);
			this.tbSplitOn.Name = "tbSplitOn";
			this.tbSplitOn.SeparatorClass = WelmeLio.Editor.WinGUI.Controls.Control_Splitter.Class.Text;
			this.tbSplitOn.SeparatorText = ",";
			this.tbSplitOn.Size = new System.Drawing.Size(267, 26);
			this.tbSplitOn.TabIndex = 12;
			this.toolTip.SetToolTip(this.tbSplitOn, "The text on which to split the source column");
			this.tbSplitOn.TextChanged += new System.EventHandler(this.tbSplitOn_TextChanged);
			// 
			// pnlRowAction
			// 
			this.pnlRowAction.Controls.Add(this.rbRowActionCopy);
			this.pnlRowAction.Controls.Add(this.rbRowActionEmpty);
			this.pnlRowAction.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlRowAction.Location = new System.Drawing.Point(90, 113);
			this.pnlRowAction.Name = "pnlRowAction";
			this.pnlRowAction.Size = new System.Drawing.Size(267, 43);
			this.pnlRowAction.TabIndex = 16;
			// 
			// rbRowActionCopy
			// 
			this.rbRowActionCopy.AutoSize = true;
			this.rbRowActionCopy.Checked = true;
			this.rbRowActionCopy.Location = new System.Drawing.Point(0, 0);
			this.rbRowActionCopy.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
			this.rbRowActionCopy.Name = "rbRowActionCopy";
			this.rbRowActionCopy.Size = new System.Drawing.Size(104, 17);
			this.rbRowActionCopy.TabIndex = 14;
			this.rbRowActionCopy.TabStop = true;
			this.rbRowActionCopy.Text = "Copy source row";
			this.rbRowActionCopy.UseVisualStyleBackColor = true;
			this.rbRowActionCopy.CheckedChanged += new System.EventHandler(this.rbRowActionCopy_CheckedChanged);
			// 
			// rbRowActionEmpty
			// 
			this.rbRowActionEmpty.AutoSize = true;
			this.rbRowActionEmpty.Location = new System.Drawing.Point(0, 23);
			this.rbRowActionEmpty.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
			this.rbRowActionEmpty.Name = "rbRowActionEmpty";
			this.rbRowActionEmpty.Size = new System.Drawing.Size(86, 17);
			this.rbRowActionEmpty.TabIndex = 13;
			this.rbRowActionEmpty.TabStop = true;
			this.rbRowActionEmpty.Text = "Leave empty";
			this.rbRowActionEmpty.UseVisualStyleBackColor = true;
			this.rbRowActionEmpty.CheckedChanged += new System.EventHandler(this.rbRowActionEmpty_CheckedChanged);
			// 
			// Form_RowSplit
			// 
			this.AcceptButton = this.btnDone;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(384, 216);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnDone);
			this.Controls.Add(this.tlpColumns);
			this.MaximizeBox = false;
			this.MaximumSize = new System.Drawing.Size(500, 255);
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(350, 255);
			this.Name = "Form_RowSplit";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Split Row";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_RowSplit_FormClosing);
			this.Load += new System.EventHandler(this.Form_RowSplit_Load);
			this.tlpColumns.ResumeLayout(false);
			this.tlpColumns.PerformLayout();
			this.pnlSplitRows.ResumeLayout(false);
			this.pnlSplitRows.PerformLayout();
			this.pnlRowAction.ResumeLayout(false);
			this.pnlRowAction.PerformLayout();
			this.ResumeLayout(false);

			}
		#endregion
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnDone;
		private System.Windows.Forms.ComboBox cbSplitColumn;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label4;
		private Controls.Control_Splitter tbSplitOn;
		private System.Windows.Forms.ToolTip toolTip;
		private System.Windows.Forms.RadioButton rbRowActionEmpty;
		private System.Windows.Forms.RadioButton rbRowActionCopy;
		private System.Windows.Forms.TableLayoutPanel tlpColumns;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Panel pnlRowAction;
		private System.Windows.Forms.Panel pnlSplitRows;
		private System.Windows.Forms.RadioButton rbRowsSelected;
		private System.Windows.Forms.RadioButton rbRowsAll;
		private System.Windows.Forms.Label label3;
	}
}
