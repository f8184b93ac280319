namespace WelmeLio.Editor.WinGUI.Forms.FormatList
{
    partial class Control_EditSeparatorFormats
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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tsMain = new System.Windows.Forms.ToolStrip();
            this.tsbAdd = new System.Windows.Forms.ToolStripButton();
            this.tsbRemove = new System.Windows.Forms.ToolStripButton();
            this.tsbMoveUp = new System.Windows.Forms.ToolStripButton();
            this.tsbMoveDown = new System.Windows.Forms.ToolStripButton();
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.dgvFormats = new System.Windows.Forms.DataGridView();
            this.colName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSeparate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colOpen = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colClose = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colHeader = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colExtensions = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pgFormat = new System.Windows.Forms.PropertyGrid();
            this.tsMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFormats)).BeginInit();
            this.SuspendLayout();
            // 
            // tsMain
            // 
            this.tsMain.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbAdd,
            this.tsbRemove,
            this.tsbMoveUp,
            this.tsbMoveDown});
            this.tsMain.Location = new System.Drawing.Point(0, 0);
            this.tsMain.Name = "tsMain";
            this.tsMain.Size = new System.Drawing.Size(660, 25);
            this.tsMain.TabIndex = 0;
            // 
            // tsbAdd
            // 
            this.tsbAdd.Image = global::WelmeLio.Editor.WinGUI.Properties.Resources.AppendRow;
            this.tsbAdd.Name = "tsbAdd";
            this.tsbAdd.Text = "Add";
            this.tsbAdd.Click += new System.EventHandler(this.tsbAdd_Click);
            // 
            // tsbRemove
            // 
            this.tsbRemove.Image = global::WelmeLio.Editor.WinGUI.Properties.Resources.DeleteHS;
            this.tsbRemove.Name = "tsbRemove";
            this.tsbRemove.Text = "Remove";
            this.tsbRemove.Click += new System.EventHandler(this.tsbRemove_Click);
            // 
            // tsbMoveUp
            // 
            this.tsbMoveUp.Image = global::WelmeLio.Editor.WinGUI.Properties.Resources.MoveUpHS;
            this.tsbMoveUp.Name = "tsbMoveUp";
            this.tsbMoveUp.Text = "Move Up";
            this.tsbMoveUp.Click += new System.EventHandler(this.tsbMoveUp_Click);
            // 
            // tsbMoveDown
            // 
            this.tsbMoveDown.Image = global::WelmeLio.Editor.WinGUI.Properties.Resources.MoveDownHS;
            this.tsbMoveDown.Name = "tsbMoveDown";
            this.tsbMoveDown.Text = "Move Down";
            this.tsbMoveDown.Click += new System.EventHandler(this.tsbMoveDown_Click);
            // 
            // splitContainer
            // 
            this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer.Location = new System.Drawing.Point(0, 25);
            this.splitContainer.Name = "splitContainer";
            // 
            // splitContainer.Panel1
            // 
            this.splitContainer.Panel1.Controls.Add(this.dgvFormats);
            // 
            // splitContainer.Panel2
            // 
            this.splitContainer.Panel2.Controls.Add(this.pgFormat);
            this.splitContainer.Size = new System.Drawing.Size(660, 305);
            this.splitContainer.SplitterDistance = 400;
            this.splitContainer.TabIndex = 1;
            // 
            // dgvFormats
            // 
            this.dgvFormats.AllowUserToAddRows = false;
            this.dgvFormats.AllowUserToDeleteRows = false;
            this.dgvFormats.AllowUserToResizeRows = false;
            this.dgvFormats.AutoGenerateColumns = false;
            this.dgvFormats.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colName,
            this.colSeparate,
            this.colOpen,
            this.colClose,
            this.colHeader,
            this.colExtensions});
            this.dgvFormats.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvFormats.MultiSelect = false;
            this.dgvFormats.Name = "dgvFormats";
            this.dgvFormats.ReadOnly = true;
            this.dgvFormats.RowHeadersVisible = false;
            this.dgvFormats.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvFormats.TabIndex = 0;
            this.dgvFormats.CurrentCellChanged += new System.EventHandler(this.dgvFormats_CurrentCellChanged);
            // 
            // colName
            // 
            this.colName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colName.DataPropertyName = "Name";
            this.colName.HeaderText = "Name";
            this.colName.Name = "colName";
            this.colName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colSeparate
            // 
            this.colSeparate.DataPropertyName = "FieldSeparate";
            this.colSeparate.HeaderText = "Separator";
            this.colSeparate.Name = "colSeparate";
            this.colSeparate.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colSeparate.Width = 65;
            // 
            // colOpen
            // 
            this.colOpen.DataPropertyName = "FieldOpen";
            this.colOpen.HeaderText = "Open";
            this.colOpen.Name = "colOpen";
            this.colOpen.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colOpen.Width = 45;
            // 
            // colClose
            // 
            this.colClose.DataPropertyName = "FieldClose";
            this.colClose.HeaderText = "Close";
            this.colClose.Name = "colClose";
            this.colClose.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colClose.Width = 45;
            // 
            // colHeader
            // 
            this.colHeader.DataPropertyName = "FirstRowHeader";
            this.colHeader.HeaderText = "Header";
            this.colHeader.Name = "colHeader";
            this.colHeader.Width = 50;
            // 
            // colExtensions
            // 
            this.colExtensions.DataPropertyName = "FileExtensions";
            this.colExtensions.HeaderText = "Extensions";
            this.colExtensions.Name = "colExtensions";
            this.colExtensions.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colExtensions.Width = 80;
            // 
            // pgFormat
            // 
            this.pgFormat.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pgFormat.HelpVisible = false;
            this.pgFormat.Name = "pgFormat";
            this.pgFormat.ToolbarVisible = false;
            this.pgFormat.TabIndex = 0;
            // 
            // Control_EditSeparatorFormats
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer);
            this.Controls.Add(this.tsMain);
            this.Name = "Control_EditSeparatorFormats";
            this.Size = new System.Drawing.Size(660, 330);
            this.tsMain.ResumeLayout(false);
            this.tsMain.PerformLayout();
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).EndInit();
            this.splitContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvFormats)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip tsMain;
        private System.Windows.Forms.ToolStripButton tsbAdd;
        private System.Windows.Forms.ToolStripButton tsbRemove;
        private System.Windows.Forms.ToolStripButton tsbMoveUp;
        private System.Windows.Forms.ToolStripButton tsbMoveDown;
        private System.Windows.Forms.SplitContainer splitContainer;
        private System.Windows.Forms.DataGridView dgvFormats;
        private System.Windows.Forms.DataGridViewTextBoxColumn colName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSeparate;
        private System.Windows.Forms.DataGridViewTextBoxColumn colOpen;
        private System.Windows.Forms.DataGridViewTextBoxColumn colClose;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colHeader;
        private System.Windows.Forms.DataGridViewTextBoxColumn colExtensions;
        private System.Windows.Forms.PropertyGrid pgFormat;
    }
}
