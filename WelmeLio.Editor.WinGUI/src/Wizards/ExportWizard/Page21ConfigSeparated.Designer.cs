namespace WelmeLio.Editor.WinGUI.Wizards.ExportWizard
{
   partial class Page21ConfigSeparated
   {
      private System.ComponentModel.IContainer components = null;

      protected override void Dispose( bool disposing )
      {
         if( disposing && ( components != null ) )
         {
            components.Dispose();
         }
         base.Dispose( disposing );
      }

      private void InitializeComponent()
      {
         this.gbSeparators = new System.Windows.Forms.GroupBox();
         this.tlpSeparators = new System.Windows.Forms.TableLayoutPanel();
         this.label14 = new System.Windows.Forms.Label();
         this.label13 = new System.Windows.Forms.Label();
         this.cbCellBreak = new System.Windows.Forms.ComboBox();
         this.cbRowBreak = new System.Windows.Forms.ComboBox();
         this.label4 = new System.Windows.Forms.Label();
         this.label2 = new System.Windows.Forms.Label();
         this.cbFieldOpen = new System.Windows.Forms.ComboBox();
         this.label3 = new System.Windows.Forms.Label();
         this.cbFieldClose = new System.Windows.Forms.ComboBox();
         this.cbFieldSeparate = new System.Windows.Forms.ComboBox();
         this.cbAlwaysSuround = new System.Windows.Forms.CheckBox();
         this.gbPreview = new System.Windows.Forms.GroupBox();
         this.tbPreview = new WelmeLio.Core.Text.Gui.TabularParser.TextPreviewControl();
         this.gbSeparators.SuspendLayout();
         this.tlpSeparators.SuspendLayout();
         this.gbPreview.SuspendLayout();
         this.SuspendLayout();
         // 
         // gbSeparators
         // 
         this.gbSeparators.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left )
                     | System.Windows.Forms.AnchorStyles.Right ) ) );
         this.gbSeparators.Controls.Add( this.tlpSeparators );
         this.gbSeparators.Location = new System.Drawing.Point( 3 , 3 );
         this.gbSeparators.Name = "gbSeparators";
         this.gbSeparators.Size = new System.Drawing.Size( 614 , 73 );
         this.gbSeparators.TabIndex = 4;
         this.gbSeparators.TabStop = false;
         this.gbSeparators.Text = "Separators";
         // 
         // tlpSeparators
         // 
         this.tlpSeparators.ColumnCount = 6;
         this.tlpSeparators.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle() );
         this.tlpSeparators.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle( System.Windows.Forms.SizeType.Percent , 33.33333F ) );
         this.tlpSeparators.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle() );
         this.tlpSeparators.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle( System.Windows.Forms.SizeType.Percent , 33.33333F ) );
         this.tlpSeparators.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle() );
         this.tlpSeparators.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle( System.Windows.Forms.SizeType.Percent , 33.33333F ) );
         this.tlpSeparators.Controls.Add( this.label14 , 4 , 1 );
         this.tlpSeparators.Controls.Add( this.label13 , 2 , 1 );
         this.tlpSeparators.Controls.Add( this.cbCellBreak , 5 , 1 );
         this.tlpSeparators.Controls.Add( this.cbRowBreak , 3 , 1 );
         this.tlpSeparators.Controls.Add( this.label4 , 4 , 0 );
         this.tlpSeparators.Controls.Add( this.label2 , 0 , 0 );
         this.tlpSeparators.Controls.Add( this.cbFieldOpen , 1 , 0 );
         this.tlpSeparators.Controls.Add( this.label3 , 2 , 0 );
         this.tlpSeparators.Controls.Add( this.cbFieldClose , 3 , 0 );
         this.tlpSeparators.Controls.Add( this.cbFieldSeparate , 5 , 0 );
         this.tlpSeparators.Controls.Add( this.cbAlwaysSuround , 0 , 1 );
         this.tlpSeparators.Dock = System.Windows.Forms.DockStyle.Fill;
         this.tlpSeparators.Location = new System.Drawing.Point( 3 , 16 );
         this.tlpSeparators.Name = "tlpSeparators";
         this.tlpSeparators.RowCount = 2;
         this.tlpSeparators.RowStyles.Add( new System.Windows.Forms.RowStyle() );
         this.tlpSeparators.RowStyles.Add( new System.Windows.Forms.RowStyle() );
         this.tlpSeparators.Size = new System.Drawing.Size( 608 , 54 );
         this.tlpSeparators.TabIndex = 0;
         // 
         // label14
         // 
         this.label14.AutoSize = true;
         this.label14.Dock = System.Windows.Forms.DockStyle.Fill;
         this.label14.Location = new System.Drawing.Point( 402 , 27 );
         this.label14.Name = "label14";
         this.label14.Size = new System.Drawing.Size( 78 , 27 );
         this.label14.TabIndex = 38;
         this.label14.Text = "Cell Line Break";
         this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
         // 
         // label13
         // 
         this.label13.AutoSize = true;
         this.label13.Dock = System.Windows.Forms.DockStyle.Fill;
         this.label13.Location = new System.Drawing.Point( 190 , 27 );
         this.label13.Name = "label13";
         this.label13.Size = new System.Drawing.Size( 83 , 27 );
         this.label13.TabIndex = 37;
         this.label13.Text = "Row Line Break";
         this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
         // 
         // cbCellBreak
         // 
         this.cbCellBreak.Dock = System.Windows.Forms.DockStyle.Fill;
         this.cbCellBreak.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.cbCellBreak.FormattingEnabled = true;
         this.cbCellBreak.Location = new System.Drawing.Point( 486 , 30 );
         this.cbCellBreak.Name = "cbCellBreak";
         this.cbCellBreak.Size = new System.Drawing.Size( 119 , 21 );
         this.cbCellBreak.TabIndex = 36;
         // 
         // cbRowBreak
         // 
         this.cbRowBreak.Dock = System.Windows.Forms.DockStyle.Fill;
         this.cbRowBreak.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.cbRowBreak.FormattingEnabled = true;
         this.cbRowBreak.Location = new System.Drawing.Point( 279 , 30 );
         this.cbRowBreak.Name = "cbRowBreak";
         this.cbRowBreak.Size = new System.Drawing.Size( 117 , 21 );
         this.cbRowBreak.TabIndex = 35;
         // 
         // label4
         // 
         this.label4.AutoSize = true;
         this.label4.Dock = System.Windows.Forms.DockStyle.Fill;
         this.label4.Location = new System.Drawing.Point( 402 , 0 );
         this.label4.Name = "label4";
         this.label4.Size = new System.Drawing.Size( 78 , 27 );
         this.label4.TabIndex = 32;
         this.label4.Text = "Field Separate";
         this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
         // 
         // label2
         // 
         this.label2.AutoSize = true;
         this.label2.Dock = System.Windows.Forms.DockStyle.Fill;
         this.label2.Location = new System.Drawing.Point( 3 , 0 );
         this.label2.Name = "label2";
         this.label2.Size = new System.Drawing.Size( 58 , 27 );
         this.label2.TabIndex = 28;
         this.label2.Text = "Field Open";
         this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
         // 
         // cbFieldOpen
         // 
         this.cbFieldOpen.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left )
                     | System.Windows.Forms.AnchorStyles.Right ) ) );
         this.cbFieldOpen.Location = new System.Drawing.Point( 67 , 3 );
         this.cbFieldOpen.Name = "cbFieldOpen";
         this.cbFieldOpen.Size = new System.Drawing.Size( 117 , 21 );
         this.cbFieldOpen.TabIndex = 29;
         this.cbFieldOpen.SelectionChangeCommitted += new System.EventHandler( this.ComboBox_SelectionChangeCommitted );
         this.cbFieldOpen.TextUpdate += new System.EventHandler( this.ComboBox_TextUpdate );
         // 
         // label3
         // 
         this.label3.AutoSize = true;
         this.label3.Dock = System.Windows.Forms.DockStyle.Fill;
         this.label3.Location = new System.Drawing.Point( 190 , 0 );
         this.label3.Name = "label3";
         this.label3.Size = new System.Drawing.Size( 83 , 27 );
         this.label3.TabIndex = 30;
         this.label3.Text = "Field Close";
         this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
         // 
         // cbFieldClose
         // 
         this.cbFieldClose.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left )
                     | System.Windows.Forms.AnchorStyles.Right ) ) );
         this.cbFieldClose.Location = new System.Drawing.Point( 279 , 3 );
         this.cbFieldClose.Name = "cbFieldClose";
         this.cbFieldClose.Size = new System.Drawing.Size( 117 , 21 );
         this.cbFieldClose.TabIndex = 31;
         this.cbFieldClose.SelectionChangeCommitted += new System.EventHandler( this.ComboBox_SelectionChangeCommitted );
         this.cbFieldClose.TextUpdate += new System.EventHandler( this.ComboBox_TextUpdate );
         // 
         // cbFieldSeparate
         // 
         this.cbFieldSeparate.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left )
                     | System.Windows.Forms.AnchorStyles.Right ) ) );
         this.cbFieldSeparate.Location = new System.Drawing.Point( 486 , 3 );
         this.cbFieldSeparate.Name = "cbFieldSeparate";
         this.cbFieldSeparate.Size = new System.Drawing.Size( 119 , 21 );
         this.cbFieldSeparate.TabIndex = 33;
         this.cbFieldSeparate.SelectionChangeCommitted += new System.EventHandler( this.ComboBox_SelectionChangeCommitted );
         this.cbFieldSeparate.TextUpdate += new System.EventHandler( this.ComboBox_TextUpdate );
         // 
         // cbAlwaysSuround
         // 
         this.cbAlwaysSuround.AutoSize = true;
         this.tlpSeparators.SetColumnSpan( this.cbAlwaysSuround , 2 );
         this.cbAlwaysSuround.Dock = System.Windows.Forms.DockStyle.Fill;
         this.cbAlwaysSuround.Location = new System.Drawing.Point( 3 , 30 );
         this.cbAlwaysSuround.Name = "cbAlwaysSuround";
         this.cbAlwaysSuround.Size = new System.Drawing.Size( 181 , 21 );
         this.cbAlwaysSuround.TabIndex = 34;
         this.cbAlwaysSuround.Text = "Always use field open/close";
         this.cbAlwaysSuround.UseVisualStyleBackColor = true;
         this.cbAlwaysSuround.CheckedChanged += new System.EventHandler( this.cbAlwaysSuround_CheckedChanged );
         // 
         // gbPreview
         // 
         this.gbPreview.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom )
                     | System.Windows.Forms.AnchorStyles.Left )
                     | System.Windows.Forms.AnchorStyles.Right ) ) );
         this.gbPreview.Controls.Add( this.tbPreview );
         this.gbPreview.Location = new System.Drawing.Point( 3 , 82 );
         this.gbPreview.Name = "gbPreview";
         this.gbPreview.Size = new System.Drawing.Size( 614 , 215 );
         this.gbPreview.TabIndex = 5;
         this.gbPreview.TabStop = false;
         this.gbPreview.Text = "Preview";
         // 
         // tbPreview
         // 
         this.tbPreview.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom )
                     | System.Windows.Forms.AnchorStyles.Left )
                     | System.Windows.Forms.AnchorStyles.Right ) ) );
         this.tbPreview.BackColor = System.Drawing.SystemColors.Window;
         this.tbPreview.Font = new System.Drawing.Font( "Courier New" , 8.25F , System.Drawing.FontStyle.Regular , System.Drawing.GraphicsUnit.Point , ( (byte)( 0 ) ) );
         this.tbPreview.Location = new System.Drawing.Point( 4 , 19 );
         this.tbPreview.Name = "tbPreview";
         this.tbPreview.Size = new System.Drawing.Size( 605 , 190 );
         this.tbPreview.TabIndex = 1;
         this.tbPreview.TextBackgroundColor = System.Drawing.SystemColors.Window;
         // 
         // Page21ConfigSeparated
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF( 6F , 13F );
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Controls.Add( this.gbPreview );
         this.Controls.Add( this.gbSeparators );
         this.Name = "Page21ConfigSeparated";
         this.Size = new System.Drawing.Size( 620 , 300 );
         this.Load += new System.EventHandler( this.Page21ConfigSeparated_Load );
         this.gbSeparators.ResumeLayout( false );
         this.tlpSeparators.ResumeLayout( false );
         this.tlpSeparators.PerformLayout();
         this.gbPreview.ResumeLayout( false );
         this.ResumeLayout( false );
      }

      private System.Windows.Forms.GroupBox gbSeparators;
      private System.Windows.Forms.TableLayoutPanel tlpSeparators;
      private System.Windows.Forms.Label label2;
      private System.Windows.Forms.ComboBox cbFieldOpen;
      private System.Windows.Forms.Label label3;
      private System.Windows.Forms.ComboBox cbFieldClose;
      private System.Windows.Forms.Label label4;
      private System.Windows.Forms.ComboBox cbFieldSeparate;
      private System.Windows.Forms.GroupBox gbPreview;
      private WelmeLio.Core.Text.Gui.TabularParser.TextPreviewControl tbPreview;
      private System.Windows.Forms.CheckBox cbAlwaysSuround;
      private System.Windows.Forms.ComboBox cbRowBreak;
      private System.Windows.Forms.ComboBox cbCellBreak;
      private System.Windows.Forms.Label label13;
      private System.Windows.Forms.Label label14;
   }
}
