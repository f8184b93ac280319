namespace WelmeLio.Editor.WinGUI
{
    partial class Form_Options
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
            this.colorDialog = new System.Windows.Forms.ColorDialog();
            this.btnDone = new System.Windows.Forms.Button();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.lnkHeadBackColor = new System.Windows.Forms.LinkLabel();
            this.lnkReportAltBackColor = new System.Windows.Forms.LinkLabel();
            this.lnkReportBackColor = new System.Windows.Forms.LinkLabel();
            this.btnStyleReset = new System.Windows.Forms.Button();
            this.lbReportStyle = new System.Windows.Forms.ListBox();
            this.lnkHeadFontColor = new System.Windows.Forms.LinkLabel();
            this.lnkHeadFont = new System.Windows.Forms.LinkLabel();
            this.lnkReportFontColor = new System.Windows.Forms.LinkLabel();
            this.lnkReportFont = new System.Windows.Forms.LinkLabel();
            this.nudMaxSortColumns = new System.Windows.Forms.NumericUpDown();
            this.control_ViewReport = new WelmeLio.Editor.WinGUI.ControlsView.Control_ViewDocument();
            this.tcMain = new System.Windows.Forms.TabControl();
            this.tpGeneral = new System.Windows.Forms.TabPage();
            this.pnlView = new System.Windows.Forms.Panel();
            this.tlpView = new System.Windows.Forms.TableLayoutPanel();
            this.label15 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.labelRounded1 = new WelmeLio.Core.Forms.Controls.LabelRounded();
            this.cbTrailingLine = new System.Windows.Forms.CheckBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.cbCellBreak = new System.Windows.Forms.ComboBox();
            this.cbRowBreak = new System.Windows.Forms.ComboBox();
            this.cbEncoding = new System.Windows.Forms.ComboBox();
            this.label9 = new WelmeLio.Core.Forms.Controls.LabelRounded();
            this.label8 = new WelmeLio.Core.Forms.Controls.LabelRounded();
            this.cbHeaderDCAction = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new WelmeLio.Core.Forms.Controls.LabelRounded();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new WelmeLio.Core.Forms.Controls.LabelRounded();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.nudMaxColWidth = new System.Windows.Forms.NumericUpDown();
            this.rbInches = new System.Windows.Forms.RadioButton();
            this.rbCentimeters = new System.Windows.Forms.RadioButton();
            this.rbPixels = new System.Windows.Forms.RadioButton();
            this.cbNoMaximum = new System.Windows.Forms.CheckBox();
            this.label7 = new System.Windows.Forms.Label();
            this.nudMinColWidth = new System.Windows.Forms.NumericUpDown();
            this.rbLineNumYes = new System.Windows.Forms.RadioButton();
            this.rbLineNumNo = new System.Windows.Forms.RadioButton();
            this.rbSingleCellDocYes = new System.Windows.Forms.RadioButton();
            this.rbSingleCellDocNo = new System.Windows.Forms.RadioButton();
            this.rbPromptFileChangeYes = new System.Windows.Forms.RadioButton();
            this.rbPromptFileChangeNo = new System.Windows.Forms.RadioButton();
            this.tpClipboardSeparators = new System.Windows.Forms.TabPage();
            this.control_EditSeparatorFormats = new WelmeLio.Editor.WinGUI.Forms.FormatList.Control_EditSeparatorFormats();
            this.tpAppearance = new System.Windows.Forms.TabPage();
            this.tlpAppearance = new System.Windows.Forms.TableLayoutPanel();
            this.gbHeader = new System.Windows.Forms.GroupBox();
            this.gbReport = new System.Windows.Forms.GroupBox();
            this.tpExtEditors = new System.Windows.Forms.TabPage();
            this.control_EditEditors = new WelmeLio.Core.Forms.ExternalEditor.Control_EditEditors();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.fontDialog = new System.Windows.Forms.FontDialog();
            ((System.ComponentModel.ISupportInitialize)(this.nudMaxSortColumns)).BeginInit();
            this.tcMain.SuspendLayout();
            this.tpGeneral.SuspendLayout();
            this.pnlView.SuspendLayout();
            this.tlpView.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudMaxColWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMinColWidth)).BeginInit();
            this.tpClipboardSeparators.SuspendLayout();
            this.tpAppearance.SuspendLayout();
            this.tlpAppearance.SuspendLayout();
            this.gbHeader.SuspendLayout();
            this.gbReport.SuspendLayout();
            this.tpExtEditors.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // colorDialog
            // 
            this.colorDialog.AnyColor = true;
            // 
            // btnDone
            // 
            this.btnDone.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDone.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnDone.Location = new System.Drawing.Point(457, 631);
            this.btnDone.Name = "btnDone";
            this.btnDone.Size = new System.Drawing.Size(75, 30);
            this.btnDone.TabIndex = 1;
            this.btnDone.Text = "Done";
            this.btnDone.Click += new System.EventHandler(this.btnDone_Click);
            // 
            // lnkHeadBackColor
            // 
            this.lnkHeadBackColor.Location = new System.Drawing.Point(12, 60);
            this.lnkHeadBackColor.Name = "lnkHeadBackColor";
            this.lnkHeadBackColor.Size = new System.Drawing.Size(84, 16);
            this.lnkHeadBackColor.TabIndex = 1;
            this.lnkHeadBackColor.TabStop = true;
            this.lnkHeadBackColor.Text = "Back Color";
            this.toolTip.SetToolTip(this.lnkHeadBackColor, "Click to change the background color of the report title");
            this.lnkHeadBackColor.Click += new System.EventHandler(this.lnkHeadBackColor_Click);
            // 
            // lnkReportAltBackColor
            // 
            this.lnkReportAltBackColor.Location = new System.Drawing.Point(12, 60);
            this.lnkReportAltBackColor.Name = "lnkReportAltBackColor";
            this.lnkReportAltBackColor.Size = new System.Drawing.Size(84, 16);
            this.lnkReportAltBackColor.TabIndex = 1;
            this.lnkReportAltBackColor.TabStop = true;
            this.lnkReportAltBackColor.Text = "Alt Back Color";
            this.toolTip.SetToolTip(this.lnkReportAltBackColor, "Click to change the alternating background color of the Document");
            this.lnkReportAltBackColor.Click += new System.EventHandler(this.lnkReportAltBackColor_Click);
            // 
            // lnkReportBackColor
            // 
            this.lnkReportBackColor.Location = new System.Drawing.Point(12, 80);
            this.lnkReportBackColor.Name = "lnkReportBackColor";
            this.lnkReportBackColor.Size = new System.Drawing.Size(84, 16);
            this.lnkReportBackColor.TabIndex = 2;
            this.lnkReportBackColor.TabStop = true;
            this.lnkReportBackColor.Text = "Back Color";
            this.toolTip.SetToolTip(this.lnkReportBackColor, "Click to change the background color of the Document");
            this.lnkReportBackColor.Click += new System.EventHandler(this.lnkReportBackColor_Click);
            // 
            // btnStyleReset
            // 
            this.btnStyleReset.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnStyleReset.Location = new System.Drawing.Point(0, 545);
            this.btnStyleReset.Margin = new System.Windows.Forms.Padding(0, 6, 0, 0);
            this.btnStyleReset.Name = "btnStyleReset";
            this.btnStyleReset.Size = new System.Drawing.Size(113, 30);
            this.btnStyleReset.TabIndex = 1;
            this.btnStyleReset.Text = "Reset";
            this.toolTip.SetToolTip(this.btnStyleReset, "Click to set all styles to their original values");
            this.btnStyleReset.Click += new System.EventHandler(this.btnStyleReset_Click);
            // 
            // lbReportStyle
            // 
            this.lbReportStyle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbReportStyle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbReportStyle.IntegralHeight = false;
            this.lbReportStyle.Items.AddRange(new object[] {
            "Main Document",
            "Filtered",
            "Quick Find",
            "Summary"});
            this.lbReportStyle.Location = new System.Drawing.Point(0, 0);
            this.lbReportStyle.Margin = new System.Windows.Forms.Padding(0);
            this.lbReportStyle.Name = "lbReportStyle";
            this.tlpAppearance.SetRowSpan(this.lbReportStyle, 3);
            this.lbReportStyle.Size = new System.Drawing.Size(113, 539);
            this.lbReportStyle.TabIndex = 0;
            this.toolTip.SetToolTip(this.lbReportStyle, "The report style currently being shown");
            this.lbReportStyle.SelectedIndexChanged += new System.EventHandler(this.lbReportStyle_SelectedIndexChanged);
            // 
            // lnkHeadFontColor
            // 
            this.lnkHeadFontColor.Location = new System.Drawing.Point(12, 40);
            this.lnkHeadFontColor.Name = "lnkHeadFontColor";
            this.lnkHeadFontColor.Size = new System.Drawing.Size(84, 16);
            this.lnkHeadFontColor.TabIndex = 3;
            this.lnkHeadFontColor.TabStop = true;
            this.lnkHeadFontColor.Text = "Font Color";
            this.toolTip.SetToolTip(this.lnkHeadFontColor, "Click to change the typeface color of the report title");
            this.lnkHeadFontColor.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkHeadFontColor_LinkClicked);
            // 
            // lnkHeadFont
            // 
            this.lnkHeadFont.Location = new System.Drawing.Point(12, 20);
            this.lnkHeadFont.Name = "lnkHeadFont";
            this.lnkHeadFont.Size = new System.Drawing.Size(84, 16);
            this.lnkHeadFont.TabIndex = 2;
            this.lnkHeadFont.TabStop = true;
            this.lnkHeadFont.Text = "Font";
            this.toolTip.SetToolTip(this.lnkHeadFont, "Click to change the typeface of the report title");
            this.lnkHeadFont.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkHeadFont_LinkClicked);
            // 
            // lnkReportFontColor
            // 
            this.lnkReportFontColor.Location = new System.Drawing.Point(12, 40);
            this.lnkReportFontColor.Name = "lnkReportFontColor";
            this.lnkReportFontColor.Size = new System.Drawing.Size(84, 16);
            this.lnkReportFontColor.TabIndex = 3;
            this.lnkReportFontColor.TabStop = true;
            this.lnkReportFontColor.Text = "Font Color";
            this.toolTip.SetToolTip(this.lnkReportFontColor, "Click to change the typeface color of the Document");
            this.lnkReportFontColor.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkReportFontColor_LinkClicked);
            // 
            // lnkReportFont
            // 
            this.lnkReportFont.Location = new System.Drawing.Point(12, 20);
            this.lnkReportFont.Name = "lnkReportFont";
            this.lnkReportFont.Size = new System.Drawing.Size(84, 16);
            this.lnkReportFont.TabIndex = 0;
            this.lnkReportFont.TabStop = true;
            this.lnkReportFont.Text = "Font";
            this.toolTip.SetToolTip(this.lnkReportFont, "Click to change the typeface of the Document");
            this.lnkReportFont.Click += new System.EventHandler(this.lnkReportFont_Click);
            // 
            // nudMaxSortColumns
            // 
            this.nudMaxSortColumns.Location = new System.Drawing.Point(294, 27);
            this.nudMaxSortColumns.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nudMaxSortColumns.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudMaxSortColumns.Name = "nudMaxSortColumns";
            this.nudMaxSortColumns.Size = new System.Drawing.Size(60, 20);
            this.nudMaxSortColumns.TabIndex = 8;
            this.toolTip.SetToolTip(this.nudMaxSortColumns, "The maximum number of columns held on the sort list");
            this.nudMaxSortColumns.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // control_ViewReport
            // 
            this.control_ViewReport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right);
            this.control_ViewReport.AutoHeightMode = WelmeLio.Core.DynamicTable.GUI.EditorGrid.EditorGridView.AutoHeight.Both;
            this.control_ViewReport.BaseSource = null;
            this.control_ViewReport.ContextMenuReport = null;
            this.control_ViewReport.ContextMenuReportHeader = null;
            this.control_ViewReport.HeaderBackColor = System.Drawing.SystemColors.Info;
            this.control_ViewReport.HeaderFont = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.control_ViewReport.HeaderFontColor = System.Drawing.SystemColors.ControlText;
            this.control_ViewReport.HoldUpdates = false;
            this.control_ViewReport.Location = new System.Drawing.Point(226, 0);
            this.control_ViewReport.Margin = new System.Windows.Forms.Padding(0);
            this.control_ViewReport.Name = "control_ViewReport";
            this.control_ViewReport.ReportAlternatingBackColor = System.Drawing.SystemColors.Window;
            this.control_ViewReport.ReportBackColor = System.Drawing.SystemColors.Window;
            this.control_ViewReport.ReportFont = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.control_ViewReport.ReportFontColor = System.Drawing.SystemColors.ControlText;
            this.tlpAppearance.SetRowSpan(this.control_ViewReport, 4);
            this.control_ViewReport.ShowLineNumbers = true;
            this.control_ViewReport.Size = new System.Drawing.Size(274, 575);
            this.control_ViewReport.TabIndex = 8;
            this.toolTip.SetToolTip(this.control_ViewReport, "Preview of the currently selected style");
            // 
            // tcMain
            // 
            this.tcMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tcMain.Controls.Add(this.tpGeneral);
            this.tcMain.Controls.Add(this.tpClipboardSeparators);
            this.tcMain.Controls.Add(this.tpAppearance);
            this.tcMain.Controls.Add(this.tpExtEditors);
            this.tcMain.Location = new System.Drawing.Point(12, 12);
            this.tcMain.MinimumSize = new System.Drawing.Size(460, 250);
            this.tcMain.Name = "tcMain";
            this.tcMain.SelectedIndex = 0;
            this.tcMain.Size = new System.Drawing.Size(520, 613);
            this.tcMain.TabIndex = 0;
            this.tcMain.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.tcMain_Selecting);
            this.tcMain.Selected += new System.Windows.Forms.TabControlEventHandler(this.tcMain_Selected);
            // 
            // tpGeneral
            // 
            this.tpGeneral.Controls.Add(this.pnlView);
            this.tpGeneral.Location = new System.Drawing.Point(4, 22);
            this.tpGeneral.Name = "tpGeneral";
            this.tpGeneral.Padding = new System.Windows.Forms.Padding(6);
            this.tpGeneral.Size = new System.Drawing.Size(512, 587);
            this.tpGeneral.TabIndex = 3;
            this.tpGeneral.Text = "General";
            this.tpGeneral.UseVisualStyleBackColor = true;
            // 
            // pnlView
            // 
            this.pnlView.AutoScroll = true;
            this.pnlView.Controls.Add(this.tlpView);
            this.pnlView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlView.Location = new System.Drawing.Point(6, 6);
            this.pnlView.Margin = new System.Windows.Forms.Padding(0);
            this.pnlView.Name = "pnlView";
            this.pnlView.Size = new System.Drawing.Size(500, 575);
            this.pnlView.TabIndex = 5;
            // 
            // tlpView
            // 
            this.tlpView.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpView.AutoSize = true;
            this.tlpView.ColumnCount = 2;
            this.tlpView.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpView.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpView.Controls.Add(this.label15, 0, 21);
            this.tlpView.Controls.Add(this.label12, 0, 19);
            this.tlpView.Controls.Add(this.labelRounded1, 0, 18);
            this.tlpView.Controls.Add(this.cbTrailingLine, 1, 17);
            this.tlpView.Controls.Add(this.label11, 0, 11);
            this.tlpView.Controls.Add(this.label14, 0, 16);
            this.tlpView.Controls.Add(this.label13, 0, 15);
            this.tlpView.Controls.Add(this.label10, 0, 14);
            this.tlpView.Controls.Add(this.cbCellBreak, 1, 16);
            this.tlpView.Controls.Add(this.cbRowBreak, 1, 15);
            this.tlpView.Controls.Add(this.cbEncoding, 1, 14);
            this.tlpView.Controls.Add(this.label9, 0, 13);
            this.tlpView.Controls.Add(this.label8, 0, 10);
            this.tlpView.Controls.Add(this.cbHeaderDCAction, 1, 2);
            this.tlpView.Controls.Add(this.label1, 0, 2);
            this.tlpView.Controls.Add(this.label2, 0, 0);
            this.tlpView.Controls.Add(this.nudMaxSortColumns, 1, 1);
            this.tlpView.Controls.Add(this.label3, 0, 1);
            this.tlpView.Controls.Add(this.label4, 0, 3);
            this.tlpView.Controls.Add(this.label5, 0, 8);
            this.tlpView.Controls.Add(this.label6, 0, 4);
            this.tlpView.Controls.Add(this.nudMaxColWidth, 1, 8);
            this.tlpView.Controls.Add(this.rbInches, 1, 4);
            this.tlpView.Controls.Add(this.rbCentimeters, 1, 5);
            this.tlpView.Controls.Add(this.rbPixels, 1, 6);
            this.tlpView.Controls.Add(this.cbNoMaximum, 1, 9);
            this.tlpView.Controls.Add(this.label7, 0, 7);
            this.tlpView.Controls.Add(this.nudMinColWidth, 1, 7);
            this.tlpView.Controls.Add(this.rbLineNumYes, 1, 11);
            this.tlpView.Controls.Add(this.rbLineNumNo, 1, 12);
            this.tlpView.Controls.Add(this.rbSingleCellDocYes, 1, 19);
            this.tlpView.Controls.Add(this.rbSingleCellDocNo, 1, 20);
            this.tlpView.Controls.Add(this.rbPromptFileChangeYes, 1, 21);
            this.tlpView.Controls.Add(this.rbPromptFileChangeNo, 1, 22);
            this.tlpView.Location = new System.Drawing.Point(0, 0);
            this.tlpView.Name = "tlpView";
            this.tlpView.RowCount = 23;
            this.tlpView.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpView.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpView.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpView.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpView.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpView.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpView.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpView.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpView.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpView.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpView.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpView.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpView.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpView.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpView.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpView.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpView.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpView.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpView.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpView.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpView.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpView.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpView.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpView.Size = new System.Drawing.Size(497, 556);
            this.tlpView.TabIndex = 4;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label15.Location = new System.Drawing.Point(3, 510);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(285, 23);
            this.label15.TabIndex = 33;
            this.label15.Text = "Prompt to re-load when current file changes:";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label12.Location = new System.Drawing.Point(3, 464);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(285, 23);
            this.label12.TabIndex = 32;
            this.label12.Text = "Treat single cell selection as whole document:";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelRounded1
            // 
            this.labelRounded1.Angle = 0.5F;
            this.labelRounded1.AutoSize = true;
            this.labelRounded1.BackColor = System.Drawing.SystemColors.Menu;
            this.labelRounded1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tlpView.SetColumnSpan(this.labelRounded1, 2);
            this.labelRounded1.Contrast = 0.5F;
            this.labelRounded1.Direction = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.labelRounded1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelRounded1.Location = new System.Drawing.Point(0, 440);
            this.labelRounded1.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.labelRounded1.Name = "labelRounded1";
            this.labelRounded1.Padding = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.labelRounded1.Size = new System.Drawing.Size(497, 21);
            this.labelRounded1.TabIndex = 31;
            this.labelRounded1.Text = "Miscellaneous";
            this.labelRounded1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cbTrailingLine
            // 
            this.cbTrailingLine.AutoSize = true;
            this.cbTrailingLine.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbTrailingLine.Location = new System.Drawing.Point(294, 417);
            this.cbTrailingLine.Name = "cbTrailingLine";
            this.cbTrailingLine.Size = new System.Drawing.Size(200, 17);
            this.cbTrailingLine.TabIndex = 30;
            this.cbTrailingLine.Text = "Trailing New Line";
            this.cbTrailingLine.UseVisualStyleBackColor = true;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label11.Location = new System.Drawing.Point(0, 266);
            this.label11.Margin = new System.Windows.Forms.Padding(0);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(291, 20);
            this.label11.TabIndex = 29;
            this.label11.Text = "Show Line Numbers:";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label14.Location = new System.Drawing.Point(3, 387);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(285, 27);
            this.label14.TabIndex = 28;
            this.label14.Text = "Cell Line Break:";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label13.Location = new System.Drawing.Point(3, 360);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(285, 27);
            this.label13.TabIndex = 27;
            this.label13.Text = "Row Line Break:";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label10.Location = new System.Drawing.Point(3, 333);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(285, 27);
            this.label10.TabIndex = 26;
            this.label10.Text = "Text Encoding:";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbCellBreak
            // 
            this.cbCellBreak.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbCellBreak.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCellBreak.FormattingEnabled = true;
            this.cbCellBreak.Location = new System.Drawing.Point(294, 390);
            this.cbCellBreak.Name = "cbCellBreak";
            this.cbCellBreak.Size = new System.Drawing.Size(200, 21);
            this.cbCellBreak.TabIndex = 23;
            // 
            // cbRowBreak
            // 
            this.cbRowBreak.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbRowBreak.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbRowBreak.FormattingEnabled = true;
            this.cbRowBreak.Location = new System.Drawing.Point(294, 363);
            this.cbRowBreak.Name = "cbRowBreak";
            this.cbRowBreak.Size = new System.Drawing.Size(200, 21);
            this.cbRowBreak.TabIndex = 25;
            // 
            // cbEncoding
            // 
            this.cbEncoding.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbEncoding.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbEncoding.FormattingEnabled = true;
            this.cbEncoding.Location = new System.Drawing.Point(294, 336);
            this.cbEncoding.Name = "cbEncoding";
            this.cbEncoding.Size = new System.Drawing.Size(200, 21);
            this.cbEncoding.TabIndex = 24;
            // 
            // label9
            // 
            this.label9.Angle = 0.5F;
            this.label9.AutoSize = true;
            this.label9.BackColor = System.Drawing.SystemColors.Menu;
            this.label9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tlpView.SetColumnSpan(this.label9, 2);
            this.label9.Contrast = 0.5F;
            this.label9.Direction = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.label9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label9.Location = new System.Drawing.Point(0, 309);
            this.label9.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.label9.Name = "label9";
            this.label9.Padding = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.label9.Size = new System.Drawing.Size(497, 21);
            this.label9.TabIndex = 23;
            this.label9.Text = "Text Defaults";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label8
            // 
            this.label8.Angle = 0.5F;
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.SystemColors.Menu;
            this.label8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tlpView.SetColumnSpan(this.label8, 2);
            this.label8.Contrast = 0.5F;
            this.label8.Direction = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.label8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label8.Location = new System.Drawing.Point(0, 242);
            this.label8.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.label8.Name = "label8";
            this.label8.Padding = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.label8.Size = new System.Drawing.Size(497, 21);
            this.label8.TabIndex = 20;
            this.label8.Text = "Grid";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cbHeaderDCAction
            // 
            this.cbHeaderDCAction.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbHeaderDCAction.FormattingEnabled = true;
            this.cbHeaderDCAction.Location = new System.Drawing.Point(294, 53);
            this.cbHeaderDCAction.Name = "cbHeaderDCAction";
            this.cbHeaderDCAction.Size = new System.Drawing.Size(100, 21);
            this.cbHeaderDCAction.TabIndex = 10;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Location = new System.Drawing.Point(0, 50);
            this.label1.Margin = new System.Windows.Forms.Padding(0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(291, 27);
            this.label1.TabIndex = 9;
            this.label1.Text = "Column Header double click action:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.Angle = 0.5F;
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.SystemColors.Menu;
            this.label2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tlpView.SetColumnSpan(this.label2, 2);
            this.label2.Contrast = 0.5F;
            this.label2.Direction = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.label2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label2.Location = new System.Drawing.Point(0, 0);
            this.label2.Margin = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this.label2.Name = "label2";
            this.label2.Padding = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.label2.Size = new System.Drawing.Size(497, 21);
            this.label2.TabIndex = 1;
            this.label2.Text = "Sort Options";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label3.Location = new System.Drawing.Point(0, 24);
            this.label3.Margin = new System.Windows.Forms.Padding(0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(291, 26);
            this.label3.TabIndex = 7;
            this.label3.Text = "Maximum sort columns:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label4
            // 
            this.label4.Angle = 0.5F;
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.SystemColors.Menu;
            this.label4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tlpView.SetColumnSpan(this.label4, 2);
            this.label4.Contrast = 0.5F;
            this.label4.Direction = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.label4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label4.Location = new System.Drawing.Point(0, 80);
            this.label4.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.label4.Name = "label4";
            this.label4.Padding = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.label4.Size = new System.Drawing.Size(497, 21);
            this.label4.TabIndex = 11;
            this.label4.Text = "Measures";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label5.Location = new System.Drawing.Point(0, 190);
            this.label5.Margin = new System.Windows.Forms.Padding(0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(291, 26);
            this.label5.TabIndex = 12;
            this.label5.Text = "Maximum Column Width:";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label6.Location = new System.Drawing.Point(0, 104);
            this.label6.Margin = new System.Windows.Forms.Padding(0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(291, 20);
            this.label6.TabIndex = 13;
            this.label6.Text = "Length Units:";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nudMaxColWidth
            // 
            this.nudMaxColWidth.Location = new System.Drawing.Point(294, 193);
            this.nudMaxColWidth.Maximum = new decimal(new int[] {
            2000,
            0,
            0,
            0});
            this.nudMaxColWidth.Minimum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.nudMaxColWidth.Name = "nudMaxColWidth";
            this.nudMaxColWidth.Size = new System.Drawing.Size(77, 20);
            this.nudMaxColWidth.TabIndex = 2;
            this.nudMaxColWidth.Value = new decimal(new int[] {
            200,
            0,
            0,
            0});
            this.nudMaxColWidth.ValueChanged += new System.EventHandler(this.nudMaxColWidth_ValueChanged);
            // 
            // rbInches
            // 
            this.rbInches.AutoCheck = false;
            this.rbInches.AutoSize = true;
            this.rbInches.Location = new System.Drawing.Point(294, 107);
            this.rbInches.Margin = new System.Windows.Forms.Padding(3, 3, 0, 0);
            this.rbInches.Name = "rbInches";
            this.rbInches.Size = new System.Drawing.Size(57, 17);
            this.rbInches.TabIndex = 14;
            this.rbInches.TabStop = true;
            this.rbInches.Tag = "in";
            this.rbInches.Text = "Inches";
            this.rbInches.UseVisualStyleBackColor = true;
            this.rbInches.Click += new System.EventHandler(this.rbInches_Click);
            // 
            // rbCentimeters
            // 
            this.rbCentimeters.AutoCheck = false;
            this.rbCentimeters.AutoSize = true;
            this.rbCentimeters.Location = new System.Drawing.Point(294, 127);
            this.rbCentimeters.Margin = new System.Windows.Forms.Padding(3, 3, 0, 0);
            this.rbCentimeters.Name = "rbCentimeters";
            this.rbCentimeters.Size = new System.Drawing.Size(80, 17);
            this.rbCentimeters.TabIndex = 15;
            this.rbCentimeters.TabStop = true;
            this.rbCentimeters.Tag = "cm";
            this.rbCentimeters.Text = "Centimeters";
            this.rbCentimeters.UseVisualStyleBackColor = true;
            this.rbCentimeters.Click += new System.EventHandler(this.rbCentimeters_Click);
            // 
            // rbPixels
            // 
            this.rbPixels.AutoCheck = false;
            this.rbPixels.AutoSize = true;
            this.rbPixels.Location = new System.Drawing.Point(294, 147);
            this.rbPixels.Margin = new System.Windows.Forms.Padding(3, 3, 0, 0);
            this.rbPixels.Name = "rbPixels";
            this.rbPixels.Size = new System.Drawing.Size(52, 17);
            this.rbPixels.TabIndex = 16;
            this.rbPixels.TabStop = true;
            this.rbPixels.Tag = "px";
            this.rbPixels.Text = "Pixels";
            this.rbPixels.UseVisualStyleBackColor = true;
            this.rbPixels.Click += new System.EventHandler(this.rbPixels_Click);
            // 
            // cbNoMaximum
            // 
            this.cbNoMaximum.AutoSize = true;
            this.cbNoMaximum.Location = new System.Drawing.Point(294, 219);
            this.cbNoMaximum.Name = "cbNoMaximum";
            this.cbNoMaximum.Size = new System.Drawing.Size(87, 17);
            this.cbNoMaximum.TabIndex = 17;
            this.cbNoMaximum.Text = "No Maximum";
            this.cbNoMaximum.UseVisualStyleBackColor = true;
            this.cbNoMaximum.CheckedChanged += new System.EventHandler(this.cbNoMaximum_CheckedChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label7.Location = new System.Drawing.Point(0, 164);
            this.label7.Margin = new System.Windows.Forms.Padding(0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(291, 26);
            this.label7.TabIndex = 18;
            this.label7.Text = "Minimum Column Width:";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nudMinColWidth
            // 
            this.nudMinColWidth.Location = new System.Drawing.Point(294, 167);
            this.nudMinColWidth.Maximum = new decimal(new int[] {
            2000,
            0,
            0,
            0});
            this.nudMinColWidth.Minimum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.nudMinColWidth.Name = "nudMinColWidth";
            this.nudMinColWidth.Size = new System.Drawing.Size(77, 20);
            this.nudMinColWidth.TabIndex = 19;
            this.nudMinColWidth.Value = new decimal(new int[] {
            200,
            0,
            0,
            0});
            this.nudMinColWidth.ValueChanged += new System.EventHandler(this.nudMinColWidth_ValueChanged);
            // 
            // rbLineNumYes
            // 
            this.rbLineNumYes.AutoCheck = false;
            this.rbLineNumYes.AutoSize = true;
            this.rbLineNumYes.Location = new System.Drawing.Point(294, 269);
            this.rbLineNumYes.Margin = new System.Windows.Forms.Padding(3, 3, 0, 0);
            this.rbLineNumYes.Name = "rbLineNumYes";
            this.rbLineNumYes.Size = new System.Drawing.Size(43, 17);
            this.rbLineNumYes.TabIndex = 21;
            this.rbLineNumYes.TabStop = true;
            this.rbLineNumYes.Text = "Yes";
            this.rbLineNumYes.UseVisualStyleBackColor = true;
            this.rbLineNumYes.Click += new System.EventHandler(this.rbLineNumYes_Click);
            // 
            // rbLineNumNo
            // 
            this.rbLineNumNo.AutoCheck = false;
            this.rbLineNumNo.AutoSize = true;
            this.rbLineNumNo.Location = new System.Drawing.Point(294, 289);
            this.rbLineNumNo.Margin = new System.Windows.Forms.Padding(3, 3, 0, 0);
            this.rbLineNumNo.Name = "rbLineNumNo";
            this.rbLineNumNo.Size = new System.Drawing.Size(39, 17);
            this.rbLineNumNo.TabIndex = 22;
            this.rbLineNumNo.TabStop = true;
            this.rbLineNumNo.Text = "No";
            this.rbLineNumNo.UseVisualStyleBackColor = true;
            this.rbLineNumNo.Click += new System.EventHandler(this.rbLineNumNo_Click);
            // 
            // rbSingleCellDocYes
            // 
            this.rbSingleCellDocYes.AutoCheck = false;
            this.rbSingleCellDocYes.AutoSize = true;
            this.rbSingleCellDocYes.Location = new System.Drawing.Point(294, 467);
            this.rbSingleCellDocYes.Name = "rbSingleCellDocYes";
            this.rbSingleCellDocYes.Size = new System.Drawing.Size(43, 17);
            this.rbSingleCellDocYes.TabIndex = 34;
            this.rbSingleCellDocYes.TabStop = true;
            this.rbSingleCellDocYes.Text = "Yes";
            this.rbSingleCellDocYes.UseVisualStyleBackColor = true;
            this.rbSingleCellDocYes.Click += new System.EventHandler(this.rbSingleCellDocYes_Click);
            // 
            // rbSingleCellDocNo
            // 
            this.rbSingleCellDocNo.AutoCheck = false;
            this.rbSingleCellDocNo.AutoSize = true;
            this.rbSingleCellDocNo.Location = new System.Drawing.Point(294, 490);
            this.rbSingleCellDocNo.Name = "rbSingleCellDocNo";
            this.rbSingleCellDocNo.Size = new System.Drawing.Size(39, 17);
            this.rbSingleCellDocNo.TabIndex = 35;
            this.rbSingleCellDocNo.TabStop = true;
            this.rbSingleCellDocNo.Text = "No";
            this.rbSingleCellDocNo.UseVisualStyleBackColor = true;
            this.rbSingleCellDocNo.Click += new System.EventHandler(this.rbSingleCellDocNo_Click);
            // 
            // rbPromptFileChangeYes
            // 
            this.rbPromptFileChangeYes.AutoCheck = false;
            this.rbPromptFileChangeYes.AutoSize = true;
            this.rbPromptFileChangeYes.Location = new System.Drawing.Point(294, 513);
            this.rbPromptFileChangeYes.Name = "rbPromptFileChangeYes";
            this.rbPromptFileChangeYes.Size = new System.Drawing.Size(43, 17);
            this.rbPromptFileChangeYes.TabIndex = 36;
            this.rbPromptFileChangeYes.TabStop = true;
            this.rbPromptFileChangeYes.Text = "Yes";
            this.rbPromptFileChangeYes.UseVisualStyleBackColor = true;
            this.rbPromptFileChangeYes.Click += new System.EventHandler(this.rbPromptFileChangeYes_Click);
            // 
            // rbPromptFileChangeNo
            // 
            this.rbPromptFileChangeNo.AutoCheck = false;
            this.rbPromptFileChangeNo.AutoSize = true;
            this.rbPromptFileChangeNo.Location = new System.Drawing.Point(294, 536);
            this.rbPromptFileChangeNo.Name = "rbPromptFileChangeNo";
            this.rbPromptFileChangeNo.Size = new System.Drawing.Size(39, 17);
            this.rbPromptFileChangeNo.TabIndex = 37;
            this.rbPromptFileChangeNo.TabStop = true;
            this.rbPromptFileChangeNo.Text = "No";
            this.rbPromptFileChangeNo.UseVisualStyleBackColor = true;
            this.rbPromptFileChangeNo.Click += new System.EventHandler(this.rbPromptFileChangeNo_Click);
            // 
            // tpClipboardSeparators
            // 
            this.tpClipboardSeparators.Controls.Add(this.control_EditSeparatorFormats);
            this.tpClipboardSeparators.Location = new System.Drawing.Point(4, 22);
            this.tpClipboardSeparators.Name = "tpClipboardSeparators";
            this.tpClipboardSeparators.Size = new System.Drawing.Size(512, 587);
            this.tpClipboardSeparators.TabIndex = 5;
            this.tpClipboardSeparators.Text = "Copy/Paste Formats";
            this.tpClipboardSeparators.UseVisualStyleBackColor = true;
            // 
            // control_EditSeparatorFormats
            // 
            this.control_EditSeparatorFormats.Dock = System.Windows.Forms.DockStyle.Fill;
            this.control_EditSeparatorFormats.ExternalFormats = null;
            this.control_EditSeparatorFormats.Location = new System.Drawing.Point(0, 0);
            this.control_EditSeparatorFormats.Name = "control_EditSeparatorFormats";
            this.control_EditSeparatorFormats.Size = new System.Drawing.Size(512, 587);
            this.control_EditSeparatorFormats.TabIndex = 0;
            // 
            // tpAppearance
            // 
            this.tpAppearance.Controls.Add(this.tlpAppearance);
            this.tpAppearance.Location = new System.Drawing.Point(4, 22);
            this.tpAppearance.Name = "tpAppearance";
            this.tpAppearance.Padding = new System.Windows.Forms.Padding(6);
            this.tpAppearance.Size = new System.Drawing.Size(512, 587);
            this.tpAppearance.TabIndex = 1;
            this.tpAppearance.Text = "Appearance";
            this.tpAppearance.UseVisualStyleBackColor = true;
            // 
            // tlpAppearance
            // 
            this.tlpAppearance.ColumnCount = 3;
            this.tlpAppearance.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpAppearance.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpAppearance.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpAppearance.Controls.Add(this.lbReportStyle, 0, 0);
            this.tlpAppearance.Controls.Add(this.gbHeader, 1, 0);
            this.tlpAppearance.Controls.Add(this.control_ViewReport, 2, 0);
            this.tlpAppearance.Controls.Add(this.gbReport, 1, 2);
            this.tlpAppearance.Controls.Add(this.btnStyleReset, 0, 3);
            this.tlpAppearance.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpAppearance.Location = new System.Drawing.Point(6, 6);
            this.tlpAppearance.Margin = new System.Windows.Forms.Padding(0);
            this.tlpAppearance.Name = "tlpAppearance";
            this.tlpAppearance.RowCount = 4;
            this.tlpAppearance.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpAppearance.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpAppearance.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpAppearance.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpAppearance.Size = new System.Drawing.Size(500, 575);
            this.tlpAppearance.TabIndex = 9;
            // 
            // gbHeader
            // 
            this.gbHeader.Controls.Add(this.lnkHeadFontColor);
            this.gbHeader.Controls.Add(this.lnkHeadFont);
            this.gbHeader.Controls.Add(this.lnkHeadBackColor);
            this.gbHeader.Location = new System.Drawing.Point(119, 0);
            this.gbHeader.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.gbHeader.Name = "gbHeader";
            this.gbHeader.Size = new System.Drawing.Size(101, 80);
            this.gbHeader.TabIndex = 5;
            this.gbHeader.TabStop = false;
            this.gbHeader.Text = "Header";
            // 
            // gbReport
            // 
            this.gbReport.Controls.Add(this.lnkReportFontColor);
            this.gbReport.Controls.Add(this.lnkReportAltBackColor);
            this.gbReport.Controls.Add(this.lnkReportBackColor);
            this.gbReport.Controls.Add(this.lnkReportFont);
            this.gbReport.Location = new System.Drawing.Point(119, 471);
            this.gbReport.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.gbReport.Name = "gbReport";
            this.tlpAppearance.SetRowSpan(this.gbReport, 2);
            this.gbReport.Size = new System.Drawing.Size(101, 104);
            this.gbReport.TabIndex = 7;
            this.gbReport.TabStop = false;
            this.gbReport.Text = "Document";
            // 
            // tpExtEditors
            // 
            this.tpExtEditors.Controls.Add(this.control_EditEditors);
            this.tpExtEditors.Location = new System.Drawing.Point(4, 22);
            this.tpExtEditors.Margin = new System.Windows.Forms.Padding(0);
            this.tpExtEditors.Name = "tpExtEditors";
            this.tpExtEditors.Size = new System.Drawing.Size(512, 587);
            this.tpExtEditors.TabIndex = 4;
            this.tpExtEditors.Text = "External Editors";
            this.tpExtEditors.UseVisualStyleBackColor = true;
            // 
            // control_EditEditors
            // 
            this.control_EditEditors.BackgroundTasks = null;
            this.control_EditEditors.Dock = System.Windows.Forms.DockStyle.Fill;
            this.control_EditEditors.ExternalEditors = null;
            this.control_EditEditors.FileTypes = "";
            this.control_EditEditors.Location = new System.Drawing.Point(0, 0);
            this.control_EditEditors.Margin = new System.Windows.Forms.Padding(0);
            this.control_EditEditors.Name = "control_EditEditors";
            this.control_EditEditors.Size = new System.Drawing.Size(512, 587);
            this.control_EditEditors.TabIndex = 0;
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // fontDialog
            // 
            this.fontDialog.AllowScriptChange = false;
            this.fontDialog.AllowVerticalFonts = false;
            this.fontDialog.FontMustExist = true;
            this.fontDialog.MaxSize = 100;
            this.fontDialog.MinSize = 8;
            // 
            // Form_Options
            // 
            this.AcceptButton = this.btnDone;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(544, 673);
            this.Controls.Add(this.tcMain);
            this.Controls.Add(this.btnDone);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(520, 375);
            this.Name = "Form_Options";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Options";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_Options_FormClosing);
            this.Load += new System.EventHandler(this.Form_Options_Load);
            ((System.ComponentModel.ISupportInitialize)(this.nudMaxSortColumns)).EndInit();
            this.tcMain.ResumeLayout(false);
            this.tpGeneral.ResumeLayout(false);
            this.pnlView.ResumeLayout(false);
            this.pnlView.PerformLayout();
            this.tlpView.ResumeLayout(false);
            this.tlpView.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudMaxColWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMinColWidth)).EndInit();
            this.tpClipboardSeparators.ResumeLayout(false);
            this.tpAppearance.ResumeLayout(false);
            this.tlpAppearance.ResumeLayout(false);
            this.gbHeader.ResumeLayout(false);
            this.gbReport.ResumeLayout(false);
            this.tpExtEditors.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ColorDialog colorDialog;
        private System.Windows.Forms.Button btnDone;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.TabControl tcMain;
        private System.Windows.Forms.TabPage tpAppearance;
        private System.Windows.Forms.LinkLabel lnkHeadBackColor;
        private System.Windows.Forms.ErrorProvider errorProvider;
        private System.Windows.Forms.ListBox lbReportStyle;
        private System.Windows.Forms.GroupBox gbHeader;
        private System.Windows.Forms.GroupBox gbReport;
        private System.Windows.Forms.LinkLabel lnkReportFont;
        private System.Windows.Forms.LinkLabel lnkReportAltBackColor;
        private System.Windows.Forms.LinkLabel lnkReportBackColor;
        private ControlsView.Control_ViewDocument control_ViewReport;
        private System.Windows.Forms.FontDialog fontDialog;
        private System.Windows.Forms.Button btnStyleReset;
        private System.Windows.Forms.LinkLabel lnkHeadFont;
        private System.Windows.Forms.LinkLabel lnkHeadFontColor;
        private System.Windows.Forms.LinkLabel lnkReportFontColor;
        private System.Windows.Forms.TabPage tpGeneral;
        private System.Windows.Forms.NumericUpDown nudMaxColWidth;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.NumericUpDown nudMaxSortColumns;
		private System.Windows.Forms.ComboBox cbHeaderDCAction;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TabPage tpExtEditors;
        private Core.Forms.ExternalEditor.Control_EditEditors control_EditEditors;
        private System.Windows.Forms.TabPage tpClipboardSeparators;
        private Forms.FormatList.Control_EditSeparatorFormats control_EditSeparatorFormats;
        private System.Windows.Forms.TableLayoutPanel tlpView;
        private Core.Forms.Controls.LabelRounded label2;
        private Core.Forms.Controls.LabelRounded label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.RadioButton rbInches;
        private System.Windows.Forms.RadioButton rbCentimeters;
        private System.Windows.Forms.RadioButton rbPixels;
        private System.Windows.Forms.CheckBox cbNoMaximum;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.NumericUpDown nudMinColWidth;
        private System.Windows.Forms.Panel pnlView;
        private Core.Forms.Controls.LabelRounded label8;
        private System.Windows.Forms.RadioButton rbLineNumYes;
        private System.Windows.Forms.RadioButton rbLineNumNo;
        private Core.Forms.Controls.LabelRounded label9;
        private System.Windows.Forms.ComboBox cbEncoding;
        private System.Windows.Forms.ComboBox cbRowBreak;
        private System.Windows.Forms.ComboBox cbCellBreak;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TableLayoutPanel tlpAppearance;
        private System.Windows.Forms.CheckBox cbTrailingLine;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label12;
        private Core.Forms.Controls.LabelRounded labelRounded1;
        private System.Windows.Forms.RadioButton rbSingleCellDocYes;
        private System.Windows.Forms.RadioButton rbSingleCellDocNo;
        private System.Windows.Forms.RadioButton rbPromptFileChangeYes;
        private System.Windows.Forms.RadioButton rbPromptFileChangeNo;
    }
}
