namespace WelmeLio.Editor.WinGUI.Wizards.ImportWizard
{
	partial class Page22ConfigFixed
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
            this.fixedWidthColumnControl = new WelmeLio.Core.Text.Gui.TabularParser.FixedWidthColumnControl();
            this.gbFixedColumns = new System.Windows.Forms.GroupBox();
            this.llblAutoDetect = new System.Windows.Forms.LinkLabel();
            this.llblClear = new System.Windows.Forms.LinkLabel();
            this.gbFixedColumns.SuspendLayout();
            this.SuspendLayout();
            // 
            // fixedWidthColumnControl
            // 
            this.fixedWidthColumnControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.fixedWidthColumnControl.Location = new System.Drawing.Point(6, 19);
            this.fixedWidthColumnControl.Name = "fixedWidthColumnControl";
            this.fixedWidthColumnControl.Size = new System.Drawing.Size(602, 255);
            this.fixedWidthColumnControl.TabIndex = 4;
            this.fixedWidthColumnControl.TextBackgroundColor = System.Drawing.SystemColors.Window;
            // 
            // gbFixedColumns
            // 
            this.gbFixedColumns.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.gbFixedColumns.Controls.Add(this.fixedWidthColumnControl);
            this.gbFixedColumns.Location = new System.Drawing.Point(3, 3);
            this.gbFixedColumns.Name = "gbFixedColumns";
            this.gbFixedColumns.Size = new System.Drawing.Size(614, 280);
            this.gbFixedColumns.TabIndex = 5;
            this.gbFixedColumns.TabStop = false;
            this.gbFixedColumns.Text = "Fixed Column Markers";
            // 
            // llblAutoDetect
            // 
            this.llblAutoDetect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.llblAutoDetect.AutoSize = true;
            this.llblAutoDetect.Location = new System.Drawing.Point(516, 283);
            this.llblAutoDetect.Name = "llblAutoDetect";
            this.llblAutoDetect.Size = new System.Drawing.Size(64, 13);
            this.llblAutoDetect.TabIndex = 6;
            this.llblAutoDetect.TabStop = true;
            this.llblAutoDetect.Text = "Auto Detect";
            this.llblAutoDetect.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.llblAutoDetect.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llblAutoDetect_LinkClicked);
            // 
            // llblClear
            // 
            this.llblClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.llblClear.AutoSize = true;
            this.llblClear.Location = new System.Drawing.Point(586, 283);
            this.llblClear.Name = "llblClear";
            this.llblClear.Size = new System.Drawing.Size(31, 13);
            this.llblClear.TabIndex = 7;
            this.llblClear.TabStop = true;
            this.llblClear.Text = "Clear";
            this.llblClear.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.llblClear.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llblClear_LinkClicked);
            // 
            // Page22ConfigFixed
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.llblClear);
            this.Controls.Add(this.llblAutoDetect);
            this.Controls.Add(this.gbFixedColumns);
            this.Name = "Page22ConfigFixed";
            this.Size = new System.Drawing.Size(620, 300);
            this.gbFixedColumns.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private WelmeLio.Core.Text.Gui.TabularParser.FixedWidthColumnControl fixedWidthColumnControl;
        private System.Windows.Forms.GroupBox gbFixedColumns;
        private System.Windows.Forms.LinkLabel llblAutoDetect;
        private System.Windows.Forms.LinkLabel llblClear;
	}
}
