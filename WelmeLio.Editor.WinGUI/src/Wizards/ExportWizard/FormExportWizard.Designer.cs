namespace WelmeLio.Editor.WinGUI.Wizards.ExportWizard
{
    partial class FormExportWizard
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose( bool disposing )
        {
            if ( disposing && (components != null) )
            {
                components.Dispose ( );
            }
            base.Dispose ( disposing );
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent ( )
        {
            this.gbSource = new System.Windows.Forms.GroupBox();
            this.rbSelectedCells = new System.Windows.Forms.RadioButton();
            this.rbWholeDocument = new System.Windows.Forms.RadioButton();
            this.cbIncludeColumns = new System.Windows.Forms.CheckBox();
            this.panelHeader.SuspendLayout();
            this.gbSource.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelHeader
            // 
            this.panelHeader.Controls.Add(this.cbIncludeColumns);
            this.panelHeader.Controls.Add(this.gbSource);
            this.panelHeader.Size = new System.Drawing.Size(621, 59);
            this.panelHeader.Controls.SetChildIndex(this.gbSource, 0);
            this.panelHeader.Controls.SetChildIndex(this.cbIncludeColumns, 0);
            // 
            // gbSource
            // 
            this.gbSource.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.gbSource.BackColor = System.Drawing.Color.Transparent;
            this.gbSource.Controls.Add(this.rbSelectedCells);
            this.gbSource.Controls.Add(this.rbWholeDocument);
            this.gbSource.Location = new System.Drawing.Point(487, 15);
            this.gbSource.Name = "gbSource";
            this.gbSource.Size = new System.Drawing.Size(120, 66);
            this.gbSource.TabIndex = 34;
            this.gbSource.TabStop = false;
            this.gbSource.Text = "Source";
            // 
            // rbSelectedCells
            // 
            this.rbSelectedCells.AutoSize = true;
            this.rbSelectedCells.Location = new System.Drawing.Point(7, 43);
            this.rbSelectedCells.Name = "rbSelectedCells";
            this.rbSelectedCells.Size = new System.Drawing.Size(92, 17);
            this.rbSelectedCells.TabIndex = 1;
            this.rbSelectedCells.TabStop = true;
            this.rbSelectedCells.Text = "Selected Cells";
            this.rbSelectedCells.UseVisualStyleBackColor = true;
            this.rbSelectedCells.CheckedChanged += new System.EventHandler(this.rbSelectedCells_CheckedChanged);
            // 
            // rbWholeDocument
            // 
            this.rbWholeDocument.AutoSize = true;
            this.rbWholeDocument.Checked = true;
            this.rbWholeDocument.Location = new System.Drawing.Point(7, 20);
            this.rbWholeDocument.Name = "rbWholeDocument";
            this.rbWholeDocument.Size = new System.Drawing.Size(108, 17);
            this.rbWholeDocument.TabIndex = 0;
            this.rbWholeDocument.TabStop = true;
            this.rbWholeDocument.Text = "Whole Document";
            this.rbWholeDocument.UseVisualStyleBackColor = true;
            this.rbWholeDocument.CheckedChanged += new System.EventHandler(this.rbWholeDocument_CheckedChanged);
            // 
            // cbIncludeColumns
            // 
            this.cbIncludeColumns.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbIncludeColumns.AutoSize = true;
            this.cbIncludeColumns.BackColor = System.Drawing.Color.Transparent;
            this.cbIncludeColumns.Checked = true;
            this.cbIncludeColumns.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbIncludeColumns.Location = new System.Drawing.Point(339, 59);
            this.cbIncludeColumns.Name = "cbIncludeColumns";
            this.cbIncludeColumns.Size = new System.Drawing.Size(142, 17);
            this.cbIncludeColumns.TabIndex = 35;
            this.cbIncludeColumns.Text = "Include Column Headers";
            this.cbIncludeColumns.UseVisualStyleBackColor = false;
            this.cbIncludeColumns.CheckedChanged += new System.EventHandler(this.cbIncludeColumns_CheckedChanged);
            // 
            // FormExportWizard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(621, 405);
            this.Name = "FormExportWizard";
            this.ShowIcon = false;
            this.Text = "Text Export Wizard";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(FormExportWizard_FormClosing);
            this.Load += new System.EventHandler(this.FormExportTextWizard_Load);
            this.panelHeader.ResumeLayout(false);
            this.panelHeader.PerformLayout();
            this.gbSource.ResumeLayout(false);
            this.gbSource.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        #region Properties
        private System.Windows.Forms.GroupBox gbSource;
        private System.Windows.Forms.RadioButton rbSelectedCells;
        private System.Windows.Forms.RadioButton rbWholeDocument;
        private System.Windows.Forms.CheckBox cbIncludeColumns;
        #endregion
    }
}
