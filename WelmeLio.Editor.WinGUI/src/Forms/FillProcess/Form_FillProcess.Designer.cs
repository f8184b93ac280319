namespace WelmeLio.Editor.WinGUI.Forms.FillProcess
{
    /// <summary>
    /// Defines a dialog for filling a column with a value calculated from other columns
    /// within a row.
    /// </summary>
    public partial class Form_FillProcess
    {
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region . Component Designer generated code .

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnDone = new System.Windows.Forms.Button();
            this.tlpColumns = new System.Windows.Forms.TableLayoutPanel();
            this.pnlApplyTo = new System.Windows.Forms.Panel();
            this.rbApplyToDocument = new System.Windows.Forms.RadioButton();
            this.rbApplyToSelection = new System.Windows.Forms.RadioButton();
            this.label4 = new System.Windows.Forms.Label();
            this.cbFillColumn = new System.Windows.Forms.ComboBox();
            this.cbFillOperation = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.pnlOperationParameters = new System.Windows.Forms.Panel();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.tlpColumns.SuspendLayout();
            this.pnlApplyTo.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(300, 219);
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
            this.btnDone.Location = new System.Drawing.Point(219, 219);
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
            this.tlpColumns.Controls.Add(this.pnlApplyTo, 1, 3);
            this.tlpColumns.Controls.Add(this.label4, 0, 3);
            this.tlpColumns.Controls.Add(this.cbFillColumn, 1, 2);
            this.tlpColumns.Controls.Add(this.cbFillOperation, 1, 0);
            this.tlpColumns.Controls.Add(this.label1, 0, 2);
            this.tlpColumns.Controls.Add(this.label2, 0, 0);
            this.tlpColumns.Controls.Add(this.pnlOperationParameters, 0, 1);
            this.tlpColumns.Location = new System.Drawing.Point(4, 9);
            this.tlpColumns.Margin = new System.Windows.Forms.Padding(0);
            this.tlpColumns.Name = "tlpColumns";
            this.tlpColumns.RowCount = 4;
            this.tlpColumns.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tlpColumns.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpColumns.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tlpColumns.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tlpColumns.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpColumns.Size = new System.Drawing.Size(371, 204);
            this.tlpColumns.TabIndex = 5;
            // 
            // pnlApplyTo
            // 
            this.tlpColumns.SetColumnSpan(this.pnlApplyTo, 3);
            this.pnlApplyTo.Controls.Add(this.rbApplyToDocument);
            this.pnlApplyTo.Controls.Add(this.rbApplyToSelection);
            this.pnlApplyTo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlApplyTo.Location = new System.Drawing.Point(60, 176);
            this.pnlApplyTo.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.pnlApplyTo.Name = "pnlApplyTo";
            this.pnlApplyTo.Size = new System.Drawing.Size(308, 28);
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
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label4.Location = new System.Drawing.Point(0, 176);
            this.label4.Margin = new System.Windows.Forms.Padding(0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(57, 28);
            this.label4.TabIndex = 15;
            this.label4.Text = "Apply To";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbFillColumn
            // 
            this.tlpColumns.SetColumnSpan(this.cbFillColumn, 2);
            this.cbFillColumn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbFillColumn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFillColumn.FormattingEnabled = true;
            this.cbFillColumn.Location = new System.Drawing.Point(60, 152);
            this.cbFillColumn.Name = "cbFillColumn";
            this.cbFillColumn.Size = new System.Drawing.Size(202, 21);
            this.cbFillColumn.TabIndex = 6;
            this.toolTip.SetToolTip(this.cbFillColumn, "The column to fill with the result of the operation");
            this.cbFillColumn.SelectedIndexChanged += new System.EventHandler(this.cbFillColumn_SelectedIndexChanged);
            // 
            // cbFillOperation
            // 
            this.tlpColumns.SetColumnSpan(this.cbFillOperation, 2);
            this.cbFillOperation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbFillOperation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFillOperation.FormattingEnabled = true;
            this.cbFillOperation.Location = new System.Drawing.Point(60, 3);
            this.cbFillOperation.Name = "cbFillOperation";
            this.cbFillOperation.Size = new System.Drawing.Size(202, 21);
            this.cbFillOperation.TabIndex = 7;
            this.toolTip.SetToolTip(this.cbFillOperation, "The fill operation to perform on the Fill Column");
            this.cbFillOperation.SelectedIndexChanged += new System.EventHandler(this.cbFillOperation_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Location = new System.Drawing.Point(0, 149);
            this.label1.Margin = new System.Windows.Forms.Padding(0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(57, 27);
            this.label1.TabIndex = 8;
            this.label1.Text = "Fill Column";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label2.Location = new System.Drawing.Point(0, 0);
            this.label2.Margin = new System.Windows.Forms.Padding(0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(57, 27);
            this.label2.TabIndex = 9;
            this.label2.Text = "Operation";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlOperationParameters
            // 
            this.pnlOperationParameters.AutoScroll = true;
            this.tlpColumns.SetColumnSpan(this.pnlOperationParameters, 4);
            this.pnlOperationParameters.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlOperationParameters.Location = new System.Drawing.Point(0, 30);
            this.pnlOperationParameters.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.pnlOperationParameters.Name = "pnlOperationParameters";
            this.pnlOperationParameters.Size = new System.Drawing.Size(371, 116);
            this.pnlOperationParameters.TabIndex = 14;
            // 
            // Form_FillProcess
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(384, 261);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnDone);
            this.Controls.Add(this.tlpColumns);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(300, 250);
            this.Name = "Form_FillProcess";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Fill Calculated";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_FillProcess_FormClosing);
            this.Load += new System.EventHandler(this.Form_FillProcess_Load);
            this.tlpColumns.ResumeLayout(false);
            this.tlpColumns.PerformLayout();
            this.pnlApplyTo.ResumeLayout(false);
            this.pnlApplyTo.PerformLayout();
            this.ResumeLayout(false);

        }


        #endregion Component Designer generated code

        #region . Member Variables .

        private System.Windows.Forms.TableLayoutPanel tlpColumns;

        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnDone;
        private System.Windows.Forms.ComboBox cbFillColumn;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.Panel pnlOperationParameters;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.RadioButton rbApplyToDocument;
        private System.Windows.Forms.RadioButton rbApplyToSelection;
        private System.Windows.Forms.Panel pnlApplyTo;
        private System.Windows.Forms.ComboBox cbFillOperation;
        private System.Windows.Forms.Label label2;

        #endregion


    }
}
