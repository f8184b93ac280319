namespace WelmeLio.Editor.WinGUI.Wizards.ExportWizard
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

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.gbColumnWidths = new System.Windows.Forms.GroupBox();
			this.pnlColumnWidths = new System.Windows.Forms.Panel();
			this.lblWidthOutput = new System.Windows.Forms.Label();
			this.lblHeadColumn = new System.Windows.Forms.Label();
			this.lblWidthScaned = new System.Windows.Forms.Label();
			this.pbScanWidths = new System.Windows.Forms.ProgressBar();
			this.lblScanWidths = new System.Windows.Forms.Label();
			this.timScanProgress = new System.Windows.Forms.Timer(this.components);
			this.gbDetails = new System.Windows.Forms.GroupBox();
			this.llblReScan = new System.Windows.Forms.LinkLabel();
			this.llblResetWidths = new System.Windows.Forms.LinkLabel();
			this.cbIncludeSpacer = new System.Windows.Forms.CheckBox();
			this.gbColumnWidths.SuspendLayout();
			this.pnlColumnWidths.SuspendLayout();
			this.gbDetails.SuspendLayout();
			this.SuspendLayout();
			// 
			// gbColumnWidths
			// 
			this.gbColumnWidths.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.gbColumnWidths.Controls.Add(this.pnlColumnWidths);
			this.gbColumnWidths.Location = new System.Drawing.Point(3, 3);
			this.gbColumnWidths.Name = "gbColumnWidths";
			this.gbColumnWidths.Size = new System.Drawing.Size(452, 294);
			this.gbColumnWidths.TabIndex = 5;
			this.gbColumnWidths.TabStop = false;
			this.gbColumnWidths.Text = "Columns Widths";
			// 
			// pnlColumnWidths
			// 
			this.pnlColumnWidths.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.pnlColumnWidths.AutoScroll = true;
			this.pnlColumnWidths.Controls.Add(this.lblWidthOutput);
			this.pnlColumnWidths.Controls.Add(this.lblHeadColumn);
			this.pnlColumnWidths.Controls.Add(this.lblWidthScaned);
			this.pnlColumnWidths.Location = new System.Drawing.Point(6, 19);
			this.pnlColumnWidths.Name = "pnlColumnWidths";
			this.pnlColumnWidths.Size = new System.Drawing.Size(440, 269);
			this.pnlColumnWidths.TabIndex = 0;
			// 
			// lblWidthOutput
			// 
			this.lblWidthOutput.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lblWidthOutput.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
			this.lblWidthOutput.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblWidthOutput.Location = new System.Drawing.Point(339, 0);
			this.lblWidthOutput.Name = "lblWidthOutput";
			this.lblWidthOutput.Size = new System.Drawing.Size(100, 15);
			this.lblWidthOutput.TabIndex = 3;
			this.lblWidthOutput.Text = "OutputWidth";
			this.lblWidthOutput.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblHeadColumn
			// 
			this.lblHeadColumn.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.lblHeadColumn.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
			this.lblHeadColumn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblHeadColumn.Location = new System.Drawing.Point(0, 0);
			this.lblHeadColumn.Name = "lblHeadColumn";
			this.lblHeadColumn.Size = new System.Drawing.Size(227, 15);
			this.lblHeadColumn.TabIndex = 1;
			this.lblHeadColumn.Text = "Column";
			this.lblHeadColumn.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblWidthScaned
			// 
			this.lblWidthScaned.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lblWidthScaned.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
			this.lblWidthScaned.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblWidthScaned.Location = new System.Drawing.Point(233, 0);
			this.lblWidthScaned.Name = "lblWidthScaned";
			this.lblWidthScaned.Size = new System.Drawing.Size(100, 15);
			this.lblWidthScaned.TabIndex = 2;
			this.lblWidthScaned.Text = "Measured Width";
			this.lblWidthScaned.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// pbScanWidths
			// 
			this.pbScanWidths.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.pbScanWidths.Location = new System.Drawing.Point(6, 265);
			this.pbScanWidths.Name = "pbScanWidths";
			this.pbScanWidths.Size = new System.Drawing.Size(144, 23);
			this.pbScanWidths.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
			this.pbScanWidths.TabIndex = 6;
			// 
			// lblScanWidths
			// 
			this.lblScanWidths.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.lblScanWidths.AutoSize = true;
			this.lblScanWidths.Location = new System.Drawing.Point(6, 249);
			this.lblScanWidths.Name = "lblScanWidths";
			this.lblScanWidths.Size = new System.Drawing.Size(100, 13);
			this.lblScanWidths.TabIndex = 7;
			this.lblScanWidths.Text = "Scanning Widths ...";
			// 
			// timScanProgress
			// 
			this.timScanProgress.Interval = 75;
			this.timScanProgress.Tick += new System.EventHandler(this.timScanProgress_Tick);
			// 
			// gbDetails
			// 
			this.gbDetails.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.gbDetails.Controls.Add(this.llblReScan);
			this.gbDetails.Controls.Add(this.llblResetWidths);
			this.gbDetails.Controls.Add(this.cbIncludeSpacer);
			this.gbDetails.Controls.Add(this.pbScanWidths);
			this.gbDetails.Controls.Add(this.lblScanWidths);
			this.gbDetails.Location = new System.Drawing.Point(461, 3);
			this.gbDetails.Name = "gbDetails";
			this.gbDetails.Size = new System.Drawing.Size(156, 294);
			this.gbDetails.TabIndex = 8;
			this.gbDetails.TabStop = false;
			this.gbDetails.Text = "Details";
			// 
			// llblReScan
			// 
			this.llblReScan.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.llblReScan.AutoSize = true;
			this.llblReScan.Location = new System.Drawing.Point(6, 222);
			this.llblReScan.Name = "llblReScan";
			this.llblReScan.Size = new System.Drawing.Size(62, 13);
			this.llblReScan.TabIndex = 9;
			this.llblReScan.TabStop = true;
			this.llblReScan.Text = "Scan Again";
			this.llblReScan.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llblReScan_LinkClicked);
			// 
			// llblResetWidths
			// 
			this.llblResetWidths.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.llblResetWidths.AutoSize = true;
			this.llblResetWidths.Location = new System.Drawing.Point(6, 202);
			this.llblResetWidths.Name = "llblResetWidths";
			this.llblResetWidths.Size = new System.Drawing.Size(71, 13);
			this.llblResetWidths.TabIndex = 8;
			this.llblResetWidths.TabStop = true;
			this.llblResetWidths.Text = "Reset Widths";
			this.llblResetWidths.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llblResetWidths_LinkClicked);
			// 
			// cbIncludeSpacer
			// 
			this.cbIncludeSpacer.AutoSize = true;
			this.cbIncludeSpacer.Checked = true;
			this.cbIncludeSpacer.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbIncludeSpacer.Location = new System.Drawing.Point(6, 19);
			this.cbIncludeSpacer.Name = "cbIncludeSpacer";
			this.cbIncludeSpacer.Size = new System.Drawing.Size(147, 17);
			this.cbIncludeSpacer.TabIndex = 0;
			this.cbIncludeSpacer.Text = "Include Spacer Character";
			this.cbIncludeSpacer.UseVisualStyleBackColor = true;
			this.cbIncludeSpacer.CheckedChanged += new System.EventHandler(this.cbIncludeSpacer_CheckedChanged);
			// 
			// Page22ConfigFixed
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.gbDetails);
			this.Controls.Add(this.gbColumnWidths);
			this.Name = "Page22ConfigFixed";
			this.Size = new System.Drawing.Size(620, 300);
			this.Load += new System.EventHandler(this.Page22ConfigFixed_Load);
			this.gbColumnWidths.ResumeLayout(false);
			this.pnlColumnWidths.ResumeLayout(false);
			this.gbDetails.ResumeLayout(false);
			this.gbDetails.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.GroupBox gbColumnWidths;
		private System.Windows.Forms.Panel pnlColumnWidths;
		private System.Windows.Forms.ProgressBar pbScanWidths;
		private System.Windows.Forms.Label lblScanWidths;
		private System.Windows.Forms.Timer timScanProgress;
		private System.Windows.Forms.GroupBox gbDetails;
		private System.Windows.Forms.CheckBox cbIncludeSpacer;
		private System.Windows.Forms.Label lblWidthOutput;
		private System.Windows.Forms.Label lblWidthScaned;
		private System.Windows.Forms.Label lblHeadColumn;
		private System.Windows.Forms.LinkLabel llblReScan;
		private System.Windows.Forms.LinkLabel llblResetWidths;
	}
}
