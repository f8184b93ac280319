namespace WelmeLio.Editor.WinGUI.Forms.Navigation
{
	partial class Form_GotoColumn
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.btnGoto = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.lvColumns = new System.Windows.Forms.ListView();
			this.lvchName = new System.Windows.Forms.ColumnHeader();
			this.lvchType = new System.Windows.Forms.ColumnHeader();
			this.lvchWidth = new System.Windows.Forms.ColumnHeader();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.label1 = new System.Windows.Forms.Label();
			this.tbHighlight = new System.Windows.Forms.TextBox();
			this.cbTrackColumn = new System.Windows.Forms.CheckBox();
			this.rbHighlightColumns = new System.Windows.Forms.RadioButton();
			this.rbFilterColumns = new System.Windows.Forms.RadioButton();
			this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this.tableLayoutPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnGoto
			// 
			this.btnGoto.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnGoto.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnGoto.Location = new System.Drawing.Point(216, 288);
			this.btnGoto.Name = "btnGoto";
			this.btnGoto.Size = new System.Drawing.Size(75, 30);
			this.btnGoto.TabIndex = 2;
			this.btnGoto.Text = "&Go to";
			this.btnGoto.Click += new System.EventHandler(this.btnGoto_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(297, 288);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 30);
			this.btnCancel.TabIndex = 3;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnDone_Click);
			// 
			// lvColumns
			// 
			this.lvColumns.Activation = System.Windows.Forms.ItemActivation.OneClick;
			this.lvColumns.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.lvchName,
			this.lvchType,
			this.lvchWidth});
			this.tableLayoutPanel.SetColumnSpan(this.lvColumns, 3);
			this.lvColumns.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lvColumns.FullRowSelect = true;
			this.lvColumns.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.lvColumns.HideSelection = false;
			this.lvColumns.Location = new System.Drawing.Point(3, 52);
			this.lvColumns.MultiSelect = false;
			this.lvColumns.Name = "lvColumns";
			this.lvColumns.Size = new System.Drawing.Size(354, 215);
			this.lvColumns.TabIndex = 1;
			this.lvColumns.UseCompatibleStateImageBehavior = false;
			this.lvColumns.View = System.Windows.Forms.View.Details;
			this.lvColumns.SelectedIndexChanged += new System.EventHandler(this.lvColumns_SelectedIndexChanged);
			// 
			// lvchName
			// 
			this.lvchName.Text = "Name";
			this.lvchName.Width = 180;
			// 
			// lvchType
			// 
			this.lvchType.Text = "Type";
			this.lvchType.Width = 80;
			// 
			// lvchWidth
			// 
			this.lvchWidth.Text = "Width";
			this.lvchWidth.Width = 80;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.label1.Location = new System.Drawing.Point(3, 0);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(27, 26);
			this.label1.TabIndex = 7;
			this.label1.Text = "Find";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// tbHighlight
			// 
			this.tableLayoutPanel.SetColumnSpan(this.tbHighlight, 2);
			this.tbHighlight.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tbHighlight.Location = new System.Drawing.Point(36, 3);
			this.tbHighlight.Name = "tbHighlight";
			this.tbHighlight.Size = new System.Drawing.Size(321, 20);
			this.tbHighlight.TabIndex = 0;
			this.tbHighlight.TextChanged += new System.EventHandler(this.tbHighlight_TextChanged);
			// 
			// cbTrackColumn
			// 
			this.cbTrackColumn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.cbTrackColumn.AutoSize = true;
			this.cbTrackColumn.Location = new System.Drawing.Point(12, 301);
			this.cbTrackColumn.Name = "cbTrackColumn";
			this.cbTrackColumn.Size = new System.Drawing.Size(171, 17);
			this.cbTrackColumn.TabIndex = 8;
			this.cbTrackColumn.Text = "Track Column in Main Window";
			this.toolTip.SetToolTip(this.cbTrackColumn, "Move to the selected column in the main window");
			this.cbTrackColumn.UseVisualStyleBackColor = true;
			this.cbTrackColumn.CheckedChanged += new System.EventHandler(this.cbTrackColumn_CheckedChanged);
			// 
			// rbHighlightColumns
			// 
			this.rbHighlightColumns.AutoSize = true;
			this.rbHighlightColumns.Dock = System.Windows.Forms.DockStyle.Fill;
			this.rbHighlightColumns.Location = new System.Drawing.Point(36, 29);
			this.rbHighlightColumns.Name = "rbHighlightColumns";
			this.rbHighlightColumns.Size = new System.Drawing.Size(157, 17);
			this.rbHighlightColumns.TabIndex = 9;
			this.rbHighlightColumns.Text = "Highlight Columns";
			this.toolTip.SetToolTip(this.rbHighlightColumns, "Highlight the matching columns in the list");
			this.rbHighlightColumns.UseVisualStyleBackColor = true;
			this.rbHighlightColumns.CheckedChanged += new System.EventHandler(this.rbHighlightColumns_CheckedChanged);
			// 
			// rbFilterColumns
			// 
			this.rbFilterColumns.AutoSize = true;
			this.rbFilterColumns.Dock = System.Windows.Forms.DockStyle.Fill;
			this.rbFilterColumns.Location = new System.Drawing.Point(199, 29);
			this.rbFilterColumns.Name = "rbFilterColumns";
			this.rbFilterColumns.Size = new System.Drawing.Size(158, 17);
			this.rbFilterColumns.TabIndex = 10;
			this.rbFilterColumns.Text = "Filter Columns";
			this.toolTip.SetToolTip(this.rbFilterColumns, "Filter the list to only show matching columns");
			this.rbFilterColumns.UseVisualStyleBackColor = true;
			this.rbFilterColumns.CheckedChanged += new System.EventHandler(this.rbFilterColumns_CheckedChanged);
			// 
			// tableLayoutPanel
			// 
			this.tableLayoutPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.tableLayoutPanel.ColumnCount = 3;
			this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel.Controls.Add(this.label1, 0, 0);
			this.tableLayoutPanel.Controls.Add(this.rbHighlightColumns, 1, 1);
			this.tableLayoutPanel.Controls.Add(this.lvColumns, 0, 2);
			this.tableLayoutPanel.Controls.Add(this.rbFilterColumns, 2, 1);
			this.tableLayoutPanel.Controls.Add(this.tbHighlight, 1, 0);
			this.tableLayoutPanel.Location = new System.Drawing.Point(12, 12);
			this.tableLayoutPanel.Name = "tableLayoutPanel";
			this.tableLayoutPanel.RowCount = 3;
			this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel.Size = new System.Drawing.Size(360, 270);
			this.tableLayoutPanel.TabIndex = 11;
			// 
			// Form_GotoColumn
			// 
			this.AcceptButton = this.btnGoto;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(384, 330);
			this.Controls.Add(this.tableLayoutPanel);
			this.Controls.Add(this.cbTrackColumn);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnGoto);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(400, 300);
			this.Name = "Form_GotoColumn";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Goto Column";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_GotoColumn_FormClosing);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form_GotoColumn_FormClosed);
			this.Load += new System.EventHandler(this.Form_GotoColumn_Load);
			this.tableLayoutPanel.ResumeLayout(false);
			this.tableLayoutPanel.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.Button btnGoto;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.ListView lvColumns;
		private System.Windows.Forms.ColumnHeader lvchName;
		private System.Windows.Forms.ColumnHeader lvchType;
		private System.Windows.Forms.ToolTip toolTip;
		private System.Windows.Forms.ColumnHeader lvchWidth;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox tbHighlight;
		private System.Windows.Forms.CheckBox cbTrackColumn;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
		private System.Windows.Forms.RadioButton rbHighlightColumns;
		private System.Windows.Forms.RadioButton rbFilterColumns;
	}
}
