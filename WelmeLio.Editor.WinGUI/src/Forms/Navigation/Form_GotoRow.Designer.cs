namespace WelmeLio.Editor.WinGUI.Forms.Navigation
{
	partial class Form_GotoRow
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

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.nudLine = new System.Windows.Forms.NumericUpDown();
			this.tbLine = new System.Windows.Forms.TrackBar();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnGoto = new System.Windows.Forms.Button();
			this.gbRowNumber = new System.Windows.Forms.GroupBox();
			this.cbTrackRow = new System.Windows.Forms.CheckBox();
			((System.ComponentModel.ISupportInitialize)(this.nudLine)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbLine)).BeginInit();
			this.gbRowNumber.SuspendLayout();
			this.SuspendLayout();
			// 
			// nudLine
			// 
			this.nudLine.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.nudLine.Location = new System.Drawing.Point(226, 60);
			this.nudLine.Name = "nudLine";
			this.nudLine.Size = new System.Drawing.Size(78, 20);
			this.nudLine.TabIndex = 0;
			this.nudLine.ValueChanged += new System.EventHandler(this.nudLine_ValueChanged);
			this.nudLine.Enter += new System.EventHandler(this.nudLine_Enter);
			this.nudLine.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.nudLine_KeyPress);
			this.nudLine.KeyUp += new System.Windows.Forms.KeyEventHandler(this.nudLine_KeyUp);
			// 
			// tbLine
			// 
			this.tbLine.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.tbLine.AutoSize = false;
			this.tbLine.Location = new System.Drawing.Point(3, 17);
			this.tbLine.Margin = new System.Windows.Forms.Padding(0);
			this.tbLine.Name = "tbLine";
			this.tbLine.Size = new System.Drawing.Size(301, 42);
			this.tbLine.TabIndex = 1;
			this.tbLine.TickStyle = System.Windows.Forms.TickStyle.Both;
			this.tbLine.Scroll += new System.EventHandler(this.tbLine_Scroll);
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(247, 107);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 30);
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// btnGoto
			// 
			this.btnGoto.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnGoto.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnGoto.Location = new System.Drawing.Point(166, 107);
			this.btnGoto.Name = "btnGoto";
			this.btnGoto.Size = new System.Drawing.Size(75, 30);
			this.btnGoto.TabIndex = 3;
			this.btnGoto.Text = "Go to";
			this.btnGoto.UseVisualStyleBackColor = true;
			// 
			// gbRowNumber
			// 
			this.gbRowNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.gbRowNumber.Controls.Add(this.tbLine);
			this.gbRowNumber.Controls.Add(this.nudLine);
			this.gbRowNumber.Location = new System.Drawing.Point(12, 12);
			this.gbRowNumber.Name = "gbRowNumber";
			this.gbRowNumber.Size = new System.Drawing.Size(310, 86);
			this.gbRowNumber.TabIndex = 0;
			this.gbRowNumber.TabStop = false;
			this.gbRowNumber.Text = "Row Number";
			// 
			// cbTrackRow
			// 
			this.cbTrackRow.AutoSize = true;
			this.cbTrackRow.Location = new System.Drawing.Point(12, 115);
			this.cbTrackRow.Name = "cbTrackRow";
			this.cbTrackRow.Size = new System.Drawing.Size(79, 17);
			this.cbTrackRow.TabIndex = 2;
			this.cbTrackRow.Text = "Track Row";
			this.cbTrackRow.UseVisualStyleBackColor = true;
			this.cbTrackRow.CheckedChanged += new System.EventHandler(this.cbTrackRow_CheckedChanged);
			// 
			// Form_GotoRow
			// 
			this.AcceptButton = this.btnGoto;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(334, 149);
			this.Controls.Add(this.cbTrackRow);
			this.Controls.Add(this.gbRowNumber);
			this.Controls.Add(this.btnGoto);
			this.Controls.Add(this.btnCancel);
			this.MaximizeBox = false;
			this.MaximumSize = new System.Drawing.Size(850, 187);
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(300, 187);
			this.Name = "Form_GotoRow";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Go to Row";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_GotoRow_FormClosing);
			this.Load += new System.EventHandler(this.Form_GotoRow_Load);
			((System.ComponentModel.ISupportInitialize)(this.nudLine)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbLine)).EndInit();
			this.gbRowNumber.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.NumericUpDown nudLine;
		private System.Windows.Forms.TrackBar tbLine;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnGoto;
		private System.Windows.Forms.GroupBox gbRowNumber;
		private System.Windows.Forms.CheckBox cbTrackRow;
	}
}
