namespace WelmeLio.Editor.WinGUI.Forms.EditJob
{
	partial class Form_FillLookup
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
			this.components = new System.ComponentModel.Container();
			this.tsMain = new WelmeLio.Core.Forms.Controls.ToolStripTransparent();
			this.tsbRemoveAll = new System.Windows.Forms.ToolStripButton();
			this.tsddbPaste = new System.Windows.Forms.ToolStripDropDownButton();
			this.tsmiPasteOver = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiPasteAppend = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiPasteTransparent = new System.Windows.Forms.ToolStripMenuItem();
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
			this.pnlMissing = new System.Windows.Forms.Panel();
			this.rbMissingLeave = new System.Windows.Forms.RadioButton();
			this.rbMissingSetValue = new System.Windows.Forms.RadioButton();
			this.tbMissingValue = new System.Windows.Forms.TextBox();
			this.pnlApplyTo = new System.Windows.Forms.Panel();
			this.rbApplyToDocument = new System.Windows.Forms.RadioButton();
			this.rbApplyToSelection = new System.Windows.Forms.RadioButton();
			this.label5 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.cbLookupColumn = new System.Windows.Forms.ComboBox();
			this.cbFillColumn = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.pnlLookupSource = new System.Windows.Forms.Panel();
			this.editorGridView = new WelmeLio.Core.DynamicTable.Grid.EditorGrid.EditorGridView();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.cbFillTransparent = new System.Windows.Forms.CheckBox();
			this.tsMain.SuspendLayout();
			this.tlpColumns.SuspendLayout();
			this.pnlMissing.SuspendLayout();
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
            this.tsmiPasteAppend,
            this.tsmiPasteTransparent});
			this.tsddbPaste.Image = WelmeLio.Editor.WinGUI.Properties.Resources.PasteHS;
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
			// tsmiPasteTransparent
			// 
			this.tsmiPasteTransparent.Name = "tsmiPasteTransparent";
			this.tsmiPasteTransparent.Size = new System.Drawing.Size(157, 22);
			this.tsmiPasteTransparent.Text = "Transparent";
			this.tsmiPasteTransparent.Click += new System.EventHandler(this.tsmiPasteTransparent_Click);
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
			this.tsbImport.Image = ((System.Drawing.Image)(WelmeLio.Editor.WinGUI.Properties.Resources.PreviousPageHS));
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
			this.btnDone.Text = "Fill";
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
			this.tlpColumns.Controls.Add(this.pnlMissing, 1, 3);
			this.tlpColumns.Controls.Add(this.pnlApplyTo, 1, 5);
			this.tlpColumns.Controls.Add(this.label5, 0, 3);
			this.tlpColumns.Controls.Add(this.label4, 0, 5);
			this.tlpColumns.Controls.Add(this.cbLookupColumn, 1, 0);
			this.tlpColumns.Controls.Add(this.cbFillColumn, 1, 1);
			this.tlpColumns.Controls.Add(this.label1, 0, 0);
			this.tlpColumns.Controls.Add(this.label2, 0, 1);
			this.tlpColumns.Controls.Add(this.label3, 0, 2);
			this.tlpColumns.Controls.Add(this.pnlLookupSource, 1, 2);
			this.tlpColumns.Controls.Add(this.cbFillTransparent, 1, 4);
			this.tlpColumns.Location = new System.Drawing.Point(4, 41);
			this.tlpColumns.Margin = new System.Windows.Forms.Padding(0);
			this.tlpColumns.Name = "tlpColumns";
			this.tlpColumns.RowCount = 6;
			this.tlpColumns.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpColumns.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpColumns.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tlpColumns.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpColumns.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpColumns.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpColumns.Size = new System.Drawing.Size(471, 373);
			this.tlpColumns.TabIndex = 5;
			// 
			// pnlMissing
			// 
			this.tlpColumns.SetColumnSpan(this.pnlMissing, 3);
			this.pnlMissing.Controls.Add(this.rbMissingLeave);
			this.pnlMissing.Controls.Add(this.rbMissingSetValue);
			this.pnlMissing.Controls.Add(this.tbMissingValue);
			this.pnlMissing.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlMissing.Location = new System.Drawing.Point(117, 294);
			this.pnlMissing.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
			this.pnlMissing.Name = "pnlMissing";
			this.pnlMissing.Size = new System.Drawing.Size(351, 28);
			this.pnlMissing.TabIndex = 8;
			// 
			// rbMissingLeave
			// 
			this.rbMissingLeave.AutoSize = true;
			this.rbMissingLeave.Location = new System.Drawing.Point(0, 6);
			this.rbMissingLeave.Name = "rbMissingLeave";
			this.rbMissingLeave.Size = new System.Drawing.Size(55, 17);
			this.rbMissingLeave.TabIndex = 19;
			this.rbMissingLeave.TabStop = true;
			this.rbMissingLeave.Text = "Leave";
			this.toolTip.SetToolTip(this.rbMissingLeave, "Leave the existing value if a lookup cannot be found");
			this.rbMissingLeave.UseVisualStyleBackColor = true;
			// 
			// rbMissingSetValue
			// 
			this.rbMissingSetValue.AutoSize = true;
			this.rbMissingSetValue.Location = new System.Drawing.Point(125, 6);
			this.rbMissingSetValue.Name = "rbMissingSetValue";
			this.rbMissingSetValue.Size = new System.Drawing.Size(56, 17);
			this.rbMissingSetValue.TabIndex = 20;
			this.rbMissingSetValue.TabStop = true;
			this.rbMissingSetValue.Text = "Set to:";
			this.rbMissingSetValue.UseVisualStyleBackColor = true;
			// 
			// tbMissingValue
			// 
			this.tbMissingValue.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.tbMissingValue.Location = new System.Drawing.Point(212, 4);
			this.tbMissingValue.Name = "tbMissingValue";
			this.tbMissingValue.Size = new System.Drawing.Size(139, 20);
			this.tbMissingValue.TabIndex = 21;
			this.toolTip.SetToolTip(this.tbMissingValue, "The value to place in the Fill Column if a lookup cannot be found");
			// 
			// pnlApplyTo
			// 
			this.tlpColumns.SetColumnSpan(this.pnlApplyTo, 3);
			this.pnlApplyTo.Controls.Add(this.rbApplyToDocument);
			this.pnlApplyTo.Controls.Add(this.rbApplyToSelection);
			this.pnlApplyTo.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlApplyTo.Location = new System.Drawing.Point(117, 345);
			this.pnlApplyTo.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
			this.pnlApplyTo.Name = "pnlApplyTo";
			this.pnlApplyTo.Size = new System.Drawing.Size(351, 28);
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
			this.rbApplyToSelection.Size = new System.Drawing.Size(97, 17);
			this.rbApplyToSelection.TabIndex = 17;
			this.rbApplyToSelection.TabStop = true;
			this.rbApplyToSelection.Text = "Selected Rows";
			this.toolTip.SetToolTip(this.rbApplyToSelection, "Apply the fill to the selected rows");
			this.rbApplyToSelection.UseVisualStyleBackColor = true;
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Dock = System.Windows.Forms.DockStyle.Fill;
			this.label5.Location = new System.Drawing.Point(0, 294);
			this.label5.Margin = new System.Windows.Forms.Padding(0);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(114, 28);
			this.label5.TabIndex = 18;
			this.label5.Text = "Missing Lookup Action";
			this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Dock = System.Windows.Forms.DockStyle.Fill;
			this.label4.Location = new System.Drawing.Point(0, 345);
			this.label4.Margin = new System.Windows.Forms.Padding(0);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(114, 28);
			this.label4.TabIndex = 15;
			this.label4.Text = "Apply To";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cbLookupColumn
			// 
			this.tlpColumns.SetColumnSpan(this.cbLookupColumn, 2);
			this.cbLookupColumn.Dock = System.Windows.Forms.DockStyle.Fill;
			this.cbLookupColumn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbLookupColumn.FormattingEnabled = true;
			this.cbLookupColumn.Location = new System.Drawing.Point(117, 3);
			this.cbLookupColumn.Name = "cbLookupColumn";
			this.cbLookupColumn.Size = new System.Drawing.Size(202, 21);
			this.cbLookupColumn.TabIndex = 6;
			this.toolTip.SetToolTip(this.cbLookupColumn, "The column to use as a lookvalue in the Value List");
			this.cbLookupColumn.SelectedIndexChanged += new System.EventHandler(this.cbLookupColumn_SelectedIndexChanged);
			// 
			// cbFillColumn
			// 
			this.tlpColumns.SetColumnSpan(this.cbFillColumn, 2);
			this.cbFillColumn.Dock = System.Windows.Forms.DockStyle.Fill;
			this.cbFillColumn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbFillColumn.FormattingEnabled = true;
			this.cbFillColumn.Location = new System.Drawing.Point(117, 30);
			this.cbFillColumn.Name = "cbFillColumn";
			this.cbFillColumn.Size = new System.Drawing.Size(202, 21);
			this.cbFillColumn.TabIndex = 7;
			this.toolTip.SetToolTip(this.cbFillColumn, "The column in which to place the looked up value");
			this.cbFillColumn.SelectedIndexChanged += new System.EventHandler(this.cbFillColumn_SelectedIndexChanged);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.label1.Location = new System.Drawing.Point(0, 0);
			this.label1.Margin = new System.Windows.Forms.Padding(0);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(114, 27);
			this.label1.TabIndex = 8;
			this.label1.Text = "Lookup Column";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.label2.Location = new System.Drawing.Point(0, 27);
			this.label2.Margin = new System.Windows.Forms.Padding(0);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(114, 27);
			this.label2.TabIndex = 9;
			this.label2.Text = "Fill Column";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.label3.Location = new System.Drawing.Point(0, 57);
			this.label3.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(114, 237);
			this.label3.TabIndex = 10;
			this.label3.Text = "Value List";
			// 
			// pnlLookupSource
			// 
			this.tlpColumns.SetColumnSpan(this.pnlLookupSource, 3);
			this.pnlLookupSource.Controls.Add(this.editorGridView);
			this.pnlLookupSource.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlLookupSource.Location = new System.Drawing.Point(117, 57);
			this.pnlLookupSource.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
			this.pnlLookupSource.Name = "pnlLookupSource";
			this.pnlLookupSource.Size = new System.Drawing.Size(351, 237);
			this.pnlLookupSource.TabIndex = 14;
			// 
			// editorGridView
			// 
			this.editorGridView.AlternatingBackColor = System.Drawing.Color.Honeydew;
			this.editorGridView.AutoHeightMode = WelmeLio.Core.DynamicTable.Grid.EditorGrid.EditorGridView.AutoHeight.ContentsWrap;
			this.editorGridView.BackColor = System.Drawing.SystemColors.Window;
			this.editorGridView.DataSource = null;
			this.editorGridView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.editorGridView.ForeColorML = System.Drawing.Color.Blue;
			this.editorGridView.Location = new System.Drawing.Point(0, 0);
			this.editorGridView.Margin = new System.Windows.Forms.Padding(0);
			this.editorGridView.Name = "editorGridView";
			this.editorGridView.PreviewAdjustmentDelegate = null;
			this.editorGridView.PreviewHighlightColor = System.Drawing.Color.Yellow;
			this.editorGridView.ReadOnly = false;
			this.editorGridView.ShowLineNumbers = true;
			this.editorGridView.Size = new System.Drawing.Size(351, 237);
			this.editorGridView.TabIndex = 0;
			this.editorGridView.Text = "editorGridView";
			// 
			// cbFillTransparent
			// 
			this.cbFillTransparent.AutoSize = true;
			this.tlpColumns.SetColumnSpan(this.cbFillTransparent, 3);
			this.cbFillTransparent.Dock = System.Windows.Forms.DockStyle.Fill;
			this.cbFillTransparent.Location = new System.Drawing.Point(117, 325);
			this.cbFillTransparent.Name = "cbFillTransparent";
			this.cbFillTransparent.Size = new System.Drawing.Size(351, 17);
			this.cbFillTransparent.TabIndex = 19;
			this.cbFillTransparent.Text = "Fill Transparent";
			this.toolTip.SetToolTip(this.cbFillTransparent, "Do not overwrite the target cell with empty, if the lookup value is empty");
			this.cbFillTransparent.UseVisualStyleBackColor = true;
            // 
            // Form_FillLookup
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
			this.Name = "Form_FillLookup";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Fill Lookup";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_FillLookup_FormClosing);
			this.Load += new System.EventHandler(this.Form_FillLookup_Load);
			this.tsMain.ResumeLayout(false);
			this.tsMain.PerformLayout();
			this.tlpColumns.ResumeLayout(false);
			this.tlpColumns.PerformLayout();
			this.pnlMissing.ResumeLayout(false);
			this.pnlMissing.PerformLayout();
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
		private System.Windows.Forms.ComboBox cbLookupColumn;
		private System.Windows.Forms.ComboBox cbFillColumn;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ToolTip toolTip;
		private System.Windows.Forms.Panel pnlLookupSource;
		private WelmeLio.Core.DynamicTable.Grid.EditorGrid.EditorGridView editorGridView;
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
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.RadioButton rbMissingLeave;
		private System.Windows.Forms.RadioButton rbMissingSetValue;
		private System.Windows.Forms.TextBox tbMissingValue;
		private System.Windows.Forms.Panel pnlApplyTo;
		private System.Windows.Forms.Panel pnlMissing;
		private System.Windows.Forms.ToolStripMenuItem tsmiPasteTransparent;
		private System.Windows.Forms.CheckBox cbFillTransparent;
	}
}
