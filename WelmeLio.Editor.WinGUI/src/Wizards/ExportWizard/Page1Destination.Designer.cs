namespace WelmeLio.Editor.WinGUI.Wizards.ExportWizard
{
    partial class Page1Destination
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
            this.gbTarget = new System.Windows.Forms.GroupBox();
            this.rbSeparated = new System.Windows.Forms.RadioButton();
            this.rbFixedWidth = new System.Windows.Forms.RadioButton();
            this.rbHtml = new System.Windows.Forms.RadioButton();
            this.rbXml = new System.Windows.Forms.RadioButton();
            this.rbExcel = new System.Windows.Forms.RadioButton();
            this.gbStorage = new System.Windows.Forms.GroupBox();
            this.rbFile = new System.Windows.Forms.RadioButton();
            this.tbFileName = new System.Windows.Forms.TextBox();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.rbClipboard = new System.Windows.Forms.RadioButton();
            this.gbTarget.SuspendLayout();
            this.gbStorage.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbTarget
            // 
            this.gbTarget.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbTarget.Controls.Add(this.rbSeparated);
            this.gbTarget.Controls.Add(this.rbFixedWidth);
            this.gbTarget.Controls.Add(this.rbHtml);
            this.gbTarget.Controls.Add(this.rbXml);
            this.gbTarget.Controls.Add(this.rbExcel);
            this.gbTarget.Location = new System.Drawing.Point(3, 3);
            this.gbTarget.Name = "gbTarget";
            this.gbTarget.Size = new System.Drawing.Size(614, 140);
            this.gbTarget.TabIndex = 0;
            this.gbTarget.TabStop = false;
            this.gbTarget.Text = "Export To";
            // 
            // rbSeparated
            // 
            this.rbSeparated.AutoSize = true;
            this.rbSeparated.Checked = true;
            this.rbSeparated.Location = new System.Drawing.Point(12, 22);
            this.rbSeparated.Name = "rbSeparated";
            this.rbSeparated.Size = new System.Drawing.Size(100, 17);
            this.rbSeparated.TabIndex = 0;
            this.rbSeparated.TabStop = true;
            this.rbSeparated.Text = "Separated text";
            this.rbSeparated.UseVisualStyleBackColor = true;
            this.rbSeparated.CheckedChanged += new System.EventHandler(this.Destination_Changed);
            // 
            // rbFixedWidth
            // 
            this.rbFixedWidth.AutoSize = true;
            this.rbFixedWidth.Location = new System.Drawing.Point(12, 45);
            this.rbFixedWidth.Name = "rbFixedWidth";
            this.rbFixedWidth.Size = new System.Drawing.Size(104, 17);
            this.rbFixedWidth.TabIndex = 1;
            this.rbFixedWidth.Text = "Fixed width text";
            this.rbFixedWidth.UseVisualStyleBackColor = true;
            this.rbFixedWidth.CheckedChanged += new System.EventHandler(this.Destination_Changed);
            // 
            // rbHtml
            // 
            this.rbHtml.AutoSize = true;
            this.rbHtml.Location = new System.Drawing.Point(12, 68);
            this.rbHtml.Name = "rbHtml";
            this.rbHtml.Size = new System.Drawing.Size(55, 17);
            this.rbHtml.TabIndex = 2;
            this.rbHtml.Text = "HTML";
            this.rbHtml.UseVisualStyleBackColor = true;
            this.rbHtml.CheckedChanged += new System.EventHandler(this.Destination_Changed);
            // 
            // rbXml
            // 
            this.rbXml.AutoSize = true;
            this.rbXml.Location = new System.Drawing.Point(12, 91);
            this.rbXml.Name = "rbXml";
            this.rbXml.Size = new System.Drawing.Size(47, 17);
            this.rbXml.TabIndex = 3;
            this.rbXml.Text = "XML";
            this.rbXml.UseVisualStyleBackColor = true;
            this.rbXml.CheckedChanged += new System.EventHandler(this.Destination_Changed);
            // 
            // rbExcel
            // 
            this.rbExcel.AutoSize = true;
            this.rbExcel.Image = global::WelmeLio.Editor.WinGUI.Properties.Resources.ExcelExport;
            this.rbExcel.Location = new System.Drawing.Point(12, 114);
            this.rbExcel.Name = "rbExcel";
            this.rbExcel.Size = new System.Drawing.Size(80, 20);
            this.rbExcel.TabIndex = 4;
            this.rbExcel.Text = "Excel";
            this.rbExcel.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.rbExcel.UseVisualStyleBackColor = true;
            this.rbExcel.CheckedChanged += new System.EventHandler(this.Destination_Changed);
            // 
            // gbStorage
            // 
            this.gbStorage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbStorage.Controls.Add(this.rbFile);
            this.gbStorage.Controls.Add(this.tbFileName);
            this.gbStorage.Controls.Add(this.btnBrowse);
            this.gbStorage.Controls.Add(this.rbClipboard);
            this.gbStorage.Location = new System.Drawing.Point(3, 149);
            this.gbStorage.Name = "gbStorage";
            this.gbStorage.Size = new System.Drawing.Size(614, 100);
            this.gbStorage.TabIndex = 1;
            this.gbStorage.TabStop = false;
            this.gbStorage.Text = "Output";
            // 
            // rbFile
            // 
            this.rbFile.AutoSize = true;
            this.rbFile.Checked = true;
            this.rbFile.Location = new System.Drawing.Point(12, 22);
            this.rbFile.Name = "rbFile";
            this.rbFile.Size = new System.Drawing.Size(41, 17);
            this.rbFile.TabIndex = 0;
            this.rbFile.TabStop = true;
            this.rbFile.Text = "File";
            this.rbFile.UseVisualStyleBackColor = true;
            this.rbFile.CheckedChanged += new System.EventHandler(this.Destination_Changed);
            // 
            // tbFileName
            // 
            this.tbFileName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbFileName.Location = new System.Drawing.Point(30, 45);
            this.tbFileName.Name = "tbFileName";
            this.tbFileName.Size = new System.Drawing.Size(496, 20);
            this.tbFileName.TabIndex = 1;
            this.tbFileName.TextChanged += new System.EventHandler(this.Destination_Changed);
            // 
            // btnBrowse
            // 
            this.btnBrowse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBrowse.Image = global::WelmeLio.Editor.WinGUI.Properties.Resources.saveHS;
            this.btnBrowse.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnBrowse.Location = new System.Drawing.Point(532, 43);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(75, 24);
            this.btnBrowse.TabIndex = 2;
            this.btnBrowse.Text = "Browse";
            this.btnBrowse.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // rbClipboard
            // 
            this.rbClipboard.AutoSize = true;
            this.rbClipboard.Location = new System.Drawing.Point(12, 73);
            this.rbClipboard.Name = "rbClipboard";
            this.rbClipboard.Size = new System.Drawing.Size(69, 17);
            this.rbClipboard.TabIndex = 3;
            this.rbClipboard.Text = "Clipboard";
            this.rbClipboard.UseVisualStyleBackColor = true;
            this.rbClipboard.CheckedChanged += new System.EventHandler(this.Destination_Changed);
            // 
            // Page1Destination
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gbTarget);
            this.Controls.Add(this.gbStorage);
            this.Name = "Page1Destination";
            this.Size = new System.Drawing.Size(620, 300);
            this.gbTarget.ResumeLayout(false);
            this.gbTarget.PerformLayout();
            this.gbStorage.ResumeLayout(false);
            this.gbStorage.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox gbTarget;
        private System.Windows.Forms.RadioButton rbSeparated;
        private System.Windows.Forms.RadioButton rbFixedWidth;
        private System.Windows.Forms.RadioButton rbHtml;
        private System.Windows.Forms.RadioButton rbXml;
        private System.Windows.Forms.RadioButton rbExcel;
        private System.Windows.Forms.GroupBox gbStorage;
        private System.Windows.Forms.RadioButton rbFile;
        private System.Windows.Forms.TextBox tbFileName;
        private System.Windows.Forms.Button btnBrowse;
        private System.Windows.Forms.RadioButton rbClipboard;
    }
}
