namespace WelmeLio.Editor.WinGUI.Wizards.ImportWizard
{
    partial class Page21ConfigSeparated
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
            this.gbSeparators = new System.Windows.Forms.GroupBox();
            this.tlpSeparators = new System.Windows.Forms.TableLayoutPanel();
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.cbFieldOpen = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cbFieldClose = new System.Windows.Forms.ComboBox();
            this.cbFieldSeparate = new System.Windows.Forms.ComboBox();
            this.gbPreview = new System.Windows.Forms.GroupBox();
            this.editorGrid = new WelmeLio.Core.DynamicTable.GUI.EditorGrid.EditorGridView();
            this.gbSeparators.SuspendLayout();
            this.tlpSeparators.SuspendLayout();
            this.gbPreview.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.editorGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // gbSeparators
            // 
            this.gbSeparators.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.gbSeparators.Controls.Add(this.tlpSeparators);
            this.gbSeparators.Location = new System.Drawing.Point(3, 3);
            this.gbSeparators.Name = "gbSeparators";
            this.gbSeparators.Size = new System.Drawing.Size(614, 73);
            this.gbSeparators.TabIndex = 4;
            this.gbSeparators.TabStop = false;
            this.gbSeparators.Text = "Separators";
            // 
            // tlpSeparators
            // 
            this.tlpSeparators.ColumnCount = 4;
            this.tlpSeparators.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpSeparators.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpSeparators.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpSeparators.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpSeparators.Controls.Add(this.label4, 0, 1);
            this.tlpSeparators.Controls.Add(this.label2, 0, 0);
            this.tlpSeparators.Controls.Add(this.cbFieldOpen, 1, 0);
            this.tlpSeparators.Controls.Add(this.label3, 2, 0);
            this.tlpSeparators.Controls.Add(this.cbFieldClose, 3, 0);
            this.tlpSeparators.Controls.Add(this.cbFieldSeparate, 1, 1);
            this.tlpSeparators.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpSeparators.Location = new System.Drawing.Point(3, 16);
            this.tlpSeparators.Name = "tlpSeparators";
            this.tlpSeparators.RowCount = 2;
            this.tlpSeparators.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpSeparators.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpSeparators.Size = new System.Drawing.Size(608, 54);
            this.tlpSeparators.TabIndex = 0;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label4.Location = new System.Drawing.Point(3, 27);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(75, 27);
            this.label4.TabIndex = 32;
            this.label4.Text = "Field Separate";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label2.Location = new System.Drawing.Point(3, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(75, 27);
            this.label2.TabIndex = 28;
            this.label2.Text = "Field Open";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbFieldOpen
            // 
            this.cbFieldOpen.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.cbFieldOpen.Location = new System.Drawing.Point(84, 3);
            this.cbFieldOpen.Name = "cbFieldOpen";
            this.cbFieldOpen.Size = new System.Drawing.Size(225, 21);
            this.cbFieldOpen.TabIndex = 29;
            this.cbFieldOpen.SelectionChangeCommitted += new System.EventHandler(this.ComboBox_SelectionChangeCommitted);
            this.cbFieldOpen.TextUpdate += new System.EventHandler(this.ComboBox_TextUpdate);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label3.Location = new System.Drawing.Point(315, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(58, 27);
            this.label3.TabIndex = 30;
            this.label3.Text = "Field Close";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbFieldClose
            // 
            this.cbFieldClose.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.cbFieldClose.Location = new System.Drawing.Point(379, 3);
            this.cbFieldClose.Name = "cbFieldClose";
            this.cbFieldClose.Size = new System.Drawing.Size(226, 21);
            this.cbFieldClose.TabIndex = 31;
            this.cbFieldClose.SelectionChangeCommitted += new System.EventHandler(this.ComboBox_SelectionChangeCommitted);
            this.cbFieldClose.TextUpdate += new System.EventHandler(this.ComboBox_TextUpdate);
            // 
            // cbFieldSeparate
            // 
            this.cbFieldSeparate.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.cbFieldSeparate.Location = new System.Drawing.Point(84, 30);
            this.cbFieldSeparate.Name = "cbFieldSeparate";
            this.cbFieldSeparate.Size = new System.Drawing.Size(225, 21);
            this.cbFieldSeparate.TabIndex = 33;
            this.cbFieldSeparate.SelectionChangeCommitted += new System.EventHandler(this.ComboBox_SelectionChangeCommitted);
            this.cbFieldSeparate.TextUpdate += new System.EventHandler(this.ComboBox_TextUpdate);
            // 
            // gbPreview
            // 
            this.gbPreview.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.gbPreview.Controls.Add(this.editorGrid);
            this.gbPreview.Location = new System.Drawing.Point(6, 82);
            this.gbPreview.Name = "gbPreview";
            this.gbPreview.Size = new System.Drawing.Size(611, 215);
            this.gbPreview.TabIndex = 5;
            this.gbPreview.TabStop = false;
            this.gbPreview.Text = "Preview";
            // 
            // editorGrid
            // 
            this.editorGrid.AlternatingBackColor = System.Drawing.Color.Honeydew;
            this.editorGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.editorGrid.AutoHeightMode = WelmeLio.Core.DynamicTable.GUI.EditorGrid.EditorGridView.AutoHeight.AutoTable;
            this.editorGrid.BackColor = System.Drawing.SystemColors.Window;
            this.editorGrid.DataSource = null;
            this.editorGrid.Location = new System.Drawing.Point(6, 19);
            this.editorGrid.Name = "editorGrid";
            this.editorGrid.PreviewAdjustmentDelegate = null;
            this.editorGrid.PreviewHighlightColor = System.Drawing.Color.Honeydew;
            this.editorGrid.ReadOnly = true;
            this.editorGrid.ShowLineNumbers = true;
            this.editorGrid.Size = new System.Drawing.Size(599, 190);
            this.editorGrid.TabIndex = 11;
            // 
            // Page21ConfigSeparated
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gbPreview);
            this.Controls.Add(this.gbSeparators);
            this.Name = "Page21ConfigSeparated";
            this.Size = new System.Drawing.Size(620, 300);
            this.Load += new System.EventHandler(this.Page21ConfigSeparated_Load);
            this.gbSeparators.ResumeLayout(false);
            this.tlpSeparators.ResumeLayout(false);
            this.tlpSeparators.PerformLayout();
            this.gbPreview.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.editorGrid)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox gbSeparators;
        private System.Windows.Forms.TableLayoutPanel tlpSeparators;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cbFieldOpen;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cbFieldClose;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cbFieldSeparate;
        private System.Windows.Forms.GroupBox gbPreview;
        private Core.DynamicTable.GUI.EditorGrid.EditorGridView editorGrid;
    }
}
