using WelmeLio.Core.Forms.Controls;
using System.Drawing.Drawing2D;

using System.Windows.Forms;

namespace WelmeLio.Editor.WinGUI.ControlsView
	{
	partial class Control_StartPage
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
			this.components = new System.ComponentModel.Container();
			this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
			this.lblOpenFile = new LabelRounded();
			this.lblNewFiles = new LabelRounded();
			this.lblRecentFiles = new LabelRounded();
			this.llblOpenFile = new System.Windows.Forms.LinkLabel();
			this.llblNewEmpty = new System.Windows.Forms.LinkLabel();
			this.llblNewFromClipboard = new System.Windows.Forms.LinkLabel();
			this.pnlRecentFiles = new System.Windows.Forms.Panel();
			this.lblMainTitle = new System.Windows.Forms.Label();
			this.llblNewFilled = new System.Windows.Forms.LinkLabel();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.llblNewFromColumns = new System.Windows.Forms.LinkLabel();
			this.pbLogo = new System.Windows.Forms.PictureBox();
			this.llblImportFile = new System.Windows.Forms.LinkLabel();
			this.tlpMain.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pbLogo)).BeginInit();
			this.SuspendLayout();
			// 
			// tlpMain
			// 
			this.tlpMain.BackColor = System.Drawing.SystemColors.Window;
			this.tlpMain.ColumnCount = 6;
			this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
			this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
			this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 60F));
			this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
			this.tlpMain.Controls.Add(this.lblOpenFile, 1, 3);
			this.tlpMain.Controls.Add(this.lblNewFiles, 1, 8);
			this.tlpMain.Controls.Add(this.lblRecentFiles, 4, 3);
			this.tlpMain.Controls.Add(this.llblOpenFile, 1, 5);
			this.tlpMain.Controls.Add(this.llblNewEmpty, 1, 10);
			this.tlpMain.Controls.Add(this.llblNewFromClipboard, 1, 11);
			this.tlpMain.Controls.Add(this.pnlRecentFiles, 4, 5);
			this.tlpMain.Controls.Add(this.lblMainTitle, 2, 1);
			this.tlpMain.Controls.Add(this.llblNewFilled, 1, 13);
			this.tlpMain.Controls.Add(this.llblNewFromColumns, 1, 12);
			this.tlpMain.Controls.Add(this.llblImportFile, 1, 6);
			this.tlpMain.Controls.Add(this.pbLogo, 1, 1);
			this.tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tlpMain.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tlpMain.Location = new System.Drawing.Point(0, 0);
			this.tlpMain.Name = "tlpMain";
			this.tlpMain.RowCount = 16;
			this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tlpMain.Size = new System.Drawing.Size(562, 405);
			this.tlpMain.TabIndex = 0;
			// 
			// lblOpenFile
			// 
			this.lblOpenFile.Angle = 0.9F;
			this.lblOpenFile.BackColor = System.Drawing.Color.Lavender;
			this.tlpMain.SetColumnSpan(this.lblOpenFile, 2);
			this.lblOpenFile.Contrast = 0.5F;
			this.lblOpenFile.Direction = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
			this.lblOpenFile.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblOpenFile.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblOpenFile.ForeColor = System.Drawing.Color.DarkSlateBlue;
			this.lblOpenFile.Location = new System.Drawing.Point(75, 78);
			this.lblOpenFile.Name = "lblOpenFile";
			this.lblOpenFile.Size = new System.Drawing.Size(154, 22);
			this.lblOpenFile.TabIndex = 0;
			this.lblOpenFile.Text = "Open File";
			this.lblOpenFile.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblNewFiles
			// 
			this.lblNewFiles.Angle = 0.9F;
			this.lblNewFiles.BackColor = System.Drawing.Color.Lavender;
			this.tlpMain.SetColumnSpan(this.lblNewFiles, 2);
			this.lblNewFiles.Contrast = 0.5F;
			this.lblNewFiles.Direction = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
			this.lblNewFiles.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblNewFiles.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblNewFiles.ForeColor = System.Drawing.Color.DarkSlateBlue;
			this.lblNewFiles.Location = new System.Drawing.Point(75, 174);
			this.lblNewFiles.Name = "lblNewFiles";
			this.lblNewFiles.Size = new System.Drawing.Size(154, 22);
			this.lblNewFiles.TabIndex = 1;
			this.lblNewFiles.Text = "New Document";
			this.lblNewFiles.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblRecentFiles
			// 
			this.lblRecentFiles.Angle = 0.9F;
			this.lblRecentFiles.BackColor = System.Drawing.Color.Lavender;
			this.lblRecentFiles.Contrast = 0.5F;
			this.lblRecentFiles.Direction = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
			this.lblRecentFiles.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblRecentFiles.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblRecentFiles.ForeColor = System.Drawing.Color.DarkSlateBlue;
			this.lblRecentFiles.Location = new System.Drawing.Point(275, 78);
			this.lblRecentFiles.Name = "lblRecentFiles";
			this.lblRecentFiles.Size = new System.Drawing.Size(211, 22);
			this.lblRecentFiles.TabIndex = 2;
			this.lblRecentFiles.Text = "Recent Files";
			this.lblRecentFiles.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// llblOpenFile
			// 
			this.llblOpenFile.AutoSize = true;
			this.tlpMain.SetColumnSpan(this.llblOpenFile, 2);
			this.llblOpenFile.Dock = System.Windows.Forms.DockStyle.Fill;
			this.llblOpenFile.Location = new System.Drawing.Point(75, 120);
			this.llblOpenFile.Name = "llblOpenFile";
			this.llblOpenFile.Size = new System.Drawing.Size(154, 17);
			this.llblOpenFile.TabIndex = 1;
			this.llblOpenFile.TabStop = true;
			this.llblOpenFile.Text = "Open File";
			this.llblOpenFile.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// llblNewEmpty
			// 
			this.llblNewEmpty.AutoSize = true;
			this.tlpMain.SetColumnSpan(this.llblNewEmpty, 2);
			this.llblNewEmpty.Dock = System.Windows.Forms.DockStyle.Fill;
			this.llblNewEmpty.Location = new System.Drawing.Point(75, 216);
			this.llblNewEmpty.Name = "llblNewEmpty";
			this.llblNewEmpty.Size = new System.Drawing.Size(154, 17);
			this.llblNewEmpty.TabIndex = 5;
			this.llblNewEmpty.TabStop = true;
			this.llblNewEmpty.Text = "Empty";
			this.llblNewEmpty.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// llblNewFromClipboard
			// 
			this.llblNewFromClipboard.AutoSize = true;
			this.tlpMain.SetColumnSpan(this.llblNewFromClipboard, 2);
			this.llblNewFromClipboard.Dock = System.Windows.Forms.DockStyle.Fill;
			this.llblNewFromClipboard.Location = new System.Drawing.Point(75, 233);
			this.llblNewFromClipboard.Name = "llblNewFromClipboard";
			this.llblNewFromClipboard.Size = new System.Drawing.Size(154, 17);
			this.llblNewFromClipboard.TabIndex = 3;
			this.llblNewFromClipboard.TabStop = true;
			this.llblNewFromClipboard.Text = "From Clipboard";
			this.llblNewFromClipboard.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// pnlRecentFiles
			// 
			this.pnlRecentFiles.AutoScroll = true;
			this.pnlRecentFiles.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlRecentFiles.Location = new System.Drawing.Point(275, 123);
			this.pnlRecentFiles.Name = "pnlRecentFiles";
			this.tlpMain.SetRowSpan(this.pnlRecentFiles, 10);
			this.pnlRecentFiles.Size = new System.Drawing.Size(211, 178);
			this.pnlRecentFiles.TabIndex = 9;
			// 
			// lblMainTitle
			// 
			this.lblMainTitle.AutoSize = true;
			this.lblMainTitle.BackColor = System.Drawing.Color.Transparent;
			this.tlpMain.SetColumnSpan(this.lblMainTitle, 4);
			this.lblMainTitle.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblMainTitle.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblMainTitle.Location = new System.Drawing.Point(113, 20);
			this.lblMainTitle.Name = "lblMainTitle";
			this.lblMainTitle.Size = new System.Drawing.Size(446, 38);
			this.lblMainTitle.TabIndex = 9;
			this.lblMainTitle.Text = "Tabwright CSV Editor Start Page";
			this.lblMainTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// llblNewFilled
			// 
			this.llblNewFilled.AutoSize = true;
			this.tlpMain.SetColumnSpan(this.llblNewFilled, 2);
			this.llblNewFilled.Dock = System.Windows.Forms.DockStyle.Fill;
			this.llblNewFilled.Location = new System.Drawing.Point(75, 267);
			this.llblNewFilled.Name = "llblNewFilled";
			this.llblNewFilled.Size = new System.Drawing.Size(154, 17);
			this.llblNewFilled.TabIndex = 6;
			this.llblNewFilled.TabStop = true;
			this.llblNewFilled.Text = "Filled - Random";
			this.llblNewFilled.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// llblNewFromColumns
			// 
			this.llblNewFromColumns.AutoSize = true;
			this.tlpMain.SetColumnSpan(this.llblNewFromColumns, 2);
			this.llblNewFromColumns.Dock = System.Windows.Forms.DockStyle.Fill;
			this.llblNewFromColumns.Location = new System.Drawing.Point(75, 250);
			this.llblNewFromColumns.Name = "llblNewFromColumns";
			this.llblNewFromColumns.Size = new System.Drawing.Size(154, 17);
			this.llblNewFromColumns.TabIndex = 4;
			this.llblNewFromColumns.TabStop = true;
			this.llblNewFromColumns.Text = "From Column Template";
			// 
			// llblImportFile
			// 
			this.llblImportFile.AutoSize = true;
			this.tlpMain.SetColumnSpan(this.llblImportFile, 2);
			this.llblImportFile.Dock = System.Windows.Forms.DockStyle.Fill;
			this.llblImportFile.Location = new System.Drawing.Point(75, 137);
			this.llblImportFile.Name = "llblImportFile";
			this.llblImportFile.Size = new System.Drawing.Size(154, 17);
			this.llblImportFile.TabIndex = 2;
			this.llblImportFile.TabStop = true;
			this.llblImportFile.Text = "Import File";
			this.llblImportFile.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// pbLogo
			// 
			this.pbLogo.Location = new System.Drawing.Point(75, 23);
			this.pbLogo.Name = "pbLogo";
			this.pbLogo.Size = new System.Drawing.Size(32, 32);
			this.pbLogo.TabIndex = 10;
			this.pbLogo.TabStop = false;
			// 
			// Control_StartPage
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.tlpMain);
			this.Name = "Control_StartPage";
			this.Size = new System.Drawing.Size(562, 405);
			this.Load += new System.EventHandler(this.Control_StartPage_Load);
			this.tlpMain.ResumeLayout(false);
			this.tlpMain.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pbLogo)).EndInit();
			this.ResumeLayout(false);

			}
		#endregion

		private System.Windows.Forms.TableLayoutPanel tlpMain;
		private LabelRounded lblOpenFile;
		private LabelRounded lblNewFiles;
		private LabelRounded lblRecentFiles;
		private System.Windows.Forms.LinkLabel llblOpenFile;
		private System.Windows.Forms.LinkLabel llblNewEmpty;
		private System.Windows.Forms.LinkLabel llblImportFile;
		private System.Windows.Forms.LinkLabel llblNewFromClipboard;
		private Panel pnlRecentFiles;
		private System.Windows.Forms.Label lblMainTitle;
		private System.Windows.Forms.LinkLabel llblNewFilled;
		private ToolTip toolTip;
		private System.Windows.Forms.LinkLabel llblNewFromColumns;
		private System.Windows.Forms.PictureBox pbLogo;
		}
	}
