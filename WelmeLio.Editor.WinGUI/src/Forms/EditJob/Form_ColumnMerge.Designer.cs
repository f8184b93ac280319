namespace WelmeLio.Editor.WinGUI.Forms.EditJob
{
    partial class Form_ColumnMerge
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose( bool disposing )
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btnAdd = new System.Windows.Forms.Button();
            this.cbTargetColumn = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tsMain = new System.Windows.Forms.ToolStrip();
            this.tsbMoveUp = new System.Windows.Forms.ToolStripButton();
            this.tsbMoveDown = new System.Windows.Forms.ToolStripButton();
            this.tsbRemoveAll = new System.Windows.Forms.ToolStripButton();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnDone = new System.Windows.Forms.Button();
            this.btnRemove = new System.Windows.Forms.Button();
            this.tlpColumns = new System.Windows.Forms.TableLayoutPanel();
            this.lvSourceColumns = new System.Windows.Forms.ListView();
            this.lvchSourceColumn = new System.Windows.Forms.ColumnHeader();
            this.lvAvailableColumns = new System.Windows.Forms.ListView();
            this.lvchAvailableColumn = new System.Windows.Forms.ColumnHeader();
            this.tbSperator = new WelmeLio.Editor.WinGUI.Controls.Control_Separator();
            this.cbDeleteSource = new System.Windows.Forms.CheckBox();
            this.toolTip = new System.Windows.Forms.ToolTip( this.components );
            this.tsMain.SuspendLayout();
            this.tlpColumns.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnAdd
            // 
            this.btnAdd.Image = global::WelmeLio.Editor.WinGUI.Properties.Resources.DataContainer_MovePreviousHS;
            this.btnAdd.Location = new System.Drawing.Point( 245, 121 );
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size( 60, 23 );
            this.btnAdd.TabIndex = 0;
            this.toolTip.SetToolTip( this.btnAdd, "Move selected column(s) from Available to Source" );
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler( this.btnAdd_Click );
            // 
            // cbTargetColumn
            // 
            this.tlpColumns.SetColumnSpan( this.cbTargetColumn, 2 );
            this.cbTargetColumn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbTargetColumn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTargetColumn.FormattingEnabled = true;
            this.cbTargetColumn.Location = new System.Drawing.Point( 93, 348 );
            this.cbTargetColumn.Name = "cbTargetColumn";
            this.cbTargetColumn.Size = new System.Drawing.Size( 212, 21 );
            this.cbTargetColumn.TabIndex = 7;
            this.toolTip.SetToolTip( this.cbTargetColumn, "The column in which to place the results of the merge" );
            this.cbTargetColumn.SelectedIndexChanged += new System.EventHandler( this.cbTargetColumn_SelectedIndexChanged );
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label2.Location = new System.Drawing.Point( 3, 345 );
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size( 84, 28 );
            this.label2.TabIndex = 9;
            this.label2.Text = "Target Column";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tsMain
            // 
            this.tsMain.Items.AddRange( new System.Windows.Forms.ToolStripItem[] {
            this.tsbMoveUp,
            this.tsbMoveDown,
            this.tsbRemoveAll} );
            this.tsMain.Location = new System.Drawing.Point( 0, 0 );
            this.tsMain.Name = "tsMain";
            this.tsMain.Size = new System.Drawing.Size( 484, 38 );
            this.tsMain.TabIndex = 8;
            this.tsMain.Text = "Main";
            // 
            // tsbMoveUp
            // 
            this.tsbMoveUp.Image = global::WelmeLio.Editor.WinGUI.Properties.Resources.GoToPreviousMessage;
            this.tsbMoveUp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbMoveUp.Name = "tsbMoveUp";
            this.tsbMoveUp.Size = new System.Drawing.Size( 59, 35 );
            this.tsbMoveUp.Text = "Move Up";
            this.tsbMoveUp.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbMoveUp.ToolTipText = "Move selected source columns up";
            this.tsbMoveUp.Click += new System.EventHandler( this.tsbMoveUp_Click );
            // 
            // tsbMoveDown
            // 
            this.tsbMoveDown.Image = global::WelmeLio.Editor.WinGUI.Properties.Resources.GoToNextMessage;
            this.tsbMoveDown.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbMoveDown.Name = "tsbMoveDown";
            this.tsbMoveDown.Size = new System.Drawing.Size( 75, 35 );
            this.tsbMoveDown.Text = "Move Down";
            this.tsbMoveDown.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbMoveDown.ToolTipText = "Move selected target columns down";
            this.tsbMoveDown.Click += new System.EventHandler( this.tsbMoveDown_Click );
            // 
            // tsbRemoveAll
            // 
            this.tsbRemoveAll.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbRemoveAll.Image = global::WelmeLio.Editor.WinGUI.Properties.Resources.XSDSchema_RemoveAllButSelectionFromWorkspaceCmd;
            this.tsbRemoveAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbRemoveAll.Name = "tsbRemoveAll";
            this.tsbRemoveAll.Size = new System.Drawing.Size( 77, 35 );
            this.tsbRemoveAll.Text = "Clear Source";
            this.tsbRemoveAll.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbRemoveAll.ToolTipText = "Remove all source columns";
            this.tsbRemoveAll.Click += new System.EventHandler( this.tsbRemoveAll_Click );
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label3.Location = new System.Drawing.Point( 3, 0 );
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size( 84, 118 );
            this.label3.TabIndex = 10;
            this.label3.Text = "Source Columns";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label4.Location = new System.Drawing.Point( 3, 317 );
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size( 84, 28 );
            this.label4.TabIndex = 11;
            this.label4.Text = "Separator";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point( 397, 420 );
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size( 75, 30 );
            this.btnCancel.TabIndex = 11;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnDone
            // 
            this.btnDone.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDone.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnDone.Location = new System.Drawing.Point( 316, 420 );
            this.btnDone.Name = "btnDone";
            this.btnDone.Size = new System.Drawing.Size( 75, 30 );
            this.btnDone.TabIndex = 10;
            this.btnDone.Text = "Merge";
            this.btnDone.UseVisualStyleBackColor = true;
            this.btnDone.Click += new System.EventHandler( this.btnDone_Click );
            // 
            // btnRemove
            // 
            this.btnRemove.Image = global::WelmeLio.Editor.WinGUI.Properties.Resources.DataContainer_MoveNextHS;
            this.btnRemove.Location = new System.Drawing.Point( 245, 150 );
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size( 60, 23 );
            this.btnRemove.TabIndex = 1;
            this.toolTip.SetToolTip( this.btnRemove, "Move selected column(s) from Source to Available" );
            this.btnRemove.UseVisualStyleBackColor = true;
            this.btnRemove.Click += new System.EventHandler( this.btnRemove_Click );
            // 
            // tlpColumns
            // 
            this.tlpColumns.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpColumns.ColumnCount = 4;
            this.tlpColumns.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle() );
            this.tlpColumns.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle( System.Windows.Forms.SizeType.Percent, 50F ) );
            this.tlpColumns.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle() );
            this.tlpColumns.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle( System.Windows.Forms.SizeType.Percent, 50F ) );
            this.tlpColumns.Controls.Add( this.btnAdd, 2, 1 );
            this.tlpColumns.Controls.Add( this.btnRemove, 2, 2 );
            this.tlpColumns.Controls.Add( this.lvSourceColumns, 1, 0 );
            this.tlpColumns.Controls.Add( this.lvAvailableColumns, 3, 0 );
            this.tlpColumns.Controls.Add( this.cbTargetColumn, 1, 6 );
            this.tlpColumns.Controls.Add( this.label2, 0, 6 );
            this.tlpColumns.Controls.Add( this.label3, 0, 0 );
            this.tlpColumns.Controls.Add( this.tbSperator, 1, 5 );
            this.tlpColumns.Controls.Add( this.label4, 0, 5 );
            this.tlpColumns.Controls.Add( this.cbDeleteSource, 1, 4 );
            this.tlpColumns.Location = new System.Drawing.Point( 12, 41 );
            this.tlpColumns.Margin = new System.Windows.Forms.Padding( 0 );
            this.tlpColumns.Name = "tlpColumns";
            this.tlpColumns.RowCount = 7;
            this.tlpColumns.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Percent, 50F ) );
            this.tlpColumns.RowStyles.Add( new System.Windows.Forms.RowStyle() );
            this.tlpColumns.RowStyles.Add( new System.Windows.Forms.RowStyle() );
            this.tlpColumns.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Percent, 50F ) );
            this.tlpColumns.RowStyles.Add( new System.Windows.Forms.RowStyle() );
            this.tlpColumns.RowStyles.Add( new System.Windows.Forms.RowStyle() );
            this.tlpColumns.RowStyles.Add( new System.Windows.Forms.RowStyle() );
            this.tlpColumns.Size = new System.Drawing.Size( 460, 373 );
            this.tlpColumns.TabIndex = 9;
            // 
            // lvSourceColumns
            // 
            this.lvSourceColumns.Columns.AddRange( new System.Windows.Forms.ColumnHeader[] {
            this.lvchSourceColumn} );
            this.lvSourceColumns.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvSourceColumns.FullRowSelect = true;
            this.lvSourceColumns.HideSelection = false;
            this.lvSourceColumns.Location = new System.Drawing.Point( 93, 3 );
            this.lvSourceColumns.Name = "lvSourceColumns";
            this.tlpColumns.SetRowSpan( this.lvSourceColumns, 4 );
            this.lvSourceColumns.Size = new System.Drawing.Size( 146, 288 );
            this.lvSourceColumns.TabIndex = 2;
            this.toolTip.SetToolTip( this.lvSourceColumns, "The column to merge to the target column" );
            this.lvSourceColumns.UseCompatibleStateImageBehavior = false;
            this.lvSourceColumns.View = System.Windows.Forms.View.Details;
            this.lvSourceColumns.SelectedIndexChanged += new System.EventHandler( this.lvSourceColumns_SelectedIndexChanged );
            this.lvSourceColumns.DoubleClick += new System.EventHandler( this.lvSourceColumns_DoubleClick );
            // 
            // lvchSourceColumn
            // 
            this.lvchSourceColumn.Text = "Name";
            this.lvchSourceColumn.Width = 120;
            // 
            // lvAvailableColumns
            // 
            this.lvAvailableColumns.Columns.AddRange( new System.Windows.Forms.ColumnHeader[] {
            this.lvchAvailableColumn} );
            this.lvAvailableColumns.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvAvailableColumns.FullRowSelect = true;
            this.lvAvailableColumns.HideSelection = false;
            this.lvAvailableColumns.Location = new System.Drawing.Point( 311, 3 );
            this.lvAvailableColumns.Name = "lvAvailableColumns";
            this.tlpColumns.SetRowSpan( this.lvAvailableColumns, 4 );
            this.lvAvailableColumns.Size = new System.Drawing.Size( 146, 288 );
            this.lvAvailableColumns.TabIndex = 3;
            this.toolTip.SetToolTip( this.lvAvailableColumns, "The available columns for selection" );
            this.lvAvailableColumns.UseCompatibleStateImageBehavior = false;
            this.lvAvailableColumns.View = System.Windows.Forms.View.Details;
            this.lvAvailableColumns.SelectedIndexChanged += new System.EventHandler( this.lvAvailableColumns_SelectedIndexChanged );
            this.lvAvailableColumns.DoubleClick += new System.EventHandler( this.lvAvailableColumns_DoubleClick );
            // 
            // lvchAvailableColumn
            // 
            this.lvchAvailableColumn.Text = "Name";
            this.lvchAvailableColumn.Width = 120;
            // 
            // tbSperator
            // 
            this.tlpColumns.SetColumnSpan( this.tbSperator, 3 );
            this.tbSperator.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbSperator.Location = new System.Drawing.Point( 93, 320 );
            this.tbSperator.Name = "tbSperator";
            this.tbSperator.SeparatorClass = WelmeLio.Editor.WinGUI.Controls.Control_Separator.Class.Characters;
            this.tbSperator.SeparatorText = ",";
            this.tbSperator.Size = new System.Drawing.Size( 364, 22 );
            this.tbSperator.TabIndex = 12;
            this.toolTip.SetToolTip( this.tbSperator, "Text to place in between the merged columns" );
            this.tbSperator.TextChanged += new System.EventHandler( this.tbSperator_TextChanged );
            // 
            // cbDeleteSource
            // 
            this.cbDeleteSource.AutoSize = true;
            this.cbDeleteSource.Checked = true;
            this.cbDeleteSource.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tlpColumns.SetColumnSpan( this.cbDeleteSource, 2 );
            this.cbDeleteSource.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbDeleteSource.Location = new System.Drawing.Point( 93, 297 );
            this.cbDeleteSource.Name = "cbDeleteSource";
            this.cbDeleteSource.Size = new System.Drawing.Size( 212, 17 );
            this.cbDeleteSource.TabIndex = 13;
            this.cbDeleteSource.Text = "Delete source columns after merge";
            this.cbDeleteSource.UseVisualStyleBackColor = true;
            // 
            // Form_ColumnMerge
            // 
            this.AcceptButton = this.btnDone;
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size( 484, 462 );
            this.Controls.Add( this.tsMain );
            this.Controls.Add( this.btnCancel );
            this.Controls.Add( this.btnDone );
            this.Controls.Add( this.tlpColumns );
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size( 500, 400 );
            this.Name = "Form_ColumnMerge";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Merge Columns";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler( this.Form_ColumnMerge_FormClosing );
            this.Load += new System.EventHandler( this.Form_ColumnMerge_Load );
            this.tsMain.ResumeLayout( false );
            this.tsMain.PerformLayout();
            this.tlpColumns.ResumeLayout( false );
            this.tlpColumns.PerformLayout();
            this.ResumeLayout( false );
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.ComboBox cbTargetColumn;
        private System.Windows.Forms.TableLayoutPanel tlpColumns;
        private System.Windows.Forms.Button btnRemove;
        private System.Windows.Forms.ListView lvSourceColumns;
        private System.Windows.Forms.ListView lvAvailableColumns;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private Controls.Control_Separator tbSperator;
        private System.Windows.Forms.ToolStrip tsMain;
        private System.Windows.Forms.ToolStripButton tsbMoveUp;
        private System.Windows.Forms.ToolStripButton tsbMoveDown;
        private System.Windows.Forms.ToolStripButton tsbRemoveAll;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnDone;
        private System.Windows.Forms.ColumnHeader lvchSourceColumn;
        private System.Windows.Forms.ColumnHeader lvchAvailableColumn;
        private System.Windows.Forms.CheckBox cbDeleteSource;
        private System.Windows.Forms.ToolTip toolTip;
    }
}
