using WelmeLio.Core.Forms;

namespace WelmeLio.Editor.WinGUI.Wizards.ImportWizard
{
    partial class Page3Mappings
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code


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

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.gbPreview = new System.Windows.Forms.GroupBox();
            this.dgvPreview = new WelmeLio.Core.DynamicTable.GUI.EditorGrid.EditorGridView();
            this.gbMappings = new System.Windows.Forms.GroupBox();
            this.dgMappings = new System.Windows.Forms.DataGridView();
            this.dgvcLocalName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcMappedSource = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.llblClear = new System.Windows.Forms.LinkLabel();
            this.llblAutoDetect = new System.Windows.Forms.LinkLabel();
            this.lblPlacement = new System.Windows.Forms.Label();
            this.cbPlacement = new System.Windows.Forms.ComboBox();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.gbPreview.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPreview)).BeginInit();
            this.gbMappings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgMappings)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainer
            // 
            this.splitContainer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer.Location = new System.Drawing.Point(0, 0);
            this.splitContainer.Name = "splitContainer";
            // 
            // splitContainer.Panel1
            // 
            this.splitContainer.Panel1.Controls.Add(this.gbPreview);
            // 
            // splitContainer.Panel2
            // 
            this.splitContainer.Panel2.Controls.Add(this.gbMappings);
            this.splitContainer.Size = new System.Drawing.Size(620, 277);
            this.splitContainer.SplitterDistance = 259;
            this.splitContainer.SplitterWidth = 6;
            this.splitContainer.TabIndex = 14;
            // 
            // gbPreview
            // 
            this.gbPreview.Controls.Add(this.dgvPreview);
            this.gbPreview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbPreview.Location = new System.Drawing.Point(0, 0);
            this.gbPreview.Name = "gbPreview";
            this.gbPreview.Size = new System.Drawing.Size(259, 284);
            this.gbPreview.TabIndex = 1;
            this.gbPreview.TabStop = false;
            this.gbPreview.Text = "Source Preview";
            // 
            // dgvPreview
            // 
            this.dgvPreview.AlternatingBackColor = System.Drawing.Color.Honeydew;
            this.dgvPreview.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvPreview.AutoHeightMode = WelmeLio.Core.DynamicTable.GUI.EditorGrid.EditorGridView.AutoHeight.NeverAutosize;
            this.dgvPreview.BackColor = System.Drawing.SystemColors.Window;
            this.dgvPreview.DataSource = null;
            this.dgvPreview.Location = new System.Drawing.Point(6, 19);
            this.dgvPreview.Name = "dgvPreview";
            this.dgvPreview.PreviewAdjustmentDelegate = null;
            this.dgvPreview.PreviewHighlightColor = System.Drawing.Color.Honeydew;
            this.dgvPreview.ReadOnly = true;
            this.dgvPreview.ShowLineNumbers = true;
            this.dgvPreview.Size = new System.Drawing.Size(247, 259);
            this.dgvPreview.TabIndex = 0;
            // 
            // gbMappings
            // 
            this.gbMappings.Controls.Add(this.dgMappings);
            this.gbMappings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbMappings.Location = new System.Drawing.Point(0, 0);
            this.gbMappings.Name = "gbMappings";
            this.gbMappings.Size = new System.Drawing.Size(355, 284);
            this.gbMappings.TabIndex = 10;
            this.gbMappings.TabStop = false;
            this.gbMappings.Text = "Column Mappings";
            // 
            // dgMappings
            // 
            this.dgMappings.AllowUserToAddRows = false;
            this.dgMappings.AllowUserToDeleteRows = false;
            this.dgMappings.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgMappings.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgvcLocalName,
            this.dgvcMappedSource});
            this.dgMappings.Location = new System.Drawing.Point(6, 19);
            this.dgMappings.Name = "dgMappings";
            this.dgMappings.RowHeadersVisible = false;
            this.dgMappings.Size = new System.Drawing.Size(343, 259);
            this.dgMappings.TabIndex = 9;
            this.dgMappings.CurrentCellDirtyStateChanged += new System.EventHandler(this.dgMappings_CurrentCellDirtyStateChanged);
            this.dgMappings.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgMappings_DataError);
            // 
            // dgvcLocalName
            // 
            this.dgvcLocalName.DataPropertyName = "LocalName";
            this.dgvcLocalName.HeaderText = "Local Name";
            this.dgvcLocalName.Name = "dgvcLocalName";
            this.dgvcLocalName.ReadOnly = true;
            // 
            // dgvcMappedSource
            // 
            this.dgvcMappedSource.DataPropertyName = "MappedSource";
            this.dgvcMappedSource.HeaderText = "Mapped Source";
            this.dgvcMappedSource.Name = "dgvcMappedSource";
            // 
            // llblClear
            // 
            this.llblClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.llblClear.AutoSize = true;
            this.llblClear.Location = new System.Drawing.Point(585, 287);
            this.llblClear.Name = "llblClear";
            this.llblClear.Size = new System.Drawing.Size(31, 13);
            this.llblClear.TabIndex = 16;
            this.llblClear.TabStop = true;
            this.llblClear.Text = "Clear";
            this.llblClear.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.llblClear.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llblClear_LinkClicked);
            // 
            // llblAutoDetect
            // 
            this.llblAutoDetect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.llblAutoDetect.AutoSize = true;
            this.llblAutoDetect.Location = new System.Drawing.Point(515, 287);
            this.llblAutoDetect.Name = "llblAutoDetect";
            this.llblAutoDetect.Size = new System.Drawing.Size(64, 13);
            this.llblAutoDetect.TabIndex = 15;
            this.llblAutoDetect.TabStop = true;
            this.llblAutoDetect.Text = "Auto Detect";
            this.llblAutoDetect.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.llblAutoDetect.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llblAutoDetect_LinkClicked);
            // 
            // lblPlacement
            // 
            this.lblPlacement.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblPlacement.AutoSize = true;
            this.lblPlacement.Location = new System.Drawing.Point(3, 283);
            this.lblPlacement.Name = "lblPlacement";
            this.lblPlacement.Size = new System.Drawing.Size(60, 13);
            this.lblPlacement.TabIndex = 17;
            this.lblPlacement.Text = "Place rows:";
            this.lblPlacement.Visible = false;
            // 
            // cbPlacement
            // 
            this.cbPlacement.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cbPlacement.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPlacement.Items.AddRange(new object[] {
            WelmeLio.Core.DynamicTable.GUI.Constant.CellPlacement.Overwrite,
            WelmeLio.Core.DynamicTable.GUI.Constant.CellPlacement.Insert,
            WelmeLio.Core.DynamicTable.GUI.Constant.CellPlacement.Append});
            this.cbPlacement.Location = new System.Drawing.Point(69, 279);
            this.cbPlacement.Name = "cbPlacement";
            this.cbPlacement.Size = new System.Drawing.Size(90, 21);
            this.cbPlacement.TabIndex = 18;
            this.cbPlacement.Visible = false;
            // 
            // Page3Mappings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cbPlacement);
            this.Controls.Add(this.lblPlacement);
            this.Controls.Add(this.llblClear);
            this.Controls.Add(this.llblAutoDetect);
            this.Controls.Add(this.splitContainer);
            this.Name = "Page3Mappings";
            this.Size = new System.Drawing.Size(620, 300);
            this.Load += new System.EventHandler(this.Page3Mappings_Load);
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            this.splitContainer.ResumeLayout(false);
            this.gbPreview.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvPreview)).EndInit();
            this.gbMappings.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgMappings)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.SplitContainer splitContainer;
        private WelmeLio.Core.DynamicTable.GUI.EditorGrid.EditorGridView dgvPreview;
        private System.Windows.Forms.DataGridView dgMappings;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcLocalName;
        private System.Windows.Forms.DataGridViewComboBoxColumn dgvcMappedSource;
        private System.Windows.Forms.GroupBox gbPreview;
        private System.Windows.Forms.GroupBox gbMappings;
        private System.Windows.Forms.LinkLabel llblClear;
        private System.Windows.Forms.LinkLabel llblAutoDetect;
        private System.Windows.Forms.Label lblPlacement;
        private System.Windows.Forms.ComboBox cbPlacement;
    }
}
