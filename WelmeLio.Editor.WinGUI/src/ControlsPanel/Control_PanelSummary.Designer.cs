namespace WelmeLio.Editor.WinGUI.ControlsPanel
{
    partial class Control_PanelSummary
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
            this.gbApplyTo = new System.Windows.Forms.GroupBox();
            this.rbWholeDocument = new System.Windows.Forms.RadioButton();
            this.rbSelection = new System.Windows.Forms.RadioButton();
            this.cbColumnType = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.control_ColumnSelect = new WelmeLio.Editor.WinGUI.Controls.Control_ColumnSelect();
            this.label1 = new System.Windows.Forms.Label();
            this.cbSummaryColumn = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.btnCalculate = new System.Windows.Forms.Button();
            this.editorGrid = new WelmeLio.Core.DynamicTable.Grid.EditorGrid.EditorGridView();
            this.cmSummary = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.miFiltCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.miFiltHTML = new System.Windows.Forms.ToolStripMenuItem();
            this.miFiltDivider = new System.Windows.Forms.ToolStripSeparator();
            this.miFiltFilter = new System.Windows.Forms.ToolStripMenuItem();
            this.llblCancel = new System.Windows.Forms.LinkLabel();
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.pnlHeader.SuspendLayout();
            this.tlpMain.SuspendLayout();
            this.gbApplyTo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.editorGrid)).BeginInit();
            this.cmSummary.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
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
            this.tlpMain.ColumnCount = 2;
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpMain.Controls.Add(this.gbApplyTo, 1, 4);
            this.tlpMain.Controls.Add(this.cbColumnType, 1, 3);
            this.tlpMain.Controls.Add(this.label3, 1, 2);
            this.tlpMain.Controls.Add(this.control_ColumnSelect, 0, 1);
            this.tlpMain.Controls.Add(this.label1, 0, 0);
            this.tlpMain.Controls.Add(this.cbSummaryColumn, 1, 1);
            this.tlpMain.Controls.Add(this.label2, 1, 0);
            this.tlpMain.Controls.Add(this.btnCalculate, 1, 5);
            this.tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMain.Location = new System.Drawing.Point(0, 5);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 6;
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.Size = new System.Drawing.Size(552, 180);
            this.tlpMain.TabIndex = 7;
            // 
            // gbApplyTo
            // 
            this.gbApplyTo.Controls.Add(this.rbWholeDocument);
            this.gbApplyTo.Controls.Add(this.rbSelection);
            this.gbApplyTo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbApplyTo.Location = new System.Drawing.Point(421, 83);
            this.gbApplyTo.Name = "gbApplyTo";
            this.gbApplyTo.Size = new System.Drawing.Size(128, 65);
            this.gbApplyTo.TabIndex = 17;
            this.gbApplyTo.TabStop = false;
            this.gbApplyTo.Text = "Apply To";
            // 
            // rbWholeDocument
            // 
            this.rbWholeDocument.AutoSize = true;
            this.rbWholeDocument.Location = new System.Drawing.Point(6, 19);
            this.rbWholeDocument.Name = "rbWholeDocument";
            this.rbWholeDocument.Size = new System.Drawing.Size(108, 17);
            this.rbWholeDocument.TabIndex = 1;
            this.rbWholeDocument.TabStop = true;
            this.rbWholeDocument.Text = "Whole Document";
            this.rbWholeDocument.UseVisualStyleBackColor = true;
            // 
            // rbSelection
            // 
            this.rbSelection.AutoSize = true;
            this.rbSelection.Location = new System.Drawing.Point(6, 42);
            this.rbSelection.Name = "rbSelection";
            this.rbSelection.Size = new System.Drawing.Size(97, 17);
            this.rbSelection.TabIndex = 0;
            this.rbSelection.TabStop = true;
            this.rbSelection.Text = "Selected Rows";
            this.rbSelection.UseVisualStyleBackColor = true;
            // 
            // cbColumnType
            // 
            this.cbColumnType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbColumnType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbColumnType.Location = new System.Drawing.Point(418, 59);
            this.cbColumnType.Margin = new System.Windows.Forms.Padding(0);
            this.cbColumnType.Name = "cbColumnType";
            this.cbColumnType.Size = new System.Drawing.Size(134, 21);
            this.cbColumnType.TabIndex = 16;
            this.cbColumnType.SelectedIndexChanged += new System.EventHandler(this.cbColumnType_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label3.Location = new System.Drawing.Point(418, 43);
            this.label3.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.label3.Name = "label3";
            this.label3.Padding = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.label3.Size = new System.Drawing.Size(134, 13);
            this.label3.TabIndex = 15;
            this.label3.Text = "Treat Column as:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // control_ColumnSelect
            // 
            this.control_ColumnSelect.AutoSize = true;
            this.control_ColumnSelect.AvailableColumnsTitle = "Available Columns";
            this.control_ColumnSelect.Columns = null;
            this.control_ColumnSelect.Dock = System.Windows.Forms.DockStyle.Fill;
            this.control_ColumnSelect.Location = new System.Drawing.Point(0, 19);
            this.control_ColumnSelect.Margin = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.control_ColumnSelect.Name = "control_ColumnSelect";
            this.tlpMain.SetRowSpan(this.control_ColumnSelect, 5);
            this.control_ColumnSelect.SelectedColumns = new WelmeLio.Core.DynamicTable.ReportSource.Column[0];
            this.control_ColumnSelect.SelectedColumnsTitle = "Selected Columns";
            this.control_ColumnSelect.Size = new System.Drawing.Size(413, 161);
            this.control_ColumnSelect.TabIndex = 13;
            this.control_ColumnSelect.TitlesVisible = false;
            this.control_ColumnSelect.SelectionChanged += new System.EventHandler(this.control_ColumnSelect_SelectionChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Location = new System.Drawing.Point(0, 3);
            this.label1.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.label1.Name = "label1";
            this.label1.Padding = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.label1.Size = new System.Drawing.Size(418, 13);
            this.label1.TabIndex = 6;
            this.label1.Text = "On change of:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbSummaryColumn
            // 
            this.cbSummaryColumn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbSummaryColumn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSummaryColumn.Location = new System.Drawing.Point(418, 19);
            this.cbSummaryColumn.Margin = new System.Windows.Forms.Padding(0);
            this.cbSummaryColumn.Name = "cbSummaryColumn";
            this.cbSummaryColumn.Size = new System.Drawing.Size(134, 21);
            this.cbSummaryColumn.TabIndex = 9;
            this.cbSummaryColumn.SelectedIndexChanged += new System.EventHandler(this.cbSummaryColumn_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label2.Location = new System.Drawing.Point(418, 3);
            this.label2.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.label2.Name = "label2";
            this.label2.Padding = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.label2.Size = new System.Drawing.Size(134, 13);
            this.label2.TabIndex = 8;
            this.label2.Text = "Summarise:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnCalculate
            // 
            this.btnCalculate.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnCalculate.Location = new System.Drawing.Point(476, 154);
            this.btnCalculate.Name = "btnCalculate";
            this.btnCalculate.Size = new System.Drawing.Size(73, 23);
            this.btnCalculate.TabIndex = 14;
            this.btnCalculate.Text = "Calculate";
            this.btnCalculate.UseVisualStyleBackColor = true;
            this.btnCalculate.Click += new System.EventHandler(this.btnCalculate_Click);
            // 
            // editorGrid
            // 
            this.editorGrid.AlternatingBackColor = System.Drawing.Color.SeaShell;
            this.editorGrid.AutoHeightMode = WelmeLio.Core.DynamicTable.Grid.EditorGrid.EditorGridView.AutoHeight.Content;
            this.editorGrid.BackColor = System.Drawing.SystemColors.Window;
            this.editorGrid.ContextMenuStrip = this.cmSummary;
            this.editorGrid.DataSource = null;
            this.editorGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.editorGrid.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editorGrid.Location = new System.Drawing.Point(0, 5);
            this.editorGrid.Name = "editorGrid";
            this.editorGrid.PreviewAdjustmentDelegate = null;
            this.editorGrid.PreviewHighlightColor = System.Drawing.Color.SeaShell;
            this.editorGrid.ReadOnly = true;
            this.editorGrid.ShowLineNumbers = false;
            this.editorGrid.Size = new System.Drawing.Size(227, 180);
            this.editorGrid.TabIndex = 11;
            this.editorGrid.ColumnHeaderDoubleClicked += new WelmeLio.Core.DynamicTable.Grid.Events.ColumnMouseEventHandler(this.editorGrid_ColumnHeaderDoubleClicked);
            this.editorGrid.CellDoubleClicked += new WelmeLio.Core.DynamicTable.Grid.Events.CellMouseEventHandler(this.editorGrid_CellDoubleClicked);
            // 
            // cmSummary
            // 
            this.cmSummary.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miFiltCopy,
            this.miFiltHTML,
            this.miFiltDivider,
            this.miFiltFilter});
            this.cmSummary.Name = "cmFilter";
            this.cmSummary.Size = new System.Drawing.Size(144, 76);
            this.cmSummary.Opening += new System.ComponentModel.CancelEventHandler(this.cmSummary_Opening);
            // 
            // miFiltCopy
            // 
            this.miFiltCopy.Image = WelmeLio.Editor.WinGUI.Properties.Resources.CopyHS;
            this.miFiltCopy.MergeIndex = 0;
            this.miFiltCopy.Name = "miFiltCopy";
            this.miFiltCopy.Size = new System.Drawing.Size(143, 22);
            this.miFiltCopy.Text = "Copy";
            // 
            // miFiltHTML
            // 
            this.miFiltHTML.Image = WelmeLio.Editor.WinGUI.Properties.Resources.PublishPlanHS;
            this.miFiltHTML.MergeIndex = 1;
            this.miFiltHTML.Name = "miFiltHTML";
            this.miFiltHTML.Size = new System.Drawing.Size(143, 22);
            this.miFiltHTML.Text = "Copy HTML";
            // 
            // miFiltDivider
            // 
            this.miFiltDivider.MergeIndex = 3;
            this.miFiltDivider.Name = "miFiltDivider";
            this.miFiltDivider.Size = new System.Drawing.Size(140, 6);
            // 
            // miFiltFilter
            // 
            this.miFiltFilter.Image = WelmeLio.Editor.WinGUI.Properties.Resources.Filter2HS;
            this.miFiltFilter.MergeIndex = 4;
            this.miFiltFilter.Name = "miFiltFilter";
            this.miFiltFilter.Size = new System.Drawing.Size(143, 22);
            this.miFiltFilter.Text = "Shown Detail";
            // 
            // llblCancel
            // 
            this.llblCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.llblCancel.AutoSize = true;
            this.llblCancel.Location = new System.Drawing.Point(557, 157);
            this.llblCancel.Name = "llblCancel";
            this.llblCancel.Size = new System.Drawing.Size(40, 13);
            this.llblCancel.TabIndex = 6;
            this.llblCancel.TabStop = true;
            this.llblCancel.Text = "Cancel";
            // 
            // splitContainer
            // 
            this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer.Location = new System.Drawing.Point(0, 30);
            this.splitContainer.Margin = new System.Windows.Forms.Padding(0);
            this.splitContainer.Name = "splitContainer";
            // 
            // splitContainer.Panel1
            // 
            this.splitContainer.Panel1.Controls.Add(this.editorGrid);
            this.splitContainer.Panel1.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            // 
            // splitContainer.Panel2
            // 
            this.splitContainer.Panel2.Controls.Add(this.tlpMain);
            this.splitContainer.Panel2.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.splitContainer.Size = new System.Drawing.Size(785, 185);
            this.splitContainer.SplitterDistance = 227;
            this.splitContainer.SplitterWidth = 6;
            this.splitContainer.TabIndex = 14;
            // 
            // Control_PanelSummary
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer);
            this.Name = "Control_PanelSummary";
            this.Load += new System.EventHandler(this.Control_EditPanel_Load);
            this.Controls.SetChildIndex(this.pnlHeader, 0);
            this.Controls.SetChildIndex(this.splitContainer, 0);
            this.pnlHeader.ResumeLayout(false);
            this.tlpMain.ResumeLayout(false);
            this.tlpMain.PerformLayout();
            this.gbApplyTo.ResumeLayout(false);
            this.gbApplyTo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.editorGrid)).EndInit();
            this.cmSummary.ResumeLayout(false);
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).EndInit();
            this.splitContainer.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tlpMain;
        private System.Windows.Forms.LinkLabel llblCancel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cbSummaryColumn;
        private WelmeLio.Core.DynamicTable.Grid.EditorGrid.EditorGridView editorGrid;
        private System.Windows.Forms.ContextMenuStrip cmSummary;
        private System.Windows.Forms.ToolStripMenuItem miFiltCopy;
        private System.Windows.Forms.ToolStripMenuItem miFiltHTML;
        private System.Windows.Forms.ToolStripSeparator miFiltDivider;
        private System.Windows.Forms.ToolStripMenuItem miFiltFilter;
        private WelmeLio.Editor.WinGUI.Controls.Control_ColumnSelect control_ColumnSelect;
        private System.Windows.Forms.SplitContainer splitContainer;
        private System.Windows.Forms.Button btnCalculate;
        private System.Windows.Forms.ComboBox cbColumnType;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.GroupBox gbApplyTo;
        private System.Windows.Forms.RadioButton rbWholeDocument;
        private System.Windows.Forms.RadioButton rbSelection;
    }
}
