namespace WelmeLio.Editor.WinGUI.Forms.FillProcess.Editors
{
    partial class RowProcEditor_NumberStep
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
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.nudStart = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.nudStep = new System.Windows.Forms.NumericUpDown();
            this.cbDescending = new System.Windows.Forms.CheckBox();
            this.tlpMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudStart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudStep)).BeginInit();
            this.SuspendLayout();
            // 
            // tlpMain
            // 
            this.tlpMain.ColumnCount = 2;
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.Controls.Add(this.label1, 0, 0);
            this.tlpMain.Controls.Add(this.nudStart, 1, 0);
            this.tlpMain.Controls.Add(this.label2, 0, 1);
            this.tlpMain.Controls.Add(this.nudStep, 1, 1);
            this.tlpMain.Controls.Add(this.cbDescending, 1, 2);
            this.tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMain.Margin = new System.Windows.Forms.Padding(0);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 3;
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Name = "label1";
            this.label1.TabIndex = 0;
            this.label1.Text = "Start at";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nudStart
            // 
            this.nudStart.Maximum = new decimal(new int[] { 1000000000, 0, 0, 0 });
            this.nudStart.Minimum = new decimal(new int[] { 1000000000, 0, 0, -2147483648 });
            this.nudStart.Name = "nudStart";
            this.nudStart.Size = new System.Drawing.Size(100, 20);
            this.nudStart.TabIndex = 1;
            this.nudStart.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label2.Name = "label2";
            this.label2.TabIndex = 2;
            this.label2.Text = "Step";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nudStep
            // 
            this.nudStep.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            this.nudStep.Minimum = new decimal(new int[] { 1000000, 0, 0, -2147483648 });
            this.nudStep.Name = "nudStep";
            this.nudStep.Size = new System.Drawing.Size(100, 20);
            this.nudStep.TabIndex = 3;
            this.nudStep.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // cbDescending
            // 
            this.cbDescending.AutoSize = true;
            this.cbDescending.Name = "cbDescending";
            this.cbDescending.TabIndex = 4;
            this.cbDescending.Text = "Descending (the last row gets the start value)";
            this.cbDescending.UseVisualStyleBackColor = true;
            // 
            // RowProcEditor_NumberStep
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tlpMain);
            this.Name = "RowProcEditor_NumberStep";
            this.Size = new System.Drawing.Size(300, 80);
            this.tlpMain.ResumeLayout(false);
            this.tlpMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudStart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudStep)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tlpMain;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown nudStart;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown nudStep;
        private System.Windows.Forms.CheckBox cbDescending;
    }
}
