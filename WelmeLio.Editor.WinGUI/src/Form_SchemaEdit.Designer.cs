namespace WelmeLio.Editor.WinGUI
{
    partial class Form_SchemaEdit
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btnDone;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.ToolStrip tbMain;
        private System.Windows.Forms.ToolStripButton tbbAdd;
        private System.Windows.Forms.ToolStripButton tbbRemove;
        private System.Windows.Forms.ToolStripButton tbbUp;
        private System.Windows.Forms.ToolStripButton tbbDown;
        private System.Windows.Forms.SplitContainer splitContainer;
        private System.Windows.Forms.ListView lvColumns;
        private System.Windows.Forms.ColumnHeader lvcName;
        private System.Windows.Forms.ColumnHeader lvcType;
        private System.Windows.Forms.PropertyGrid pgEditColumn;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.ToolStripButton tbbDuplicate;
        private System.Windows.Forms.ColumnHeader lvcTextEditor;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tbbSaveAsTemplate;
        private System.Windows.Forms.ToolStripSplitButton tbbApplyTemplate;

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
            this.components = new System.ComponentModel.Container();
            this.btnDone = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.tbMain = new System.Windows.Forms.ToolStrip();
            this.tbbAdd = new System.Windows.Forms.ToolStripButton();
            this.tbbDuplicate = new System.Windows.Forms.ToolStripButton();
            this.tbbRemove = new System.Windows.Forms.ToolStripButton();
            this.tbbUp = new System.Windows.Forms.ToolStripButton();
            this.tbbDown = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tbbApplyTemplate = new System.Windows.Forms.ToolStripSplitButton();
            this.tbbSaveAsTemplate = new System.Windows.Forms.ToolStripButton();
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.lvColumns = new System.Windows.Forms.ListView();
            this.lvcName = new System.Windows.Forms.ColumnHeader();
            this.lvcType = new System.Windows.Forms.ColumnHeader();
            this.lvcTextEditor = new System.Windows.Forms.ColumnHeader();
            this.pgEditColumn = new System.Windows.Forms.PropertyGrid();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.tbMain.SuspendLayout();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnDone
            // 
            this.btnDone.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDone.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnDone.Location = new System.Drawing.Point(426, 427);
            this.btnDone.Name = "btnDone";
            this.btnDone.Size = new System.Drawing.Size(75, 23);
            this.btnDone.TabIndex = 6;
            this.btnDone.Text = "Done";
            this.btnDone.Click += new System.EventHandler(this.btnDone_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(507, 427);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // tbMain
            // 
            this.tbMain.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tbMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tbbAdd,
            this.tbbDuplicate,
            this.tbbRemove,
            this.tbbUp,
            this.tbbDown,
            this.toolStripSeparator1,
            this.tbbApplyTemplate,
            this.tbbSaveAsTemplate});
            this.tbMain.Location = new System.Drawing.Point(0, 0);
            this.tbMain.Name = "tbMain";
            this.tbMain.Size = new System.Drawing.Size(594, 38);
            this.tbMain.TabIndex = 11;
            // 
            // tbbAdd
            // 
            this.tbbAdd.AutoToolTip = false;
            this.tbbAdd.Image = global::WelmeLio.Editor.WinGUI.Properties.Resources.NewDocumentHS;
            this.tbbAdd.Name = "tbbAdd";
            this.tbbAdd.Size = new System.Drawing.Size(33, 35);
            this.tbbAdd.Text = "Add";
            this.tbbAdd.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tbbAdd.ToolTipText = "Add a new column";
            this.tbbAdd.Click += new System.EventHandler(this.tbbAdd_Click);
            // 
            // tbbDuplicate
            // 
            this.tbbDuplicate.Image = global::WelmeLio.Editor.WinGUI.Properties.Resources.CopyHS;
            this.tbbDuplicate.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbbDuplicate.Name = "tbbDuplicate";
            this.tbbDuplicate.Size = new System.Drawing.Size(61, 35);
            this.tbbDuplicate.Text = "Duplicate";
            this.tbbDuplicate.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tbbDuplicate.ToolTipText = "Duplicate the selected columns";
            this.tbbDuplicate.Click += new System.EventHandler(this.tbbDuplicate_Click);
            // 
            // tbbRemove
            // 
            this.tbbRemove.AutoToolTip = false;
            this.tbbRemove.Image = global::WelmeLio.Editor.WinGUI.Properties.Resources.DeleteHS;
            this.tbbRemove.Name = "tbbRemove";
            this.tbbRemove.Size = new System.Drawing.Size(54, 35);
            this.tbbRemove.Text = "Remove";
            this.tbbRemove.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tbbRemove.ToolTipText = "Remove the selected columns";
            this.tbbRemove.Click += new System.EventHandler(this.tbbRemove_Click);
            // 
            // tbbUp
            // 
            this.tbbUp.AutoToolTip = false;
            this.tbbUp.Image = global::WelmeLio.Editor.WinGUI.Properties.Resources.MoveUpHS;
            this.tbbUp.Name = "tbbUp";
            this.tbbUp.Size = new System.Drawing.Size(59, 35);
            this.tbbUp.Text = "Move Up";
            this.tbbUp.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tbbUp.ToolTipText = "Move the selected columns up (left)";
            this.tbbUp.Click += new System.EventHandler(this.tbbUp_Click);
            // 
            // tbbDown
            // 
            this.tbbDown.AutoToolTip = false;
            this.tbbDown.Image = global::WelmeLio.Editor.WinGUI.Properties.Resources.MoveDownHS;
            this.tbbDown.Name = "tbbDown";
            this.tbbDown.Size = new System.Drawing.Size(75, 35);
            this.tbbDown.Text = "Move Down";
            this.tbbDown.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tbbDown.ToolTipText = "Move the selected columns down (right)";
            this.tbbDown.Click += new System.EventHandler(this.tbbDown_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 38);
            // 
            // tbbApplyTemplate
            // 
            this.tbbApplyTemplate.Image = global::WelmeLio.Editor.WinGUI.Properties.Resources.ApplyLayout;
            this.tbbApplyTemplate.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbbApplyTemplate.Name = "tbbApplyTemplate";
            this.tbbApplyTemplate.Size = new System.Drawing.Size(107, 35);
            this.tbbApplyTemplate.Text = "Apply Template";
            this.tbbApplyTemplate.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tbbApplyTemplate.ToolTipText = "Apply an existing Template the the current Columns";
            // 
            // tbbSaveAsTemplate
            // 
            this.tbbSaveAsTemplate.Image = global::WelmeLio.Editor.WinGUI.Properties.Resources.saveHS;
            this.tbbSaveAsTemplate.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbbSaveAsTemplate.Name = "tbbSaveAsTemplate";
            this.tbbSaveAsTemplate.Size = new System.Drawing.Size(102, 35);
            this.tbbSaveAsTemplate.Text = "Save as Template";
            this.tbbSaveAsTemplate.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tbbSaveAsTemplate.ToolTipText = "Save the Columns as a Template";
            this.tbbSaveAsTemplate.Click += new System.EventHandler(this.tbbSaveAsTemplate_Click);
            // 
            // splitContainer
            // 
            this.splitContainer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainer.Location = new System.Drawing.Point(12, 41);
            this.splitContainer.Name = "splitContainer";
            // 
            // splitContainer.Panel1
            // 
            this.splitContainer.Panel1.Controls.Add(this.lvColumns);
            // 
            // splitContainer.Panel2
            // 
            this.splitContainer.Panel2.Controls.Add(this.pgEditColumn);
            this.splitContainer.Size = new System.Drawing.Size(570, 380);
            this.splitContainer.SplitterDistance = 351;
            this.splitContainer.SplitterWidth = 6;
            this.splitContainer.TabIndex = 12;
            // 
            // lvColumns
            // 
            this.lvColumns.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.lvcName,
            this.lvcType,
            this.lvcTextEditor});
            this.lvColumns.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvColumns.FullRowSelect = true;
            this.lvColumns.HideSelection = false;
            this.lvColumns.Location = new System.Drawing.Point(0, 0);
            this.lvColumns.Name = "lvColumns";
            this.lvColumns.Size = new System.Drawing.Size(351, 380);
            this.lvColumns.TabIndex = 11;
            this.lvColumns.UseCompatibleStateImageBehavior = false;
            this.lvColumns.View = System.Windows.Forms.View.Details;
            this.lvColumns.SelectedIndexChanged += new System.EventHandler(this.lvColumns_SelectedIndexChanged);
            // 
            // lvcName
            // 
            this.lvcName.Text = "Name";
            this.lvcName.Width = 150;
            // 
            // lvcType
            // 
            this.lvcType.Text = "Type";
            this.lvcType.Width = 80;
            // 
            // lvcTextEditor
            // 
            this.lvcTextEditor.Text = "Text Editor";
            this.lvcTextEditor.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.lvcTextEditor.Width = 75;
            // 
            // pgEditColumn
            // 
            this.pgEditColumn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pgEditColumn.LineColor = System.Drawing.SystemColors.ScrollBar;
            this.pgEditColumn.Location = new System.Drawing.Point(0, 0);
            this.pgEditColumn.Name = "pgEditColumn";
            this.pgEditColumn.Size = new System.Drawing.Size(213, 380);
            this.pgEditColumn.TabIndex = 13;
            // 
            // Form_SchemaEdit
            // 
            this.AcceptButton = this.btnDone;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(594, 462);
            this.Controls.Add(this.splitContainer);
            this.Controls.Add(this.tbMain);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnDone);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(400, 300);
            this.Name = "Form_SchemaEdit";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Edit Columns";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form_EditSchema_FormClosed);
            this.Load += new System.EventHandler(this.EditSchemaDialog_Load);
            this.tbMain.ResumeLayout(false);
            this.tbMain.PerformLayout();
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            this.splitContainer.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
