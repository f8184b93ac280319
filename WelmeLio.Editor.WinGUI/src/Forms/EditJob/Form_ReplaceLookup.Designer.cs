namespace WelmeLio.Editor.WinGUI.Forms.EditJob {
    partial class Form_ReplaceLookup {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.tsMain = new WelmeLio.Core.Forms.Controls.ToolStripTransparent();
            this.tsbRemoveAll = new System.Windows.Forms.ToolStripButton();
            this.tsddbPaste = new System.Windows.Forms.ToolStripDropDownButton();
            this.tsmiPasteOver = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiPasteAppend = new System.Windows.Forms.ToolStripMenuItem();
            this.tsddbRow = new System.Windows.Forms.ToolStripDropDownButton();
            this.tsmiRowAppend = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiRowInsert = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiRowInsertBelow = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiRowDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.tsbImport = new System.Windows.Forms.ToolStripButton();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnDone = new System.Windows.Forms.Button();
            this.tlpColumns = new System.Windows.Forms.TableLayoutPanel();
            this.pnlApplyTo = new System.Windows.Forms.Panel();
            this.rbApplyToDocument = new System.Windows.Forms.RadioButton();
            this.rbApplyToSelection = new System.Windows.Forms.RadioButton();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.pnlLookupSource = new System.Windows.Forms.Panel();
            this.editorGridView = new WelmeLio.Core.DynamicTable.Grid.EditorGrid.EditorGridView();
            this.cbMatchCase = new System.Windows.Forms.CheckBox();
            this.cbMatchWholeWord = new System.Windows.Forms.CheckBox();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.tsMain.SuspendLayout();
            this.tlpColumns.SuspendLayout();
            this.pnlApplyTo.SuspendLayout();
            this.pnlLookupSource.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.editorGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // tsMain
            // 
            this.tsMain.BackColor = System.Drawing.Color.Transparent;
            this.tsMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbRemoveAll,
            this.tsddbPaste,
            this.tsddbRow,
            this.tsbImport});
            this.tsMain.Location = new System.Drawing.Point(0, 0);
            this.tsMain.Name = "tsMain";
            this.tsMain.Size = new System.Drawing.Size(484, 38);
            this.tsMain.TabIndex = 4;
            this.tsMain.Text = "Main";
            // 
            // tsbRemoveAll
            // 
            this.tsbRemoveAll.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbRemoveAll.Image = global::WelmeLio.Editor.WinGUI.Properties.Resources.XSDSchema_RemoveAllButSelectionFromWorkspaceCmd;
            this.tsbRemoveAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbRemoveAll.Name = "tsbRemoveAll";
            this.tsbRemoveAll.Size = new System.Drawing.Size(59, 35);
            this.tsbRemoveAll.Text = "Clear List";
            this.tsbRemoveAll.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbRemoveAll.ToolTipText = "Remove all the target columns";
            this.tsbRemoveAll.Click += new System.EventHandler(this.tsbRemoveAll_Click);
            // 
            // tsddbPaste
            // 
            this.tsddbPaste.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiPasteOver,
            this.tsmiPasteAppend});
            this.tsddbPaste.Image = global::WelmeLio.Editor.WinGUI.Properties.Resources.PasteHS;
            this.tsddbPaste.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsddbPaste.Name = "tsddbPaste";
            this.tsddbPaste.Size = new System.Drawing.Size(48, 35);
            this.tsddbPaste.Text = "Paste";
            this.tsddbPaste.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // tsmiPasteOver
            // 
            this.tsmiPasteOver.Name = "tsmiPasteOver";
            this.tsmiPasteOver.Size = new System.Drawing.Size(157, 22);
            this.tsmiPasteOver.Text = "Over";
            this.tsmiPasteOver.Click += new System.EventHandler(this.tsmiPasteOver_Click);
            // 
            // tsmiPasteAppend
            // 
            this.tsmiPasteAppend.Name = "tsmiPasteAppend";
            this.tsmiPasteAppend.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.V)));
            this.tsmiPasteAppend.Size = new System.Drawing.Size(157, 22);
            this.tsmiPasteAppend.Text = "Append";
            this.tsmiPasteAppend.Click += new System.EventHandler(this.tsmiPasteAppend_Click);
            // 
            // tsddbRow
            // 
            this.tsddbRow.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiRowAppend,
            this.tsmiRowInsert,
            this.tsmiRowInsertBelow,
            this.toolStripSeparator1,
            this.tsmiRowDelete});
            this.tsddbRow.Image = global::WelmeLio.Editor.WinGUI.Properties.Resources.DuplicateBelow;
            this.tsddbRow.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsddbRow.Name = "tsddbRow";
            this.tsddbRow.Size = new System.Drawing.Size(43, 35);
            this.tsddbRow.Text = "Row";
            this.tsddbRow.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // tsmiRowAppend
            // 
            this.tsmiRowAppend.Image = global::WelmeLio.Editor.WinGUI.Properties.Resources.AppendRow;
            this.tsmiRowAppend.Name = "tsmiRowAppend";
            this.tsmiRowAppend.Size = new System.Drawing.Size(138, 22);
            this.tsmiRowAppend.Text = "Append";
            this.tsmiRowAppend.Click += new System.EventHandler(this.tsmiRowAppend_Click);
            // 
            // tsmiRowInsert
            // 
            this.tsmiRowInsert.Image = global::WelmeLio.Editor.WinGUI.Properties.Resources.InsertRows_Above;
            this.tsmiRowInsert.Name = "tsmiRowInsert";
            this.tsmiRowInsert.ShortcutKeys = System.Windows.Forms.Keys.Insert;
            this.tsmiRowInsert.Size = new System.Drawing.Size(138, 22);
            this.tsmiRowInsert.Text = "Insert";
            this.tsmiRowInsert.Click += new System.EventHandler(this.tsmiRowInsert_Click);
            // 
            // tsmiRowInsertBelow
            // 
            this.tsmiRowInsertBelow.Image = global::WelmeLio.Editor.WinGUI.Properties.Resources.InsertRows_Below;
            this.tsmiRowInsertBelow.Name = "tsmiRowInsertBelow";
            this.tsmiRowInsertBelow.Size = new System.Drawing.Size(138, 22);
            this.tsmiRowInsertBelow.Text = "Insert Below";
            this.tsmiRowInsertBelow.Click += new System.EventHandler(this.tsmiRowInsertBelow_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(135, 6);
            // 
            // tsmiRowDelete
            // 
            this.tsmiRowDelete.Image = global::WelmeLio.Editor.WinGUI.Properties.Resources.DeleteHS;
            this.tsmiRowDelete.Name = "tsmiRowDelete";
            this.tsmiRowDelete.ShortcutKeys = System.Windows.Forms.Keys.Delete;
            this.tsmiRowDelete.Size = new System.Drawing.Size(138, 22);
            this.tsmiRowDelete.Text = "Delete";
            this.tsmiRowDelete.Click += new System.EventHandler(this.tsmiRowDelete_Click);
            // 
            // tsbImport
            // 
            this.tsbImport.Image = global::WelmeLio.Editor.WinGUI.Properties.Resources.PreviousPageHS;
            this.tsbImport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbImport.Name = "tsbImport";
            this.tsbImport.Size = new System.Drawing.Size(47, 35);
            this.tsbImport.Text = "Import";
            this.tsbImport.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbImport.ToolTipText = "Import Lookup List";
            this.tsbImport.Click += new System.EventHandler(this.tsbImport_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(400, 420);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 30);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnDone
            // 
            this.btnDone.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDone.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnDone.Location = new System.Drawing.Point(319, 420);
            this.btnDone.Name = "btnDone";
            this.btnDone.Size = new System.Drawing.Size(75, 30);
            this.btnDone.TabIndex = 6;
            this.btnDone.Text = "Replace";
            this.btnDone.UseVisualStyleBackColor = true;
            this.btnDone.Click += new System.EventHandler(this.btnDone_Click);
            // 
            // tlpColumns
            // 
            this.tlpColumns.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpColumns.ColumnCount = 4;
            this.tlpColumns.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpColumns.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpColumns.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpColumns.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpColumns.Controls.Add(this.label1, 0, 1);
            this.tlpColumns.Controls.Add(this.pnlApplyTo, 1, 2);
            this.tlpColumns.Controls.Add(this.label4, 0, 2);
            this.tlpColumns.Controls.Add(this.label3, 0, 0);
            this.tlpColumns.Controls.Add(this.pnlLookupSource, 1, 0);
            this.tlpColumns.Controls.Add(this.cbMatchCase, 1, 1);
            this.tlpColumns.Controls.Add(this.cbMatchWholeWord, 2, 1);
            this.tlpColumns.Location = new System.Drawing.Point(4, 41);
            this.tlpColumns.Margin = new System.Windows.Forms.Padding(0);
            this.tlpColumns.Name = "tlpColumns";
            this.tlpColumns.RowCount = 3;
            this.tlpColumns.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpColumns.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpColumns.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpColumns.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpColumns.Size = new System.Drawing.Size(471, 373);
            this.tlpColumns.TabIndex = 5;
            // 
            // pnlApplyTo
            // 
            this.tlpColumns.SetColumnSpan(this.pnlApplyTo, 3);
            this.pnlApplyTo.Controls.Add(this.rbApplyToDocument);
            this.pnlApplyTo.Controls.Add(this.rbApplyToSelection);
            this.pnlApplyTo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlApplyTo.Location = new System.Drawing.Point(56, 345);
            this.pnlApplyTo.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.pnlApplyTo.Name = "pnlApplyTo";
            this.pnlApplyTo.Size = new System.Drawing.Size(412, 28);
            this.pnlApplyTo.TabIndex = 8;
            // 
            // rbApplyToDocument
            // 
            this.rbApplyToDocument.AutoSize = true;
            this.rbApplyToDocument.Location = new System.Drawing.Point(0, 6);
            this.rbApplyToDocument.Name = "rbApplyToDocument";
            this.rbApplyToDocument.Size = new System.Drawing.Size(108, 17);
            this.rbApplyToDocument.TabIndex = 16;
            this.rbApplyToDocument.TabStop = true;
            this.rbApplyToDocument.Text = "Whole Document";
            this.toolTip.SetToolTip(this.rbApplyToDocument, "Apply the fill to the whole document");
            this.rbApplyToDocument.UseVisualStyleBackColor = true;
            // 
            // rbApplyToSelection
            // 
            this.rbApplyToSelection.AutoSize = true;
            this.rbApplyToSelection.Location = new System.Drawing.Point(125, 6);
            this.rbApplyToSelection.Name = "rbApplyToSelection";
            this.rbApplyToSelection.Size = new System.Drawing.Size(92, 17);
            this.rbApplyToSelection.TabIndex = 17;
            this.rbApplyToSelection.TabStop = true;
            this.rbApplyToSelection.Text = "Selected Cells";
            this.toolTip.SetToolTip(this.rbApplyToSelection, "Apply the fill to the selected rows");
            this.rbApplyToSelection.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label4.Location = new System.Drawing.Point(0, 345);
            this.label4.Margin = new System.Windows.Forms.Padding(0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 28);
            this.label4.TabIndex = 15;
            this.label4.Text = "Apply To";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label3.Location = new System.Drawing.Point(0, 3);
            this.label3.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 319);
            this.label3.TabIndex = 10;
            this.label3.Text = "Value List";
            // 
            // pnlLookupSource
            // 
            this.tlpColumns.SetColumnSpan(this.pnlLookupSource, 3);
            this.pnlLookupSource.Controls.Add(this.editorGridView);
            this.pnlLookupSource.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlLookupSource.Location = new System.Drawing.Point(56, 3);
            this.pnlLookupSource.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.pnlLookupSource.Name = "pnlLookupSource";
            this.pnlLookupSource.Size = new System.Drawing.Size(412, 319);
            this.pnlLookupSource.TabIndex = 14;
            // 
            // editorGridView
            // 
            this.editorGridView.AlternatingBackColor = System.Drawing.Color.Honeydew;
            this.editorGridView.AutoHeightMode = WelmeLio.Core.DynamicTable.Grid.EditorGrid.EditorGridView.AutoHeight.DropDown;
            this.editorGridView.BackColor = System.Drawing.SystemColors.Window;
            this.editorGridView.DataSource = null;
            this.editorGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.editorGridView.Location = new System.Drawing.Point(0, 0);
            this.editorGridView.Margin = new System.Windows.Forms.Padding(0);
            this.editorGridView.Name = "editorGridView";
            this.editorGridView.PreviewAdjustmentDelegate = null;
            this.editorGridView.PreviewHighlightColor = System.Drawing.Color.Yellow;
            this.editorGridView.ReadOnly = false;
            this.editorGridView.ShowLineNumbers = true;
            this.editorGridView.Size = new System.Drawing.Size(412, 319);
            this.editorGridView.TabIndex = 0;
            this.editorGridView.Text = "editorGridView";
            // 
            // cbMatchCase
            // 
            this.cbMatchCase.AutoSize = true;
            this.cbMatchCase.Location = new System.Drawing.Point(56, 325);
            this.cbMatchCase.Name = "cbMatchCase";
            this.cbMatchCase.Size = new System.Drawing.Size(83, 17);
            this.cbMatchCase.TabIndex = 19;
            this.cbMatchCase.Text = "Match Case";
            this.cbMatchCase.UseVisualStyleBackColor = true;
            // 
            // cbMatchWholeWord
            // 
            this.cbMatchWholeWord.AutoSize = true;
            this.cbMatchWholeWord.Location = new System.Drawing.Point(145, 325);
            this.cbMatchWholeWord.Name = "cbMatchWholeWord";
            this.cbMatchWholeWord.Size = new System.Drawing.Size(119, 17);
            this.cbMatchWholeWord.TabIndex = 20;
            this.cbMatchWholeWord.Text = "Match Whole Word";
            this.cbMatchWholeWord.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Location = new System.Drawing.Point(0, 322);
            this.label1.Margin = new System.Windows.Forms.Padding(0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 23);
            this.label1.TabIndex = 21;
            this.label1.Text = "Options";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Form_ReplaceLookup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(484, 462);
            this.Controls.Add(this.tsMain);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnDone);
            this.Controls.Add(this.tlpColumns);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(500, 400);
            this.Name = "Form_ReplaceLookup";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Replace Lookup";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_ReplaceLookup_FormClosing);
            this.Load += new System.EventHandler(this.Form_ReplaceLookup_Load);
            this.tsMain.ResumeLayout(false);
            this.tsMain.PerformLayout();
            this.tlpColumns.ResumeLayout(false);
            this.tlpColumns.PerformLayout();
            this.pnlApplyTo.ResumeLayout(false);
            this.pnlApplyTo.PerformLayout();
            this.pnlLookupSource.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.editorGridView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private WelmeLio.Core.Forms.Controls.ToolStripTransparent tsMain;
        private System.Windows.Forms.ToolStripButton tsbRemoveAll;
        private System.Windows.Forms.TableLayoutPanel tlpColumns;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnDone;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.Panel pnlLookupSource;
        private Core.DynamicTable.Grid.EditorGrid.EditorGridView editorGridView;
        private System.Windows.Forms.ToolStripDropDownButton tsddbPaste;
        private System.Windows.Forms.ToolStripMenuItem tsmiPasteOver;
        private System.Windows.Forms.ToolStripMenuItem tsmiPasteAppend;
        private System.Windows.Forms.ToolStripDropDownButton tsddbRow;
        private System.Windows.Forms.ToolStripMenuItem tsmiRowAppend;
        private System.Windows.Forms.ToolStripMenuItem tsmiRowInsert;
        private System.Windows.Forms.ToolStripMenuItem tsmiRowInsertBelow;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem tsmiRowDelete;
        private System.Windows.Forms.ToolStripButton tsbImport;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.RadioButton rbApplyToDocument;
        private System.Windows.Forms.RadioButton rbApplyToSelection;
        private System.Windows.Forms.Panel pnlApplyTo;
        private System.Windows.Forms.CheckBox cbMatchCase;
        private System.Windows.Forms.CheckBox cbMatchWholeWord;
        private System.Windows.Forms.Label label1;
    }
}
