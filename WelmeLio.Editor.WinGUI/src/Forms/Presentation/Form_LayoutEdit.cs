/*
 * Lets the user edit the order, visibility and width of the columns in a ColumnViewCollection,
 * through a list view that mirrors the collection and a property grid bound to a PropertyBag. The
 * caller sets the collection through ColumnSource before the form loads. Its ColumnViewChanged
 * events then keep the list rows index-aligned with the collection, and each row carries its
 * ColumnView in Tag. The bag's get and set callbacks read and write the ColumnViews of the
 * selected rows, converting widths between stored pixels and the display unit read from user
 * settings. Toolbar buttons move the selected columns, show or hide all of them, reset, switch
 * units and save or apply templates, and a wildcard box highlights matching column names.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using WelmeLio.ApplicationCore.Common.Licensing;
using WelmeLio.Core.Architecture.Logging;
using WelmeLio.Core.Architecture.Logging.Extentions;
using WelmeLio.Core.DynamicTable.Events;
using WelmeLio.Core.DynamicTable.ReportSource.Template;
using WelmeLio.Core.DynamicTable.ReportSource.Views;
using WelmeLio.Core.Extensions;
using WelmeLio.Core.Forms.Extensions;
using WelmeLio.Core.Forms.Windows;
using WelmeLio.Core.Measurement.Distance;
using WelmeLio.Core.Settings;
using WelmeLio.Core.Text.Extensions;
using WelmeLio.Core.Text.Gui;
using WelmeLio.Editor.WinGUI.Code.Helper;

namespace WelmeLio.Editor.WinGUI.Forms.Presentation
{
    /// <summary>
    /// A dialog that holds no column data of its own. Every edit is written straight into the
    /// ColumnViewCollection it was given, as it happens, so closing the form needs no separate
    /// commit step.
    /// </summary>
    public class Form_LayoutEdit : Form
    {
        #region Constructor
        public Form_LayoutEdit()
        {
            // Must run first, because the tab order manager below works on the controls that
            // InitializeComponent creates.
            InitializeComponent();

            // The bag holds only property specs, which UpdateEditableValues fills during Load. Its
            // values are fetched and stored through the two handlers, so the grid never keeps its
            // own copy of a column's settings.
            _pbEditColumn = new PropertyBag();
            _pbEditColumn.GetValue += pbEditColumn_GetValue;
            _pbEditColumn.SetValue += pbEditColumn_SetValue;

            var tom = new TabOrderManager(this);
            tom.AddControlAction(ControlExtensions.EnableDoubleBuffering);
            tom.AddControlAction(ControlExtensions.ReplaceDefaultFont);
            tom.SetTabOrder(TabOrderManager.TabScheme.Designer);
        }
        #endregion

        #region Fields
        /// <summary>
        /// The current display unit for widths. It is empty until Settings_Load runs. UnitsSet then
        /// normalises it, and UpdateColumn, UpdateEditableValues and both conversion helpers read
        /// it.
        /// </summary>
        private string _strUnitsMeasure = string.Empty;

        /// <summary>
        /// The collection being edited. ReloadAll leaves the list empty when this is null, and the
        /// other handlers reach it only through existing list rows, so with no rows they do
        /// nothing.
        /// </summary>
        private ColumnViewCollection _cvcView = null;

        private int _nCurrentCol = -1;
        /// <summary>
        /// Read only by Template_Appy, for a template menu entry that has no file path. While it is
        /// null, such an entry does nothing.
        /// </summary>
        private License _licCurrent = null;

        /// <summary>
        /// Assigned to the grid whenever at least one row is selected, and detached when the
        /// selection becomes empty.
        /// </summary>
        private readonly PropertyBag _pbEditColumn;

        /// <summary>
        /// True only while one of the four move handlers runs. The selection handler reads it to
        /// skip work, and the Insert branch of the change handler reads it to decide whether a new
        /// row starts out selected.
        /// </summary>
        private bool _bInMove = false;

        /// <summary>
        /// Null whenever the highlight box is empty. Highlight_IsMatch then returns false for every
        /// row, so no row is coloured.
        /// </summary>
        private Regex _reMaskHighlight = null;
        #endregion

        #region Designer Controlls
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            // Designer components and the collection link are released only on explicit disposal,
            // not on the finalizer path.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }

                // Clearing the source detaches this form's change handler from the collection.
                this.ColumnSource = null;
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
            this.lvColumns = new System.Windows.Forms.ListView();
            this.lvchName = new System.Windows.Forms.ColumnHeader();
            this.lvchType = new System.Windows.Forms.ColumnHeader();
            this.lvchWidth = new System.Windows.Forms.ColumnHeader();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.tsMain = new System.Windows.Forms.ToolStrip();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.label1 = new System.Windows.Forms.Label();
            this.tbHighlight = new System.Windows.Forms.TextBox();
            this.scMain = new System.Windows.Forms.SplitContainer();
            this.pgEditColumn = new System.Windows.Forms.PropertyGrid();
            this.tsbMoveUp = new System.Windows.Forms.ToolStripButton();
            this.tsbMoveDown = new System.Windows.Forms.ToolStripButton();
            this.tsbMoveTop = new System.Windows.Forms.ToolStripButton();
            this.tsbMoveBottom = new System.Windows.Forms.ToolStripButton();
            this.tsbReset = new System.Windows.Forms.ToolStripButton();
            this.tssbUnitsMeasure = new System.Windows.Forms.ToolStripSplitButton();
            this.tsmiCentimeters = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiInches = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiPixels = new System.Windows.Forms.ToolStripMenuItem();
            this.tbbTemplates = new System.Windows.Forms.ToolStripSplitButton();
            this.tsmiTemplateApply = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiTemplateSaveAs = new System.Windows.Forms.ToolStripMenuItem();
            this.tsbShow = new System.Windows.Forms.ToolStripSplitButton();
            this.tsbShowAll = new System.Windows.Forms.ToolStripMenuItem();
            this.tsbShowNone = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.scMain)).BeginInit();
            this.scMain.Panel1.SuspendLayout();
            this.scMain.Panel2.SuspendLayout();
            this.scMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnDone
            // 
            this.btnDone.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDone.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnDone.Location = new System.Drawing.Point(557, 370);
            this.btnDone.Name = "btnDone";
            this.btnDone.Size = new System.Drawing.Size(75, 30);
            this.btnDone.TabIndex = 2;
            this.btnDone.Text = "Done";
            this.btnDone.Click += new System.EventHandler(this.btnDone_Click);
            // 
            // lvColumns
            // 
            this.lvColumns.Activation = System.Windows.Forms.ItemActivation.OneClick;
            this.lvColumns.CheckBoxes = true;
            this.lvColumns.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.lvchName,
            this.lvchType,
            this.lvchWidth});
            this.lvColumns.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvColumns.FullRowSelect = true;
            this.lvColumns.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvColumns.HideSelection = false;
            this.lvColumns.Location = new System.Drawing.Point(0, 0);
            this.lvColumns.Name = "lvColumns";
            this.lvColumns.Size = new System.Drawing.Size(344, 295);
            this.lvColumns.TabIndex = 1;
            this.lvColumns.UseCompatibleStateImageBehavior = false;
            this.lvColumns.View = System.Windows.Forms.View.Details;
            this.lvColumns.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.lvColumns_ItemCheck);
            this.lvColumns.SelectedIndexChanged += new System.EventHandler(this.lvColumns_SelectedIndexChanged);
            // 
            // lvchName
            // 
            this.lvchName.Text = "Name";
            this.lvchName.Width = 180;
            // 
            // lvchType
            // 
            this.lvchType.Text = "Type";
            this.lvchType.Width = 80;
            // 
            // lvchWidth
            // 
            this.lvchWidth.Text = "Width";
            this.lvchWidth.Width = 80;
            // 
            // tsMain
            // 
            this.tsMain.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbMoveUp,
            this.tsbMoveDown,
            this.tsbMoveTop,
            this.tsbMoveBottom,
            this.toolStripSeparator1,
            this.tsbShow,
            this.tsbReset,
            this.toolStripSeparator3,
            this.tssbUnitsMeasure,
            this.tbbTemplates});
            this.tsMain.Location = new System.Drawing.Point(0, 0);
            this.tsMain.Margin = new System.Windows.Forms.Padding(0, 0, 0, 2);
            this.tsMain.Name = "tsMain";
            this.tsMain.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.tsMain.Size = new System.Drawing.Size(644, 38);
            this.tsMain.TabIndex = 4;
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 38);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 38);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 46);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(48, 13);
            this.label1.TabIndex = 7;
            this.label1.Text = "Highlight";
            // 
            // tbHighlight
            // 
            this.tbHighlight.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbHighlight.Location = new System.Drawing.Point(66, 43);
            this.tbHighlight.Name = "tbHighlight";
            this.tbHighlight.Size = new System.Drawing.Size(566, 20);
            this.tbHighlight.TabIndex = 0;
            this.tbHighlight.TextChanged += new System.EventHandler(this.tbHighlight_TextChanged);
            // 
            // scMain
            // 
            this.scMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.scMain.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.scMain.Location = new System.Drawing.Point(15, 69);
            this.scMain.Name = "scMain";
            // 
            // scMain.Panel1
            // 
            this.scMain.Panel1.Controls.Add(this.lvColumns);
            // 
            // scMain.Panel2
            // 
            this.scMain.Panel2.Controls.Add(this.pgEditColumn);
            this.scMain.Size = new System.Drawing.Size(617, 295);
            this.scMain.SplitterDistance = 344;
            this.scMain.TabIndex = 8;
            // 
            // pgEditColumn
            // 
            this.pgEditColumn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pgEditColumn.LineColor = System.Drawing.SystemColors.ScrollBar;
            this.pgEditColumn.Location = new System.Drawing.Point(0, 0);
            this.pgEditColumn.Name = "pgEditColumn";
            this.pgEditColumn.Size = new System.Drawing.Size(269, 295);
            this.pgEditColumn.TabIndex = 14;
            // 
            // tsbMoveUp
            // 
            this.tsbMoveUp.Image = global::WelmeLio.Editor.WinGUI.Properties.Resources.MoveUpHS;
            this.tsbMoveUp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbMoveUp.Name = "tsbMoveUp";
            this.tsbMoveUp.Size = new System.Drawing.Size(59, 35);
            this.tsbMoveUp.Text = "Move Up";
            this.tsbMoveUp.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbMoveUp.ToolTipText = "Move the column up (left)";
            this.tsbMoveUp.Click += new System.EventHandler(this.tsbMoveUp_Click);
            // 
            // tsbMoveDown
            // 
            this.tsbMoveDown.Image = global::WelmeLio.Editor.WinGUI.Properties.Resources.MoveDownHS;
            this.tsbMoveDown.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbMoveDown.Name = "tsbMoveDown";
            this.tsbMoveDown.Size = new System.Drawing.Size(75, 35);
            this.tsbMoveDown.Text = "Move Down";
            this.tsbMoveDown.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbMoveDown.ToolTipText = "Move the column down (right)";
            this.tsbMoveDown.Click += new System.EventHandler(this.tsbMoveDown_Click);
            // 
            // tsbMoveTop
            // 
            this.tsbMoveTop.Image = global::WelmeLio.Editor.WinGUI.Properties.Resources.navigate_up2;
            this.tsbMoveTop.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbMoveTop.Name = "tsbMoveTop";
            this.tsbMoveTop.Size = new System.Drawing.Size(65, 35);
            this.tsbMoveTop.Text = "Move Top";
            this.tsbMoveTop.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbMoveTop.ToolTipText = "Move the selected columns to the top (far left)";
            this.tsbMoveTop.Click += new System.EventHandler(this.tsbMoveTop_Click);
            // 
            // tsbMoveBottom
            // 
            this.tsbMoveBottom.Image = global::WelmeLio.Editor.WinGUI.Properties.Resources.navigate_down2;
            this.tsbMoveBottom.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbMoveBottom.Name = "tsbMoveBottom";
            this.tsbMoveBottom.Size = new System.Drawing.Size(84, 35);
            this.tsbMoveBottom.Text = "Move Bottom";
            this.tsbMoveBottom.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbMoveBottom.ToolTipText = "Move the selected columns to the bottom (far right)";
            this.tsbMoveBottom.Click += new System.EventHandler(this.tsbMoveBottom_Click);
            // 
            // tsbReset
            // 
            this.tsbReset.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbReset.Image = global::WelmeLio.Editor.WinGUI.Properties.Resources.Revert;
            this.tsbReset.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbReset.Name = "tsbReset";
            this.tsbReset.Size = new System.Drawing.Size(39, 35);
            this.tsbReset.Text = "Reset";
            this.tsbReset.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbReset.ToolTipText = "Reset the columns to their original position";
            this.tsbReset.Click += new System.EventHandler(this.tsbReset_Click);
            // 
            // tssbUnitsMeasure
            // 
            this.tssbUnitsMeasure.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiCentimeters,
            this.tsmiInches,
            this.tsmiPixels});
            this.tssbUnitsMeasure.Image = global::WelmeLio.Editor.WinGUI.Properties.Resources.TapeMeasure;
            this.tssbUnitsMeasure.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tssbUnitsMeasure.Name = "tssbUnitsMeasure";
            this.tssbUnitsMeasure.Size = new System.Drawing.Size(50, 35);
            this.tssbUnitsMeasure.Text = "Units";
            this.tssbUnitsMeasure.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // tsmiCentimeters
            // 
            this.tsmiCentimeters.Name = "tsmiCentimeters";
            this.tsmiCentimeters.Size = new System.Drawing.Size(166, 22);
            this.tsmiCentimeters.Text = "Centimeters (cm)";
            this.tsmiCentimeters.Click += new System.EventHandler(this.tsmiCentimeters_Click);
            // 
            // tsmiInches
            // 
            this.tsmiInches.Name = "tsmiInches";
            this.tsmiInches.Size = new System.Drawing.Size(166, 22);
            this.tsmiInches.Text = "Inches (in)";
            this.tsmiInches.Click += new System.EventHandler(this.tsmiInches_Click);
            // 
            // tsmiPixels
            // 
            this.tsmiPixels.Name = "tsmiPixels";
            this.tsmiPixels.Size = new System.Drawing.Size(166, 22);
            this.tsmiPixels.Text = "Pixels (px)";
            this.tsmiPixels.Click += new System.EventHandler(this.tsmiPixels_Click);
            // 
            // tbbTemplates
            // 
            this.tbbTemplates.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiTemplateApply,
            this.toolStripSeparator2,
            this.tsmiTemplateSaveAs});
            this.tbbTemplates.Image = global::WelmeLio.Editor.WinGUI.Properties.Resources.ApplyLayout;
            this.tbbTemplates.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbbTemplates.Name = "tbbTemplates";
            this.tbbTemplates.Size = new System.Drawing.Size(78, 35);
            this.tbbTemplates.Text = "Templates";
            this.tbbTemplates.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tbbTemplates.ToolTipText = "Template Options";
            // 
            // tsmiTemplateApply
            // 
            this.tsmiTemplateApply.Name = "tsmiTemplateApply";
            this.tsmiTemplateApply.Size = new System.Drawing.Size(165, 22);
            this.tsmiTemplateApply.Text = "Apply Template";
            this.tsmiTemplateApply.ToolTipText = "Apply an existing Template to the current Columns";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(162, 6);
            // 
            // tsmiTemplateSaveAs
            // 
            this.tsmiTemplateSaveAs.Image = global::WelmeLio.Editor.WinGUI.Properties.Resources.saveHS;
            this.tsmiTemplateSaveAs.Name = "tsmiTemplateSaveAs";
            this.tsmiTemplateSaveAs.Size = new System.Drawing.Size(165, 22);
            this.tsmiTemplateSaveAs.Text = "Save as Template";
            this.tsmiTemplateSaveAs.ToolTipText = "Save the Columns as a Template";
            this.tsmiTemplateSaveAs.Click += new System.EventHandler(this.tsmiTemplateSaveAs_Click);
            // 
            // tsbShow
            // 
            this.tsbShow.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbShowAll,
            this.tsbShowNone});
            this.tsbShow.Image = global::WelmeLio.Editor.WinGUI.Properties.Resources.checks;
            this.tsbShow.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbShow.Name = "tsbShow";
            this.tsbShow.Size = new System.Drawing.Size(61, 35);
            this.tsbShow.Text = "Show...";
            this.tsbShow.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbShow.ToolTipText = "Set all the columns to visible";
            this.tsbShow.Click += new System.EventHandler(this.tsbShowAll_Click);
            // 
            // tsbShowAll
            // 
            this.tsbShowAll.Image = global::WelmeLio.Editor.WinGUI.Properties.Resources.CheckBoxHS;
            this.tsbShowAll.Name = "tsbShowAll";
            this.tsbShowAll.Size = new System.Drawing.Size(152, 22);
            this.tsbShowAll.Text = "All";
            this.tsbShowAll.Click += new System.EventHandler(this.tsbShowAll_Click);
            // 
            // tsbShowNone
            // 
            this.tsbShowNone.Image = global::WelmeLio.Editor.WinGUI.Properties.Resources.checkbox_unchecked;
            this.tsbShowNone.Name = "tsbShowNone";
            this.tsbShowNone.Size = new System.Drawing.Size(152, 22);
            this.tsbShowNone.Text = "None";
            this.tsbShowNone.Click += new System.EventHandler(this.tsbShowNone_Click);
            // 
            // Form_LayoutEdit
            // 
            this.AcceptButton = this.btnDone;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(644, 412);
            this.Controls.Add(this.scMain);
            this.Controls.Add(this.tbHighlight);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tsMain);
            this.Controls.Add(this.btnDone);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(480, 300);
            this.Name = "Form_LayoutEdit";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Update Column View";
            this.Activated += new System.EventHandler(this.Form_LayoutEdit_Activated);
            this.Deactivate += new System.EventHandler(this.Form_LayoutEdit_Deactivate);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form_LayoutEdit_FormClosed);
            this.Load += new System.EventHandler(this.Form_LayoutEdit_Load);
            this.tsMain.ResumeLayout(false);
            this.tsMain.PerformLayout();
            this.scMain.Panel1.ResumeLayout(false);
            this.scMain.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.scMain)).EndInit();
            this.scMain.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.Button btnDone;
        /// <summary>
        /// Row i always stands for _cvcView[i]. Each row's Tag holds that ColumnView, and the Name,
        /// Type and Width cells sit at sub-item indices 0, 1 and 2.
        /// </summary>
        private System.Windows.Forms.ListView lvColumns;
        private ColumnHeader lvchName;
        private ColumnHeader lvchType;
        private System.Windows.Forms.ToolTip toolTip;
        private ToolStrip tsMain;
        private ToolStripButton tsbMoveUp;
        private ToolStripButton tsbMoveDown;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton tsbReset;
        private ColumnHeader lvchWidth;
        private Label label1;
        private TextBox tbHighlight;
        private SplitContainer scMain;
        /// <summary>
        /// Displays _pbEditColumn. Its values come from whichever rows are selected at the moment
        /// the grid reads them.
        /// </summary>
        private PropertyGrid pgEditColumn;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripSplitButton tbbTemplates;
        private ToolStripMenuItem tsmiTemplateApply;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem tsmiTemplateSaveAs;
        private ToolStripSplitButton tssbUnitsMeasure;
        private ToolStripMenuItem tsmiCentimeters;
        private ToolStripMenuItem tsmiInches;
        private ToolStripMenuItem tsmiPixels;
        private ToolStripButton tsbMoveTop;
        private ToolStripButton tsbMoveBottom;
        private ToolStripSplitButton tsbShow;
        private ToolStripMenuItem tsbShowAll;
        private ToolStripMenuItem tsbShowNone;
        #endregion

        #region Event Handlers
        #region General Events
        //-----------------------------------------------------------------------------
        // Form_LayoutEdit_Load()
        //
        /// <summary>
        /// Called when the Form is loaded
        /// </summary>
        //-----------------------------------------------------------------------------
        private void Form_LayoutEdit_Load(object sender, EventArgs e)
        {
            // Units must be read before the property specs and the list are built, since both
            // format widths in the current unit.
            Settings_Load();
            // Passing false skips the per-row refresh, because no rows exist yet. The stored unit
            // is still normalised and the Units button label is set.
            UnitsSet(_strUnitsMeasure, false);

            // Builds the specs now so the bag is ready, with the Width description naming the
            // loaded unit, before the first selection attaches it to the grid.
            UpdateEditableValues();

            // Builds one row per ColumnView from the current collection, applying any highlight,
            // and selects the first row if there is one.
            ReloadAll();           

            // Sets the move buttons to match the selection that ReloadAll left behind.
            UpdateControls();

            // Fills the Apply Template menu with the available templates; it is cleared again when
            // the form closes.
            TemplatesHelper.Template_ListButtonOpen(this.tsmiTemplateApply, this.Template_Appy);
        }// Form_LayoutEdit_Load()

        /// <summary>
        /// Passes the same handler that Load registered, so the template entries added at load can
        /// be removed again.
        /// </summary>
        private void Form_LayoutEdit_FormClosed(object sender, FormClosedEventArgs e)
        {
            TemplatesHelper.Template_ListButtonClose(this.tsmiTemplateApply, this.Template_Appy);
        }

        //-----------------------------------------------------------------------------
        // Form_LayoutEdit_Activated()
        //-----------------------------------------------------------------------------
        private void Form_LayoutEdit_Activated(object sender, EventArgs e)
        {
        }// Form_LayoutEdit_Activated()


        private void Form_LayoutEdit_Deactivate(object sender, EventArgs e)
        {
        }        
        #endregion

        #region Column ListView
        //-----------------------------------------------------------------------------
        // lvColumns_SelectedIndexChanged()
        //-----------------------------------------------------------------------------
        private void lvColumns_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Returning early also leaves the grid's SelectedObject and the enabled state of the
            // buttons as they were before the move began.
            if (_bInMove)
            {
                return;
            }

            // SelectedListColumn returns a row only when exactly one row is selected, and that row
            // is already selected; with none or several selected it passes null.
            SetCurrentColumn(SelectedListColumn());

            // With several rows selected the grid still shows a single bag, and GetSelectionValue
            // reduces each property to a shared value or a blank.
            if (lvColumns.SelectedItems.Count > 0)
            {
                // Rebuilding the specs and reassigning the bag makes the grid reread every value
                // for the new selection.
                UpdateEditableValues();
                this.pgEditColumn.SelectedObject = _pbEditColumn;
            }
            else
            {
                // With nothing selected the grid shows no properties at all, rather than a list of
                // blank values.
                pgEditColumn.SelectedObject = null;
            }

            // Move buttons are enabled only while at least one row is selected.
            UpdateControls();
        }// lvColumns_SelectedIndexChanged()
        #endregion

        #region Action Buttons
        //-----------------------------------------------------------------------------
        // tsbMoveUp_Click()
        //-----------------------------------------------------------------------------
        private void tsbMoveUp_Click(object sender, EventArgs e)
        {
            // Moves raise Insert/Remove change events that rebuild list items; while this flag is
            // set, the rebuilt items come back selected and selection changes are ignored, so the
            // selection survives the move.
            _bInMove = true;
            // Delays repainting until EndUpdate, so a multi-row move draws only once.
            lvColumns.BeginUpdate();

            // A selected item moves up only when the item above it is unselected, so a selected
            // block at the top stays put and a contiguous block shifts as one; walking top-down
            // keeps each move from disturbing items not yet visited.
            for (int ii = 0; ii < lvColumns.Items.Count; ii++)
            {
                // Despite its name, this holds true when the row above is unselected. It stays
                // false for row 0, so the first row never moves up.
                bool bSelectedAbove = false;

                if (ii > 0)
                {
                    bSelectedAbove = !lvColumns.Items[ii - 1].Selected;
                }                    

                if (bSelectedAbove && lvColumns.Items[ii].Selected)
                {
                    // For example, with rows 2 and 3 selected, row 2 moves to 1. Row 3 is then
                    // below the unselected former row 1, so it moves to 2, and the selected block
                    // ends at rows 1 and 2.
                    _cvcView[ii].MoveItem(-1);
                }
            }

            lvColumns.EndUpdate();
            // The flag is cleared only after EndUpdate, so any row events raised while the list
            // finishes updating still see a move in progress.
            _bInMove = false;
        }// tsbMoveUp_Click()

        //-----------------------------------------------------------------------------
        // tsbMoveDown_Click()
        //-----------------------------------------------------------------------------
        private void tsbMoveDown_Click(object sender, EventArgs e)
        {
            _bInMove = true;
            lvColumns.BeginUpdate();

            // Walks bottom-up so a selected item moving down never lands on an index still to be
            // visited; an item moves only when the one below is unselected.
            for (int ii = lvColumns.Items.Count - 1; ii >= 0; ii--)
            {
                // Holds true when the row below is unselected. It stays false for the last row, so
                // that row never moves down.
                bool bSelectedBelow = false;

                if (ii < (lvColumns.Items.Count - 1))
                {
                    bSelectedBelow = (!lvColumns.Items[ii + 1].Selected);
                }

                if (bSelectedBelow && lvColumns.Items[ii].Selected)
                {
                    // For example, with 5 rows and rows 1 and 2 selected, row 2 moves to 3 first,
                    // then row 1 moves to 2.
                    _cvcView[ii].MoveItem(1);
                }
            }

            lvColumns.EndUpdate();
            _bInMove = false;
        }// tsbMoveDown_Click()

        //-----------------------------------------------------------------------------
        // tsbMoveTop_Click()
        //-----------------------------------------------------------------------------
        private void tsbMoveTop_Click(object sender, EventArgs e)
        {
            // Each selected item is placed at the next free slot from the top, keeping the
            // selected items in their existing relative order; for example, selected items at 3
            // and 5 end up at 0 and 1.
            int nMove = 0;

            // Set before any MoveItemTo call, so that every row reinserted by those calls comes
            // back selected.
            _bInMove = true;
            lvColumns.BeginUpdate();

            // An item directly below another selected item is skipped, so a selected block already
            // at the top, or a run below a selected item, is not pulled up.
            for (int ii = 0; ii < lvColumns.Items.Count; ii++)
            {
                bool bSelectedAbove = false;

                if (ii > 0)
                {
                    bSelectedAbove = (!lvColumns.Items[ii - 1].Selected);
                }

                // A selected row counts toward nMove whether it moves or not, so it keeps its slot
                // in the block being built at the top.
                if (lvColumns.Items[ii].Selected)
                {
                    if (bSelectedAbove)
                    {
                        _cvcView[ii].MoveItemTo(nMove);
                    }
                    // For example, with rows 0 and 1 selected, neither row moves, but nMove
                    // reaches 2, so the next selected row goes to slot 2.
                    nMove++;
                }
            }

            lvColumns.EndUpdate();
            _bInMove = false;
        }// tsbMoveTop_Click()

        //-----------------------------------------------------------------------------
        // tsbMoveBottom_Click()
        //-----------------------------------------------------------------------------
        private void tsbMoveBottom_Click(object sender, EventArgs e)
        {
            // Mirrors Move Top from the last slot upwards; for example, with 6 items and selected
            // items at 1 and 3, item 3 goes to 5 and then item 1 goes to 4.
            int nMove = lvColumns.Items.Count - 1;

            _bInMove = true;
            lvColumns.BeginUpdate();

            for (int ii = lvColumns.Items.Count - 1; ii >= 0; ii--)
            {
                bool bSelectedBelow = false;

                if (ii < (lvColumns.Items.Count - 1))
                {
                    bSelectedBelow = (!lvColumns.Items[ii + 1].Selected);
                }

                if (lvColumns.Items[ii].Selected)
                {
                    if (bSelectedBelow)
                    {
                        _cvcView[ii].MoveItemTo(nMove);
                    }
                    // Lowered for skipped rows as well, so that a selected run already at the
                    // bottom keeps its places.
                    nMove--;
                }
            }

            lvColumns.EndUpdate();
            _bInMove = false;
        }// tsbMoveBottom_Click()                

        //-----------------------------------------------------------------------------
        // tsbShowAll_Click()
        //-----------------------------------------------------------------------------
        private void tsbShowAll_Click(object sender, EventArgs e)
        {
            // Also runs when the main part of the Show split button is clicked, not only its All
            // entry. Each row whose check state changes raises ItemCheck, which writes Visible to
            // its ColumnView.
            ShowAll();
        }// tsbShowAll_Click()

        //-----------------------------------------------------------------------------
        // tsbReset_Click()
        //-----------------------------------------------------------------------------
        private void tsbReset_Click(object sender, EventArgs e)
        {
            // Any change events that SyncAll raises, such as Reset, which rebuilds every row, are
            // drawn in a single repaint.
            lvColumns.BeginUpdate();

            // The list is not touched directly here; it follows whatever change events the
            // collection raises.
            _cvcView.SyncAll(true);

            // Called again because a rebuild of the rows can change the selection.
            UpdateControls();

            lvColumns.EndUpdate();
        }// tsbReset_Click()

        //-----------------------------------------------------------------------------
        // tsmiTemplateSaveAs_Click()
        //-----------------------------------------------------------------------------
        private void tsmiTemplateSaveAs_Click(object sender, EventArgs e)
        {
            // A null or empty name means no file was chosen, so nothing is saved and the template
            // menu is left as it is.
            string strFileName = TemplatesHelper.Template_GetSaveFileName(this);

            if (!string.IsNullOrEmpty(strFileName))
            {
                // The template is built from the collection as it stands now, including any
                // unsaved edits made in this dialog.
                TemplateColumnCollection tccSave = TemplateColumnCollection.FromView(_cvcView);

                // The current display unit is stored with the template.
                tccSave.MeasureUnits = LengthHelper.CreateUnit(_strUnitsMeasure);

                try
                {
                    TemplateColumnCollection.SaveTemplate(strFileName, tccSave);
                }
                catch (Exception ex)
                {
                    // The full exception is written to the log before it is unwrapped for display.
                    AppLog.Output.WriteError("Export Template", ex);

                    // The innermost exception gives the message shown to the user; the full one is
                    // logged first.
                    ex = ex.GetInnerException();

                    // The message box is owned by this dialog, so it appears above it.
                    MessageBox.Show(this, "The Template could not be saved for the following reason:\n\n" + ex.Message, "File Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                // The template list is refilled so a newly saved template appears under Apply
                // Template.
                TemplatesHelper.Template_ListButtonOpen(tsmiTemplateApply, Template_Appy);
            }
        }// tsmiTemplateSaveAs_Click()        

        //-----------------------------------------------------------------------------
        // Template_Appy()
        //-----------------------------------------------------------------------------
        private void Template_Appy(object sender, EventArgs e)
        {
            // The sender is a menu entry that TemplatesHelper created; its Tag is expected to hold
            // the template file path.
            var tsmiSource = sender as ToolStripMenuItem;

            if (tsmiSource != null)
            {
                TemplateColumnCollection tccSave = null;               

                try
                {
                    // A Tag that is not a string gives null here, and is treated like an empty
                    // path.
                    string strFile = tsmiSource.Tag as string;

                    // A menu entry with no file path opens the product download link, if a license
                    // is set, instead of loading a template.
                    if (string.IsNullOrEmpty(strFile))
                    {
                        if (_licCurrent != null)
                        {
                            Functions.OpenURL(_licCurrent.MakeProductLink("Download"));
                        }
                        
                        // Returning inside the try also skips the apply step below.
                        return;
                    }

                    // A load failure is caught below, leaving tccSave null.
                    tccSave = TemplateColumnCollection.LoadTemplate(strFile);
                }
                catch (Exception oex)
                {
                    AppLog.Output.WriteError("Loading template", "Layout Edit", oex);
                }
            
                // A template that failed to load has been logged and is ignored here, so the
                // columns are left unchanged.
                if (tccSave != null)
                {
                    lvColumns.BeginUpdate();

                    // ApplyTo changes the collection, and the rows follow through its change
                    // events; BeginUpdate batches their repaint.
                    tccSave.ApplyTo(_cvcView);                

                    lvColumns.EndUpdate();
                }            
            }
        }// Template_Appy()
        #endregion

        #region Units Buttons
        //-----------------------------------------------------------------------------
        // tsmiCentimeters_Click()
        //-----------------------------------------------------------------------------
        private void tsmiCentimeters_Click(object sender, EventArgs e)
        {
            // Passes true because rows already exist, so every Width cell is reformatted and the
            // grid's Width spec is rebuilt straight away.
            UnitsSet("cm", true);
        }// tsmiCentimeters_Click()

        //-----------------------------------------------------------------------------
        // tsmiInches_Click()
        //-----------------------------------------------------------------------------
        private void tsmiInches_Click(object sender, EventArgs e)
        {
            UnitsSet("in", true);
        }// tsmiInches_Click()

        //-----------------------------------------------------------------------------
        // tsmiPixels_Click()
        //-----------------------------------------------------------------------------
        private void tsmiPixels_Click(object sender, EventArgs e)
        {
            UnitsSet("px", true);
        }// tsmiPixels_Click()
        #endregion

        #region Highlight
        //-----------------------------------------------------------------------------
        // tbHighlight_TextChanged()
        //-----------------------------------------------------------------------------
        private void tbHighlight_TextChanged(object sender, EventArgs e)
        {
            // Any text at all builds a mask.
            if (tbHighlight.Text.Length > 0)
            {
                // The typed wildcard mask is turned into a regex; empty text clears highlighting
                // so that no row matches.
                _reMaskHighlight = tbHighlight.Text.WildcardToRegex(true, true);
            }
            else
            {
                _reMaskHighlight = null;
            }

            // Every row is recoloured on each keystroke.
            Highlight_Update();
        }// tbHighlight_TextChanged()

        #endregion

        #region Layout Events
        /// <summary>
        /// ItemCheck fires before the check state changes, which is why NewValue is read here
        /// rather than the row's Checked property.
        /// </summary>
        private void lvColumns_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // The list and the collection share indices, so the check state is written straight to
            // the matching ColumnView. This also fires when UpdateColumn and the Show All and Show
            // None handlers set Checked.
            _cvcView[e.Index].Visible = (e.NewValue == CheckState.Checked);
        }

        /// <summary>
        /// Done is also the AcceptButton and carries DialogResult.OK, so Enter closes the dialog
        /// too. Edits are already in the collection, so closing only ends the dialog.
        /// </summary>
        private void btnDone_Click(object sender, EventArgs e)
        {
            Close();
        }
        #endregion
        #endregion        

        #region Column View Events
        //-----------------------------------------------------------------------------
        // cvcView_ColumnViewChanged()
        //
        /// <summary>
        /// Handles the Change event of the cvcView control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="ColumnViewChangedEventArgs"/> instance containing the event data.</param>
        //-----------------------------------------------------------------------------
        private void cvcView_ColumnViewChanged(object sender, ColumnViewChangedEventArgs e)
        {
            // e.Index is a position in the collection; the rows mirror those positions one for
            // one.
            switch (e.Change)
            {
                case ColumnViewChangeType.Insert:
                    // Reads the ColumnView that already sits at the inserted index.
                    ColumnView cvAdd = _cvcView[e.Index];
                    // The item text is sub-item 0, which UpdateColumn also writes.
                    var lviUpdate = new ListViewItem(cvAdd.Column.Name);

                    // These two calls create the Type and Width cells at sub-item indices 1 and 2,
                    // which UpdateColumn fills.
                    lviUpdate.SubItems.Add(string.Empty);
                    lviUpdate.SubItems.Add(string.Empty);

                    // During a move the collection removes and reinserts the item, so the new list
                    // item is created already selected to keep the user's selection through the
                    // move.
                    lviUpdate.Selected = _bInMove;
                    // The ColumnView is stored in the Tag; UpdateColumn and the get/set handlers
                    // depend on this cast, so every list item must carry one.
                    lviUpdate.Tag = cvAdd;

                    // Sub-items are filled before insertion so the row never appears with empty
                    // Type and Width cells.
                    UpdateColumn(lviUpdate);
                    // The item is not yet in the list when UpdateColumn sets Checked, so that
                    // raises no ItemCheck. Inserting at e.Index keeps rows aligned with the
                    // collection.
                    lvColumns.Items.Insert(e.Index, lviUpdate);
                    break;
                case ColumnViewChangeType.Remove:
                    // Removing the row at the same index keeps later rows aligned with the
                    // collection.
                    lvColumns.Items.RemoveAt(e.Index);
                    break;
                case ColumnViewChangeType.Update:
                    // List items are kept index-aligned with the collection, so the event index
                    // addresses the same row here.
                    ListViewItem lviExisting = lvColumns.Items[e.Index];

                    // When the stored Visible differs from the row's check box, setting Checked
                    // raises ItemCheck, which writes the same value back to this ColumnView.
                    UpdateColumn(lviExisting);

                    // Forces the property grid to reread values after the column changes from
                    // outside the grid.
                    pgEditColumn.Refresh();

                    break;
                case ColumnViewChangeType.Reset:
                    // A full rebuild also resets the selection to the first row.
                    ReloadAll();
                    break;
            }
        }// cvcView_ColumnViewChanged()
        #endregion

        #region PropertyBag Events
        //-----------------------------------------------------------------------------
        // pbEditColumn_GetValue()
        //-----------------------------------------------------------------------------
        private void pbEditColumn_GetValue(object sender, PropertySpecEventArgs e)
        {
            // Values are computed fresh on every read, so the grid always reflects the collection
            // and never a stored copy.
            e.Value = GetSelectionValue(e.Property.Name);
        }// pbEditColumn_GetValue()

        //-----------------------------------------------------------------------------
        // pbEditColumn_SetValue()
        //-----------------------------------------------------------------------------
        private void pbEditColumn_SetValue(object sender, PropertySpecEventArgs e)
        {
            // An edit in the grid is applied to every selected row, not just the first one.
            SetSelectionValue(e.Property.Name, e.Value);
        }// pbEditColumn_SetValue()
        #endregion

        #region Properties
        //-----------------------------------------------------------------------------
        // ColumnSource
        //
        /// <summary>
        /// Gets or sets the <see cref="ColumnViewCollection"/> that this form links to
        /// </summary>
        /// <value>The <see cref="ColumnViewCollection"/> that the form links to</value>
        //-----------------------------------------------------------------------------
        public ColumnViewCollection ColumnSource
        {
            get
            {
                return _cvcView;
            }
            set
            {
                // The handler is moved from the old collection to the new one so this form never
                // listens to a collection it no longer shows; setting null in Dispose detaches it.
                if (!Equals(_cvcView, value))
                {
                    // The handler is removed from the old collection before the field is replaced.
                    if (_cvcView != null)
                    {
                        _cvcView.ColumnViewChanged -= cvcView_ColumnViewChanged;
                    }

                    // Changing the source does not rebuild the list. Rows are built from the
                    // collection only in Load and on a Reset event, so this is set before the form
                    // is shown.
                    _cvcView = value;

                    if (_cvcView != null)
                    {
                        _cvcView.ColumnViewChanged += cvcView_ColumnViewChanged;
                    }
                    else
                    {
                        _cvcView = null;
                    }
                }
            }
        }// ColumnSource

        //-----------------------------------------------------------------------------
        // CurrentLicense
        //
        /// <summary>
        /// Gets or sets the current license.
        /// </summary>
        /// <value>The current license.</value>
        //-----------------------------------------------------------------------------
        public License CurrentLicense
        {
            get
            {
                return _licCurrent;
            }
            set
            {
                _licCurrent = value;
            }
        }// CurrentLicense

        //-----------------------------------------------------------------------------
        // SelectedColumn
        //
        /// <summary>
        /// Gets the index of the selected column.
        /// </summary>
        /// <value>The index of the selected column.</value>
        //-----------------------------------------------------------------------------
        public int SelectedColumn
        {
            get
            {
                return _nCurrentCol;
            }
        }
        #endregion

        #region Controls
        //-----------------------------------------------------------------------------
        // UpdateControls()
        //-----------------------------------------------------------------------------
        private void UpdateControls()
        {
            // Only the move buttons depend on the selection. Show, Reset, Units and Templates are
            // not disabled anywhere in this form.
            bool bEnabled = (lvColumns.SelectedItems.Count > 0);

            tsbMoveUp.Enabled = bEnabled;
            tsbMoveDown.Enabled = bEnabled;
            tsbMoveTop.Enabled = bEnabled;
            tsbMoveBottom.Enabled = bEnabled;
        }

        //-----------------------------------------------------------------------------
        // ShowHelp()
        //
        /// <summary>
        /// Show help based on the current control
        /// </summary>
        /// <param name="cntrlSource">The current control</param>
        /// <param name="strHelpID">The current help id</param>
        //-----------------------------------------------------------------------------
        private void ShowHelp(Control cntrlSource, string strHelpID)
        {
            // Help opens only when this dialog's owner is a Form_Main; otherwise the call does
            // nothing.
            Form_Main frmMain = Owner as Form_Main;
            if (frmMain != null)
            {
                frmMain.Help_Required(this);
            }
        }
        #endregion

        #region List Manipulation
        //-----------------------------------------------------------------------------
        // ShowAll()
        //-----------------------------------------------------------------------------
        private void ShowAll()
        {
            // Rows that are already checked raise no ItemCheck, so only hidden columns are written
            // to.
            for (int ii = lvColumns.Items.Count - 1; ii >= 0; ii--)
            {
                lvColumns.Items[ii].Checked = true;
            }
        }// ShowAll()
        //-----------------------------------------------------------------------------
        // tsbShowNone_Click()
        //-----------------------------------------------------------------------------
        private void tsbShowNone_Click(object sender, EventArgs e)
        {
            // Each row whose check box changes raises ItemCheck, which sets its ColumnView's
            // Visible to false.
            for (int ii = lvColumns.Items.Count - 1; ii >= 0; ii--)
            {
                lvColumns.Items[ii].Checked = false;
            }
        }// tsbShowNone_Click()
        #endregion

        #region Control Managment
        /// <summary>
        /// Rebuilds every row in the collection's enumeration order, so that row i matches
        /// _cvcView[i] for the handlers that index by position.
        /// </summary>
        private void ReloadAll()
        {
            // Clearing drops the selection as well. With a null source the list is simply left
            // empty.
            lvColumns.Items.Clear();

            if (_cvcView != null)
            {
                foreach (ColumnView cvAdd in _cvcView)
                {
                    var lviAdd = new ListViewItem(cvAdd.Column.Name);

                    lviAdd.SubItems.Add(string.Empty);
                    lviAdd.SubItems.Add(string.Empty);

                    // Every row needs its ColumnView in Tag before UpdateColumn runs, because
                    // UpdateColumn casts it.
                    lviAdd.Tag = cvAdd;

                    // The item is not yet in the list, so setting Checked here raises no
                    // ItemCheck.
                    UpdateColumn(lviAdd);

                    // The highlight is applied while building, so a rebuild keeps the current
                    // mask's colouring.
                    if (Highlight_IsMatch(lviAdd.Text))
                    {
                        lviAdd.BackColor = System.Drawing.Color.Yellow;
                    }

                    lvColumns.Items.Add(lviAdd);
                }
            }

            if (lvColumns.Items.Count > 0)
            {
                // The first row is selected so the property grid has a column to show when the
                // list first appears.
                lvColumns.Items[0].Selected = true;
            }
        }

        private void Highlight_Update()
        {
            // Recolouring every row is batched into a single repaint.
            lvColumns.BeginUpdate();

            foreach (ListViewItem lviTest in lvColumns.Items)
            {
                // Rows that no longer match get the list's own back colour, which clears any
                // earlier highlight.
                lviTest.BackColor = Highlight_IsMatch(lviTest.Text) ? System.Drawing.Color.Yellow : this.lvColumns.BackColor;
            }

            lvColumns.EndUpdate();
        }

        private bool Highlight_IsMatch(string strTest)
        {
            // Matches against the row text, which is the column name; with no mask, every row
            // returns false.
            if (_reMaskHighlight != null && _reMaskHighlight.IsMatch(strTest))
            {
                return true;
            }

            return false;
        }

        //-----------------------------------------------------------------------------
        // SetCurrentColumn()
        //
        /// <summary>
        /// Selects the specified column item.
        /// </summary>
        /// <param name="lviSelect">The item to select.</param>
        //-----------------------------------------------------------------------------
        private void SetCurrentColumn(ListViewItem lviSelect)
        {
            // Selecting the item fires SelectedIndexChanged again; the Selected check stops that
            // from recursing.
            if (lviSelect != null && !lviSelect.Selected)
            {
                // Only a row that is not yet selected gets selected, so calling this for a row
                // that already is changes nothing.
                lviSelect.Selected = true;
            }
        }// SetCurrentColumn()

        //-----------------------------------------------------------------------------
        // UpdateEditableValues()
        //-----------------------------------------------------------------------------
        private void UpdateEditableValues()
        {
            // The specs are rebuilt each time so the Width description matches the current unit;
            // Name and Type are read-only.
            _pbEditColumn.Properties.Clear();

            // The ReadOnlyAttribute makes the grid show Name without letting it be edited, and
            // SetSelectionValue has no branch for it.
            PropertySpec spNew = new PropertySpec("Name", typeof(string), "Column", "The  name of the column in the table.");
            spNew.Attributes = new Attribute[] { new System.ComponentModel.ReadOnlyAttribute(true) };
            _pbEditColumn.Properties.Add(spNew);

            // Type is shown as the column's storage type enum, and is read-only for the same
            // reason as Name.
            spNew = new PropertySpec("Type", typeof(WelmeLio.Core.DynamicTable.ReportSource.Column.StorageType), "Column", "The type of data this column contains.");
            spNew.Attributes = new Attribute[] { new System.ComponentModel.ReadOnlyAttribute(true) };
            _pbEditColumn.Properties.Add(spNew);

            // Editable; grid edits reach SetSelectionValue, which writes Visible on every selected
            // ColumnView.
            _pbEditColumn.Properties.Add(new PropertySpec("Visible", typeof(bool), "Display", "Weather or not to show the column."));
            // Typed as double, so the grid accepts fractional centimetres and inches; the unit
            // named in the text is fixed when this spec is built.
            _pbEditColumn.Properties.Add(new PropertySpec("Width", typeof(double), "Display", "The width of the displayed column (in '" + _strUnitsMeasure + "')."));

            // Makes the grid redraw against the new specs if the bag is already attached.
            pgEditColumn.Refresh();
        }// UpdateEditableValues()
        //-----------------------------------------------------------------------------
        // UpdateColumn()
        //-----------------------------------------------------------------------------
        private void UpdateColumn(ListViewItem lviColumn)
        {
            // The width is stored in pixels on the ColumnView and is only converted for display.
            var cvAdd = (ColumnView)lviColumn.Tag;
            double dblWidth;
            // Pixels are whole numbers; centimetres and inches show three decimals, so 96 px might
            // read as 2.540 in cm.
            string strFormat = _strUnitsMeasure == "px" ? "0" : "0.000";

            // The result is already rounded to four places by UnitsFromPixels before it is
            // formatted.
            dblWidth = UnitsFromPixels(cvAdd.Width);

            // Sub-item 0 is the row's own text, so this also sets what Highlight_IsMatch tests.
            lviColumn.SubItems[0].Text = cvAdd.Column.Name;
            lviColumn.SubItems[1].Text = cvAdd.Column.ColumnType.ToString();
            // Formatted with the current culture, so the decimal separator follows the user's
            // regional settings.
            lviColumn.SubItems[2].Text = dblWidth.ToString(strFormat, CultureInfo.CurrentCulture);

            // Once the row is in the list, this raises ItemCheck when the value changes, and
            // ItemCheck writes Visible straight back.
            lviColumn.Checked = cvAdd.Visible;
        }// UpdateColumn()

        //-----------------------------------------------------------------------------
        // SelectedListColumn()
        //
        /// <summary>
        /// Returns the currently selected <see cref="ListViewItem"/>.
        /// </summary>
        /// <returns>The currently selected <see cref="ListViewItem"/></returns>
        //-----------------------------------------------------------------------------
        private ListViewItem SelectedListColumn()
        {
            // Returns null for an empty selection and also for several selected rows.
            if (lvColumns.SelectedItems.Count == 1)
            {
                return lvColumns.SelectedItems[0];
            }
            else
            {
                return null;
            }
        }
        #endregion

        #region Get/Set Properties
        //-----------------------------------------------------------------------------
        // SetSelectionValue
        //
        /// <summary>
        /// Sets the specified value in the current ColumnViews.
        /// </summary>
        /// <param name="strName">The Name of the value to set.</param>
        /// <param name="objValue">The value to set.</param>
        //-----------------------------------------------------------------------------
        private void SetSelectionValue(string strName, object objValue)
        {
            ColumnView cvSet;
            
            lvColumns.BeginUpdate();

            // The same value is written to every selected row, so a grid edit applies to the whole
            // selection at once.
            foreach (ListViewItem lviUpdate in lvColumns.SelectedItems)
            {
                cvSet = (ColumnView)lviUpdate.Tag;
                // Names without a case, such as the read-only Name and Type, change nothing, but
                // the row is still refreshed below.
                switch (strName)
                {
                    case "Visible":
                        // The grid supplies a boxed bool for this spec, and that value is unboxed
                        // here.
                        cvSet.Visible = (bool)objValue;
                        break;

                    case "Width":
                        // The entered width is converted back to whole pixels; the cast truncates,
                        // so a value that maps to 37.9 px is stored as 37.
                        cvSet.Width = UnitsToPixels((double)objValue);
                        break;
                }

                // Redraws the row's cells and check box from the ColumnView after the write.
                UpdateColumn(lviUpdate);
            }

            // Ends the batch begun above, so a change to several rows repaints once.
            lvColumns.EndUpdate();
        }// SetSelectionValue()

        //-----------------------------------------------------------------------------
        // GetSelectionValue
        //
        /// <summary>
        /// Gets the named value shared by the current ColumnViews.
        /// </summary>
        /// <param name="strName">The Name of the value to get.</param>
        /// <returns>The value, or null when the selection holds no single value</returns>
        //-----------------------------------------------------------------------------
        private object GetSelectionValue(string strName)
        {
            // Holds the distinct values found across the selected rows.
            var lstValues = new List<object>();
            ColumnView cvGet;
            object objValue;
            
            foreach (ListViewItem lviColumn in lvColumns.SelectedItems)
            {
                // Reset on each pass, so an unknown name contributes nothing to the list.
                objValue = null;
                cvGet = (ColumnView)lviColumn.Tag;
                
                switch (strName)
                {
                    case "Name":
                        objValue = cvGet.Column.Name;
                        break;

                    case "Type":
                        objValue = cvGet.Column.ColumnType;
                        break;

                    case "Visible":
                        objValue = cvGet.Visible;
                        break;

                    case "Width":
                        // Widths are compared in the display unit, after rounding.
                        objValue = UnitsFromPixels(cvGet.Width);
                        break;
                }

                // Distinct values across the selection are collected; a single shared value is
                // shown, while no value or differing values return null so the grid shows a blank,
                // as for mixed multi-selections. Boxed values are compared by value through
                // Contains.
                if (objValue != null)
                {
                    if (!lstValues.Contains(objValue))
                    {
                        lstValues.Add(objValue);
                    }                    
                }
            }

            // For example, rows 100 px and 120 px wide give two entries and a blank Width cell,
            // while two rows at 100 px give one entry and show its value.
            switch (lstValues.Count)
            {
                case 0:
                    return null;

                case 1:
                    return lstValues[0];

                default:
                    return null;
            }
        }// GetSelectionValue()

        //-----------------------------------------------------------------------------
        // UnitsSet()
        //-----------------------------------------------------------------------------
        private void UnitsSet(string strUnits, bool bUpdate)
        {
            // Units are normalised first; an empty result leaves the current unit unchanged and
            // only the button text is reset.
            strUnits = LengthHelper.CleanUnit(strUnits);

            // An empty cleaned unit returns here, before the button label is set.
            if (string.IsNullOrEmpty(strUnits))
            {
                return;
            }

            // Choosing the unit already in use skips the refresh, but the label below is still
            // set.
            if (_strUnitsMeasure != strUnits)
            {
                // Stored before the rows are refreshed, because UpdateColumn formats widths in
                // this unit.
                _strUnitsMeasure = strUnits;

                // On load the list is not yet filled, so the per-item refresh is skipped and the
                // caller rebuilds afterwards.
                if (bUpdate)
                {
                    // All Width cells are reformatted in a single repaint.
                    lvColumns.BeginUpdate();

                    foreach (ListViewItem lviUpdate in lvColumns.Items)
                    {
                        UpdateColumn(lviUpdate);
                    }

                    lvColumns.EndUpdate();

                    // Rebuilt so the Width description names the new unit.
                    UpdateEditableValues();
                }
            }

            // For example, the label reads "Units (cm)" after centimetres are chosen.
            tssbUnitsMeasure.Text = "Units (" + _strUnitsMeasure + ")";
        }// UnitsSet()

        /// <summary>
        /// Converts a width from the current display unit to pixels, for storing on a ColumnView.
        /// </summary>
        private int UnitsToPixels(double decValue)
        {
            // Casting truncates toward zero rather than rounding.
            return (int)LengthHelper.Convert(decValue, _strUnitsMeasure, "px").Value;
        }

        /// <summary>
        /// Converts a stored pixel width to the display unit; for example, a result of 2.54000001
        /// is returned as 2.54.
        /// </summary>
        private double UnitsFromPixels(int intValue)
        {
            // Rounded to four places so the grid and the duplicate check in GetSelectionValue
            // compare stable values instead of tiny floating-point differences.
            return (Math.Round(LengthHelper.Convert((double)intValue, "px", _strUnitsMeasure).Value, 4));
        }
        #endregion

        #region Settings
        //-----------------------------------------------------------------------------
        // Settings_Load()
        //-----------------------------------------------------------------------------
        private void Settings_Load()
        {
            // Reads the user's measurement unit, falling back to pixels when none is stored.
            Setting stgNode = ((Setting)((WelmeLio.ApplicationCore.Common.ExecutionContextCommon)ExecutionContext.Current).UserSettings).AddPath("Appearance\\General");

            // This raw value is normalised by UnitsSet during Load.
            _strUnitsMeasure = stgNode.GetValue<string>("MeasurementUnit", "px");
        }// Settings_Load()
        #endregion
    }
}
