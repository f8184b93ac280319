namespace WelmeLio.Editor.WinGUI.Panels
{
   partial class Control_PanelEdit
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

      #region Component Designer generated code

      private void InitializeComponent()
      {
         this.components = new System.ComponentModel.Container();
         this.pnlEditor = new System.Windows.Forms.Panel();
         this.btnUp = new System.Windows.Forms.Button();
         this.btnLeft = new System.Windows.Forms.Button();
         this.btnUpdate = new System.Windows.Forms.Button();
         this.btnRight = new System.Windows.Forms.Button();
         this.btnDown = new System.Windows.Forms.Button();
         this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
         this.label1 = new System.Windows.Forms.Label();
         this.tbLength = new System.Windows.Forms.TextBox();
         this.llblCancel = new System.Windows.Forms.LinkLabel();
         this.toolTip = new System.Windows.Forms.ToolTip( this.components );
         this.pnlHeader.SuspendLayout();
         this.tlpMain.SuspendLayout();
         this.SuspendLayout();
         // 
         // btnClose
         // 
         this.btnClose.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
         this.btnClose.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.GradientActiveCaption;
         this.btnClose.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.GradientInactiveCaption;
         // 
         // pnlEditor
         // 
         this.pnlEditor.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom )
            | System.Windows.Forms.AnchorStyles.Left )
            | System.Windows.Forms.AnchorStyles.Right ) ) );
         this.pnlEditor.Location = new System.Drawing.Point( 0, 3 );
         this.pnlEditor.Margin = new System.Windows.Forms.Padding( 0, 3, 3, 0 );
         this.pnlEditor.Name = "pnlEditor";
         this.tlpMain.SetRowSpan( this.pnlEditor, 5 );
         this.pnlEditor.Size = new System.Drawing.Size( 587, 182 );
         this.pnlEditor.TabIndex = 0;
         // 
         // btnUp
         // 
         this.btnUp.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right ) ) );
         this.btnUp.Image = global::WelmeLio.Editor.WinGUI.Properties.Resources.MoveUpHS;
         this.btnUp.Location = new System.Drawing.Point( 654, 104 );
         this.btnUp.Name = "btnUp";
         this.btnUp.Size = new System.Drawing.Size( 70, 23 );
         this.btnUp.TabIndex = 1;
         this.toolTip.SetToolTip( this.btnUp, "Move to the cell above\r\n(Ctrl + Up Arrow)" );
         this.btnUp.UseVisualStyleBackColor = true;
         // 
         // btnLeft
         // 
         this.btnLeft.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right ) ) );
         this.btnLeft.Image = global::WelmeLio.Editor.WinGUI.Properties.Resources.DataContainer_MovePreviousHS;
         this.btnLeft.Location = new System.Drawing.Point( 593, 133 );
         this.btnLeft.Name = "btnLeft";
         this.btnLeft.Size = new System.Drawing.Size( 55, 23 );
         this.btnLeft.TabIndex = 2;
         this.toolTip.SetToolTip( this.btnLeft, "Move to the cell to the left\r\n(Ctrl + Left Arrow)" );
         this.btnLeft.UseVisualStyleBackColor = true;
         // 
         // btnUpdate
         // 
         this.btnUpdate.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right ) ) );
         this.btnUpdate.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
         this.btnUpdate.Location = new System.Drawing.Point( 654, 133 );
         this.btnUpdate.Name = "btnUpdate";
         this.btnUpdate.Size = new System.Drawing.Size( 70, 23 );
         this.btnUpdate.TabIndex = 3;
         this.btnUpdate.Text = "Update";
         this.toolTip.SetToolTip( this.btnUpdate, "Update the selected cell(s) with the edited text" );
         this.btnUpdate.UseVisualStyleBackColor = true;
         // 
         // btnRight
         // 
         this.btnRight.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right ) ) );
         this.btnRight.Image = global::WelmeLio.Editor.WinGUI.Properties.Resources.DataContainer_MoveNextHS;
         this.btnRight.Location = new System.Drawing.Point( 730, 133 );
         this.btnRight.Margin = new System.Windows.Forms.Padding( 3, 3, 0, 3 );
         this.btnRight.Name = "btnRight";
         this.btnRight.Size = new System.Drawing.Size( 55, 23 );
         this.btnRight.TabIndex = 4;
         this.toolTip.SetToolTip( this.btnRight, "Move to the cell to the right\r\n(Ctrl + Right Arrow)" );
         this.btnRight.UseVisualStyleBackColor = true;
         // 
         // btnDown
         // 
         this.btnDown.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right ) ) );
         this.btnDown.Image = global::WelmeLio.Editor.WinGUI.Properties.Resources.MoveDownHS;
         this.btnDown.Location = new System.Drawing.Point( 654, 162 );
         this.btnDown.Margin = new System.Windows.Forms.Padding( 3, 3, 3, 0 );
         this.btnDown.Name = "btnDown";
         this.btnDown.Size = new System.Drawing.Size( 70, 23 );
         this.btnDown.TabIndex = 5;
         this.toolTip.SetToolTip( this.btnDown, "Move to the cell below\r\n(Ctrl + Down Arrow)" );
         this.btnDown.UseVisualStyleBackColor = true;
         // 
         // tlpMain
         // 
         this.tlpMain.ColumnCount = 4;
         this.tlpMain.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle( System.Windows.Forms.SizeType.Percent, 100F ) );
         this.tlpMain.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle() );
         this.tlpMain.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle() );
         this.tlpMain.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle() );
         this.tlpMain.Controls.Add( this.pnlEditor, 0, 0 );
         this.tlpMain.Controls.Add( this.btnDown, 2, 4 );
         this.tlpMain.Controls.Add( this.btnLeft, 1, 3 );
         this.tlpMain.Controls.Add( this.btnUpdate, 2, 3 );
         this.tlpMain.Controls.Add( this.btnRight, 3, 3 );
         this.tlpMain.Controls.Add( this.btnUp, 2, 2 );
         this.tlpMain.Controls.Add( this.label1, 1, 0 );
         this.tlpMain.Controls.Add( this.tbLength, 2, 0 );
         this.tlpMain.Controls.Add( this.llblCancel, 3, 4 );
         this.tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
         this.tlpMain.Location = new System.Drawing.Point( 0, 30 );
         this.tlpMain.Name = "tlpMain";
         this.tlpMain.RowCount = 5;
         this.tlpMain.RowStyles.Add( new System.Windows.Forms.RowStyle() );
         this.tlpMain.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Percent, 100F ) );
         this.tlpMain.RowStyles.Add( new System.Windows.Forms.RowStyle() );
         this.tlpMain.RowStyles.Add( new System.Windows.Forms.RowStyle() );
         this.tlpMain.RowStyles.Add( new System.Windows.Forms.RowStyle() );
         this.tlpMain.Size = new System.Drawing.Size( 785, 185 );
         this.tlpMain.TabIndex = 7;
         // 
         // label1
         // 
         this.label1.AutoSize = true;
         this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
         this.label1.Location = new System.Drawing.Point( 593, 0 );
         this.label1.Name = "label1";
         this.label1.Size = new System.Drawing.Size( 55, 26 );
         this.label1.TabIndex = 6;
         this.label1.Text = "Length:";
         this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
         // 
         // tbLength
         // 
         this.tbLength.Dock = System.Windows.Forms.DockStyle.Fill;
         this.tbLength.Location = new System.Drawing.Point( 654, 3 );
         this.tbLength.Name = "tbLength";
         this.tbLength.ReadOnly = true;
         this.tbLength.Size = new System.Drawing.Size( 70, 20 );
         this.tbLength.TabIndex = 7;
         // 
         // llblCancel
         // 
         this.llblCancel.AutoSize = true;
         this.llblCancel.Dock = System.Windows.Forms.DockStyle.Fill;
         this.llblCancel.Location = new System.Drawing.Point( 730, 159 );
         this.llblCancel.Name = "llblCancel";
         this.llblCancel.Size = new System.Drawing.Size( 52, 26 );
         this.llblCancel.TabIndex = 6;
         this.llblCancel.TabStop = true;
         this.llblCancel.Text = "Cancel";
         this.llblCancel.TextAlign = System.Drawing.ContentAlignment.BottomRight;
         // 
         // Control_PanelEdit
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Controls.Add( this.tlpMain );
         this.Name = "Control_PanelEdit";
         this.Load += new System.EventHandler( this.Control_EditPanel_Load );
         this.Controls.SetChildIndex( this.pnlHeader, 0 );
         this.Controls.SetChildIndex( this.tlpMain, 0 );
         this.pnlHeader.ResumeLayout( false );
         this.tlpMain.ResumeLayout( false );
         this.tlpMain.PerformLayout();
         this.ResumeLayout( false );
      }

      #endregion

      private System.Windows.Forms.Panel pnlEditor;
      private System.Windows.Forms.Button btnUp;
      private System.Windows.Forms.Button btnLeft;
      private System.Windows.Forms.Button btnUpdate;
      private System.Windows.Forms.Button btnRight;
      private System.Windows.Forms.Button btnDown;
      private System.Windows.Forms.TableLayoutPanel tlpMain;
      private System.Windows.Forms.LinkLabel llblCancel;
      private System.Windows.Forms.Label label1;
      private System.Windows.Forms.TextBox tbLength;
      private System.Windows.Forms.ToolTip toolTip;
   }
}
