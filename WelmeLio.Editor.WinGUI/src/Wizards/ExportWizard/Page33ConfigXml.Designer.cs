namespace WelmeLio.Editor.WinGUI.Wizards.ExportWizard
{
    partial class Page33ConfigXml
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
            this.gbFileOptions = new System.Windows.Forms.GroupBox();
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.pnlEncoding = new System.Windows.Forms.Panel();
            this.rbTextDirect = new System.Windows.Forms.RadioButton();
            this.rbCDATAAlways = new System.Windows.Forms.RadioButton();
            this.rbCDATADynamic = new System.Windows.Forms.RadioButton();
            this.rbXmlEncoding = new System.Windows.Forms.RadioButton();
            this.gbFileOptions.SuspendLayout();
            this.tlpMain.SuspendLayout();
            this.pnlEncoding.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbFileOptions
            // 
            this.gbFileOptions.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbFileOptions.Controls.Add(this.tlpMain);
            this.gbFileOptions.Location = new System.Drawing.Point(3, 3);
            this.gbFileOptions.Name = "gbFileOptions";
            this.gbFileOptions.Size = new System.Drawing.Size(617, 294);
            this.gbFileOptions.TabIndex = 5;
            this.gbFileOptions.TabStop = false;
            this.gbFileOptions.Text = "Xml File Options";
            // 
            // tlpMain
            // 
            this.tlpMain.ColumnCount = 4;
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpMain.Controls.Add(this.label1, 1, 1);
            this.tlpMain.Controls.Add(this.pnlEncoding, 2, 1);
            this.tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMain.Location = new System.Drawing.Point(3, 16);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 3;
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpMain.Size = new System.Drawing.Size(611, 275);
            this.tlpMain.TabIndex = 12;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Location = new System.Drawing.Point(155, 92);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(101, 90);
            this.label1.TabIndex = 10;
            this.label1.Text = "Cell Data Encoding:";
            // 
            // pnlEncoding
            // 
            this.pnlEncoding.Controls.Add(this.rbTextDirect);
            this.pnlEncoding.Controls.Add(this.rbCDATAAlways);
            this.pnlEncoding.Controls.Add(this.rbCDATADynamic);
            this.pnlEncoding.Controls.Add(this.rbXmlEncoding);
            this.pnlEncoding.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlEncoding.Location = new System.Drawing.Point(259, 92);
            this.pnlEncoding.Margin = new System.Windows.Forms.Padding(0);
            this.pnlEncoding.Name = "pnlEncoding";
            this.pnlEncoding.Size = new System.Drawing.Size(200, 90);
            this.pnlEncoding.TabIndex = 12;
            // 
            // rbTextDirect
            // 
            this.rbTextDirect.AutoSize = true;
            this.rbTextDirect.Location = new System.Drawing.Point(3, 69);
            this.rbTextDirect.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.rbTextDirect.Name = "rbTextDirect";
            this.rbTextDirect.Size = new System.Drawing.Size(88, 17);
            this.rbTextDirect.TabIndex = 3;
            this.rbTextDirect.TabStop = true;
            this.rbTextDirect.Text = "Not Encoded";
            this.rbTextDirect.UseVisualStyleBackColor = true;
            // 
            // rbCDATAAlways
            // 
            this.rbCDATAAlways.AutoSize = true;
            this.rbCDATAAlways.Location = new System.Drawing.Point(3, 46);
            this.rbCDATAAlways.Name = "rbCDATAAlways";
            this.rbCDATAAlways.Size = new System.Drawing.Size(97, 17);
            this.rbCDATAAlways.TabIndex = 2;
            this.rbCDATAAlways.TabStop = true;
            this.rbCDATAAlways.Text = "Always CDATA";
            this.rbCDATAAlways.UseVisualStyleBackColor = true;
            // 
            // rbCDATADynamic
            // 
            this.rbCDATADynamic.AutoSize = true;
            this.rbCDATADynamic.Location = new System.Drawing.Point(3, 23);
            this.rbCDATADynamic.Name = "rbCDATADynamic";
            this.rbCDATADynamic.Size = new System.Drawing.Size(110, 17);
            this.rbCDATADynamic.TabIndex = 1;
            this.rbCDATADynamic.TabStop = true;
            this.rbCDATADynamic.Text = "CDATA if required";
            this.rbCDATADynamic.UseVisualStyleBackColor = true;
            // 
            // rbXmlEncoding
            // 
            this.rbXmlEncoding.AutoSize = true;
            this.rbXmlEncoding.Location = new System.Drawing.Point(3, 0);
            this.rbXmlEncoding.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.rbXmlEncoding.Name = "rbXmlEncoding";
            this.rbXmlEncoding.Size = new System.Drawing.Size(90, 17);
            this.rbXmlEncoding.TabIndex = 0;
            this.rbXmlEncoding.TabStop = true;
            this.rbXmlEncoding.Text = "Xml Encoding";
            this.rbXmlEncoding.UseVisualStyleBackColor = true;
            // 
            // Page33ConfigXml
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gbFileOptions);
            this.Name = "Page33ConfigXml";
            this.Size = new System.Drawing.Size(620, 300);
            this.Load += new System.EventHandler(this.Page22ConfigFixed_Load);
            this.gbFileOptions.ResumeLayout(false);
            this.tlpMain.ResumeLayout(false);
            this.tlpMain.PerformLayout();
            this.pnlEncoding.ResumeLayout(false);
            this.pnlEncoding.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.GroupBox gbFileOptions;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TableLayoutPanel tlpMain;
        private System.Windows.Forms.Panel pnlEncoding;
        private System.Windows.Forms.RadioButton rbCDATAAlways;
        private System.Windows.Forms.RadioButton rbCDATADynamic;
        private System.Windows.Forms.RadioButton rbXmlEncoding;
        private System.Windows.Forms.RadioButton rbTextDirect;



    }
}
