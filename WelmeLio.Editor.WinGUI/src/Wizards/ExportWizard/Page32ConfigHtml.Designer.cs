namespace WelmeLio.Editor.WinGUI.Wizards.ExportWizard
{
    partial class Page32ConfigHtml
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
            this.gbHtmlOptions = new System.Windows.Forms.GroupBox();
            this.cbDisplayFormat = new System.Windows.Forms.CheckBox();
            this.gbHtmlOptions.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbHtmlOptions
            // 
            this.gbHtmlOptions.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbHtmlOptions.Controls.Add(this.cbDisplayFormat);
            this.gbHtmlOptions.Location = new System.Drawing.Point(3, 3);
            this.gbHtmlOptions.Name = "gbHtmlOptions";
            this.gbHtmlOptions.Size = new System.Drawing.Size(617, 294);
            this.gbHtmlOptions.TabIndex = 5;
            this.gbHtmlOptions.TabStop = false;
            this.gbHtmlOptions.Text = "HTML Options";
            // 
            // cbDisplayFormat
            // 
            this.cbDisplayFormat.AutoSize = true;
            this.cbDisplayFormat.Checked = true;
            this.cbDisplayFormat.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbDisplayFormat.Location = new System.Drawing.Point(16, 25);
            this.cbDisplayFormat.Name = "cbDisplayFormat";
            this.cbDisplayFormat.Size = new System.Drawing.Size(220, 17);
            this.cbDisplayFormat.TabIndex = 0;
            this.cbDisplayFormat.Text = "Output values as they are displayed";
            this.cbDisplayFormat.UseVisualStyleBackColor = true;
            // 
            // Page32ConfigHtml
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gbHtmlOptions);
            this.Name = "Page32ConfigHtml";
            this.Size = new System.Drawing.Size(620, 300);
            this.gbHtmlOptions.ResumeLayout(false);
            this.gbHtmlOptions.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.GroupBox gbHtmlOptions;
        private System.Windows.Forms.CheckBox cbDisplayFormat;
    }
}
