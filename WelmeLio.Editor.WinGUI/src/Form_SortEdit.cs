/*
 * Dialog for editing a RowSortEditable against an IColumnCollection. The left list shows the sort
 * columns with their directions, and the right list shows the available columns. Assigning Sort or
 * Columns rebuilds the matching list view. Add, remove, clear and limit changes edit _rsEdit first
 * and then reload lvSort from it. Moves work the other way: they reorder lvSort items and then
 * rebuild _rsEdit from the list. The button handlers dereference _rsEdit without checking it, so
 * Sort must be set before the dialog is used.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using WelmeLio.Core.Forms.Extensions;
using WelmeLio.Core.Forms.HelpStructure;
using WelmeLio.Core.DynamicTable.ReportSource;
using WelmeLio.Core.DynamicTable.ReportSource.RowManipulation;
using WelmeLio.Core.DynamicTable.Interfaces;

namespace WelmeLio.Editor.WinGUI
{
    /// <summary>
    /// The sort editing form of the report source editor
    /// </summary>
    public class Form_SortEdit : Form
    {
        /// <summary>
        /// Main constructor
        /// </summary>
        public Form_SortEdit()
        {
            InitializeComponent();

            // The help ID passed here is empty; ShowHelp ignores it and only passes this form to
            // the owner.
            ControlHelpLink.AddHelpLink(this, string.Empty, ShowHelp);
            this.MakeAllDoubleBuffered();
        }

        /// <summary>
        /// The row sort of the editor
        /// </summary>
        public RowSortEditable Sort
        {
            get { return _rsEdit; }
            set 
            {
                // Skipping an equal value avoids reloading the list and resetting the spinner when
                // the same sort is assigned again.
                if (!object.Equals(_rsEdit, value))
                {
                    _rsEdit = value;
                    if (_rsEdit != null)
                    {
                        // The spinner accepts only 1 to 10, so a SizeLimit outside that range
                        // makes this assignment throw. A changed value also raises ValueChanged,
                        // which writes the limit back into _rsEdit and reloads the list.
                        nudMaxSortColumns.Value = _rsEdit.SizeLimit;
                    }
                    LoadSortColumns();
                }
            }
        }

        /// <summary>
        /// The column collection the sort is manipulating
        /// </summary>
        public IColumnCollection Columns
        {
            get { return _ccSource; }
            set 
            {
                if (!object.Equals(_ccSource, value))
                {
                    _ccSource = value;
                    LoadAvailableColumns();
                }
            }
        }

        #region Form event handlers
        private void Form_EditSort_Load(object sender, EventArgs e)
        {
            UpdateGUI();
        }

        private void lvSort_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateGUI();
        }

        private void lvColumns_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateGUI();
        }

        private void tsbMoveUp_Click(object sender, EventArgs e)
        {
            lvSort.BeginUpdate();
            // Scans from the top and moves an item up only when the item above it is not selected,
            // so a selected block already at the top stays put. Example: with A, B, C and B and C
            // selected, B moves above A, giving B, A, C. Then C moves above A, giving B, C, A.
            for (int indexRow = 0; indexRow < lvSort.Items.Count; indexRow++)
            {
                bool blnTop = false;
                if (indexRow > 0)
                {
                    blnTop = !lvSort.Items[indexRow - 1].Selected;
                }

                if (blnTop && lvSort.Items[indexRow].Selected)
                {
                    ListViewItem lvi = lvSort.Items[indexRow];
                    lvSort.Items.RemoveAt(indexRow);
                    lvSort.Items.Insert(indexRow - 1, lvi);
                    // Re-selects the item after remove and insert, so the selection stays visible
                    // and later loop passes still treat it as selected.
                    lvi.Selected = true;
                }
            }
            lvSort.EndUpdate();
            // Pushes the new list order back into _rsEdit, because the move changed only the list
            // view.
            ListToSortColumns();
        }

        private void tsbMoveDown_Click(object sender, EventArgs e)
        {
            lvSort.BeginUpdate();
            // Mirror of the move-up scan: it runs from the bottom, and an item moves down only
            // when the item below it is not selected.
            for (int indexRow = lvSort.Items.Count - 1; indexRow >= 0; indexRow--)
            {
                bool blnBottom = false;
                if (indexRow < lvSort.Items.Count - 1)
                {
                    blnBottom = !lvSort.Items[indexRow + 1].Selected;
                }

                if (blnBottom && lvSort.Items[indexRow].Selected)
                {
                    ListViewItem lvi = lvSort.Items[indexRow];
                    lvSort.Items.RemoveAt(indexRow);
                    lvSort.Items.Insert(indexRow + 1, lvi);
                    lvi.Selected = true;
                }
            }
            lvSort.EndUpdate();
            ListToSortColumns();
        }

        private void tsbAscending_Click(object sender, EventArgs e)
        {
            SetSelectionDirection(RowSort.Direction.Ascending);
        }

        private void tsbDescending_Click(object sender, EventArgs e)
        {
            SetSelectionDirection(RowSort.Direction.Descending);
        }

        private void tsbRemoveAll_Click(object sender, EventArgs e)
        {
            _rsEdit.Clear();
            LoadSortColumns();
            UpdateGUI();
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // Selected columns are passed to ToggleTop from the bottom of the list upward.
            // Afterwards lvSort is rebuilt from _rsEdit rather than edited directly.
            for (int indexColumn = lvColumns.Items.Count - 1; indexColumn >= 0; indexColumn--)
            {
                ListViewItem lvi = lvColumns.Items[indexColumn];
                if (lvi.Selected)
                {
                    _rsEdit.ToggleTop((Column)lvi.Tag);
                }
            }
            LoadSortColumns();
            UpdateGUI();
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            for (int indexColumn = lvSort.Items.Count - 1; indexColumn >= 0; indexColumn--)
            {
                ListViewItem lvi = lvSort.Items[indexColumn];
                if (lvi.Selected)
                {
                    // Removal is keyed by the Column held in the Property stored on the item's
                    // Tag.
                    _rsEdit.Remove(((RowSortEditable.Property)lvi.Tag).Column);
                }
            }
            LoadSortColumns();
            UpdateGUI();
        }

        private void nudMaxSortColumns_ValueChanged(object sender, EventArgs e)
        {
            // The limit is applied to _rsEdit at once, and the list is reloaded so it shows
            // whatever _rsEdit now holds.
            _rsEdit.SizeLimit = (int)nudMaxSortColumns.Value;
            LoadSortColumns();
            UpdateGUI();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// btnDone has DialogResult OK, so the form closes after this handler. Edits to _rsEdit
        /// were already applied while the dialog was open; Cancel only closes it.
        /// </summary>
        private void btnDone_Click(object sender, EventArgs e)
        {
            // Copies the spinner value to the RowSort type's SizeLimit, separate from the
            // SizeLimit on _rsEdit.
            Settings_Save();
        }
        #endregion
        #region Functional routines
        /// <summary>
        /// Enables commands from the current state. Direction, move and remove need a selected sort
        /// row, Clear Sort needs any sort row, and Add needs a selected available column.
        /// </summary>
        private void UpdateGUI()
        {
            bool blnAvailableSelected = lvColumns.SelectedItems.Count > 0;
            bool blnSortSelected = lvSort.SelectedItems.Count > 0;
            bool blnSort = lvSort.Items.Count > 0;

            // Toobar
            tsbAscending.Enabled = blnSortSelected;
            tsbDescending.Enabled = blnSortSelected;
            tsbMoveUp.Enabled = blnSortSelected;
            tsbMoveDown.Enabled = blnSortSelected;
            tsbRemoveAll.Enabled = blnSort;

            // Buttons
            btnRemove.Enabled = blnSortSelected;
            btnAdd.Enabled = blnAvailableSelected;
        }

        private void ShowHelp(Control cntrlSource, string strHelpID)
        {
            // Help is forwarded only when the owner is Form_Main; with any other owner the request
            // does nothing.
            if (Owner is Form_Main)
            {
                ((Form_Main)Owner).Help_Required(this);
            }
        }

        private void SetSelectionDirection(RowSort.Direction dirNew)
        {
            // Only selected rows change. After Set updates _rsEdit, the Direction column text is
            // refreshed from the tagged Property.
            for (int indexRow = lvSort.Items.Count - 1; indexRow >= 0; indexRow--)
            {
                ListViewItem lvi = lvSort.Items[indexRow];

                if (lvi.Selected)
                {
                    RowSortEditable.Property property = (RowSortEditable.Property)lvi.Tag;

                    _rsEdit.Set(property.Column, dirNew);
                    lvi.SubItems[1].Text = property.Direction.ToString();
                }
            }
        }
        #endregion
        #region Private Members
        /// <summary>
        /// Load up the source available column collection onto the listview.
        /// </summary>
        private void LoadAvailableColumns()
        {
            // Begin/EndUpdate hold back repainting during the rebuild. A null source leaves the
            // list empty.
            lvColumns.BeginUpdate();
            lvColumns.Items.Clear();
            if (_ccSource != null)
            {
                ListViewItem lvi;

                foreach (Column column in _ccSource)
                {
                    lvi = new ListViewItem(column.Name);
                    // The Column is kept on Tag so btnAdd_Click can pass it to ToggleTop.
                    lvi.Tag = column;

                    lvColumns.Items.Add(lvi);
                }
            }
            lvColumns.EndUpdate();
        }

        /// <summary>
        /// Load up the sort columns of the row sort onto the listview.
        /// </summary>
        private void LoadSortColumns()
        {
            // Rebuilds lvSort in _rsEdit's index order. A null sort leaves it empty.
            lvSort.BeginUpdate();
            lvSort.Items.Clear();

            if (_rsEdit != null)
            {
                ListViewItem lvi;
                RowSortEditable.Property property;

                for (int indexRow = 0; indexRow < _rsEdit.Count; indexRow++)
                {
                    property = _rsEdit[indexRow];

                    lvi = new ListViewItem(property.Column.Name);
                    lvi.SubItems.Add(property.Direction.ToString());
                    // The Property is kept on Tag so the move, direction and remove handlers can
                    // recover its Column and Direction.
                    lvi.Tag = property;

                    lvSort.Items.Add(lvi);
                }
            }
            lvSort.EndUpdate();
        }

        /// <summary>
        /// Save other settings
        /// </summary>
        private void Settings_Save()
        {
            // Runs only from Done, so Cancel leaves RowSort.SizeLimit unchanged.
            RowSort.SizeLimit = (int)nudMaxSortColumns.Value;
        }
        /// <summary>
        /// Used to move the list view operations
        /// into the row sort editor so that it is the
        /// row sort editor that handles the sort
        /// columns.
        /// </summary>
        private void ListToSortColumns()
        {
            // Rebuilds _rsEdit from the list view after it is cleared. Items go through AddTop
            // from last to first, so a list A, B, C is passed as C, then B, then A.
            _rsEdit.Clear();
            for (int index = lvSort.Items.Count - 1; index >= 0; index--)
            {
                ListViewItem lvi = lvSort.Items[index];
                RowSortEditable.Property property = (RowSortEditable.Property)lvi.Tag;

                _rsEdit.AddTop(property.Column, property.Direction);
            }
        }
        #endregion
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tsMain = new System.Windows.Forms.ToolStrip();
            this.tsbMoveUp = new System.Windows.Forms.ToolStripButton();
            this.tsbMoveDown = new System.Windows.Forms.ToolStripButton();
            this.tsbAscending = new System.Windows.Forms.ToolStripButton();
            this.tsbDescending = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbRemoveAll = new System.Windows.Forms.ToolStripButton();
            this.tlpColumns = new System.Windows.Forms.TableLayoutPanel();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnRemove = new System.Windows.Forms.Button();
            this.lvSort = new System.Windows.Forms.ListView();
            this.lvhSort = new System.Windows.Forms.ColumnHeader();
            this.lvhDirection = new System.Windows.Forms.ColumnHeader();
            this.lvColumns = new System.Windows.Forms.ListView();
            this.lvhAvailable = new System.Windows.Forms.ColumnHeader();
            this.label1 = new WelmeLio.Core.Forms.Controls.RoundedTitleBar();
            this.label2 = new WelmeLio.Core.Forms.Controls.RoundedTitleBar();
            this.label3 = new System.Windows.Forms.Label();
            this.nudMaxSortColumns = new System.Windows.Forms.NumericUpDown();
            this.btnDone = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.tsMain.SuspendLayout();
            this.tlpColumns.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudMaxSortColumns)).BeginInit();
            this.SuspendLayout();
            // 
            // tsMain
            // 
            this.tsMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbMoveUp,
            this.tsbMoveDown,
            this.tsbAscending,
            this.tsbDescending,
            this.toolStripSeparator1,
            this.tsbRemoveAll});
            this.tsMain.Location = new System.Drawing.Point(0, 0);
            this.tsMain.Name = "tsMain";
            this.tsMain.Size = new System.Drawing.Size(484, 38);
            this.tsMain.TabIndex = 0;
            this.tsMain.Text = "Main";
            // 
            // tsbMoveUp
            // 
            this.tsbMoveUp.Image = global::WelmeLio.Editor.WinGUI.Properties.Resources.GoToPreviousMessage;
            this.tsbMoveUp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbMoveUp.Name = "tsbMoveUp";
            this.tsbMoveUp.Size = new System.Drawing.Size(59, 35);
            this.tsbMoveUp.Text = "Move Up";
            this.tsbMoveUp.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbMoveUp.ToolTipText = "Move selected sort columns up";
            this.tsbMoveUp.Click += new System.EventHandler(this.tsbMoveUp_Click);
            // 
            // tsbMoveDown
            // 
            this.tsbMoveDown.Image = global::WelmeLio.Editor.WinGUI.Properties.Resources.GoToNextMessage;
            this.tsbMoveDown.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbMoveDown.Name = "tsbMoveDown";
            this.tsbMoveDown.Size = new System.Drawing.Size(75, 35);
            this.tsbMoveDown.Text = "Move Down";
            this.tsbMoveDown.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbMoveDown.ToolTipText = "Move selected sort columns down";
            this.tsbMoveDown.Click += new System.EventHandler(this.tsbMoveDown_Click);
            // 
            // tsbAscending
            // 
            this.tsbAscending.Image = global::WelmeLio.Editor.WinGUI.Properties.Resources.SortUpHS;
            this.tsbAscending.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbAscending.Name = "tsbAscending";
            this.tsbAscending.Size = new System.Drawing.Size(67, 35);
            this.tsbAscending.Text = "Ascending";
            this.tsbAscending.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbAscending.ToolTipText = "Make selected sort columns sort ascending";
            this.tsbAscending.Click += new System.EventHandler(this.tsbAscending_Click);
            // 
            // tsbDescending
            // 
            this.tsbDescending.Image = global::WelmeLio.Editor.WinGUI.Properties.Resources.SortDownHS;
            this.tsbDescending.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbDescending.Name = "tsbDescending";
            this.tsbDescending.Size = new System.Drawing.Size(73, 35);
            this.tsbDescending.Text = "Descending";
            this.tsbDescending.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbDescending.ToolTipText = "Make selected sort columns sort descending";
            this.tsbDescending.Click += new System.EventHandler(this.tsbDescending_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 38);
            // 
            // tsbRemoveAll
            // 
            this.tsbRemoveAll.Image = global::WelmeLio.Editor.WinGUI.Properties.Resources.XSDSchema_RemoveAllButSelectionFromWorkspaceCmd;
            this.tsbRemoveAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbRemoveAll.Name = "tsbRemoveAll";
            this.tsbRemoveAll.Size = new System.Drawing.Size(62, 35);
            this.tsbRemoveAll.Text = "Clear Sort";
            this.tsbRemoveAll.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbRemoveAll.ToolTipText = "Remove all the sort columns";
            this.tsbRemoveAll.Click += new System.EventHandler(this.tsbRemoveAll_Click);
            // 
            // tlpColumns
            // 
            this.tlpColumns.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpColumns.ColumnCount = 3;
            this.tlpColumns.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpColumns.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpColumns.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpColumns.Controls.Add(this.btnAdd, 1, 3);
            this.tlpColumns.Controls.Add(this.btnRemove, 1, 4);
            this.tlpColumns.Controls.Add(this.lvSort, 0, 2);
            this.tlpColumns.Controls.Add(this.lvColumns, 2, 2);
            this.tlpColumns.Controls.Add(this.label1, 0, 0);
            this.tlpColumns.Controls.Add(this.label2, 2, 0);
            this.tlpColumns.Controls.Add(this.label3, 0, 7);
            this.tlpColumns.Controls.Add(this.nudMaxSortColumns, 1, 7);
            this.tlpColumns.Location = new System.Drawing.Point(12, 41);
            this.tlpColumns.Name = "tlpColumns";
            this.tlpColumns.RowCount = 8;
            this.tlpColumns.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpColumns.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tlpColumns.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpColumns.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpColumns.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpColumns.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpColumns.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tlpColumns.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpColumns.Size = new System.Drawing.Size(460, 280);
            this.tlpColumns.TabIndex = 1;
            // 
            // btnAdd
            // 
            this.btnAdd.Image = global::WelmeLio.Editor.WinGUI.Properties.Resources.DataContainer_MovePreviousHS;
            this.btnAdd.Location = new System.Drawing.Point(200, 111);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(60, 23);
            this.btnAdd.TabIndex = 0;
            this.toolTip.SetToolTip(this.btnAdd, "Move selected column(s) from Available to Sort");
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnRemove
            // 
            this.btnRemove.Image = global::WelmeLio.Editor.WinGUI.Properties.Resources.DataContainer_MoveNextHS;
            this.btnRemove.Location = new System.Drawing.Point(200, 140);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(60, 23);
            this.btnRemove.TabIndex = 1;
            this.toolTip.SetToolTip(this.btnRemove, "Move selected column(s) from Sort to Available");
            this.btnRemove.UseVisualStyleBackColor = true;
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // lvSort
            // 
            this.lvSort.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.lvhSort,
            this.lvhDirection});
            this.lvSort.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvSort.FullRowSelect = true;
            this.lvSort.HideSelection = false;
            this.lvSort.Location = new System.Drawing.Point(3, 28);
            this.lvSort.Name = "lvSort";
            this.tlpColumns.SetRowSpan(this.lvSort, 4);
            this.lvSort.Size = new System.Drawing.Size(191, 218);
            this.lvSort.TabIndex = 2;
            this.toolTip.SetToolTip(this.lvSort, "Current sort columns");
            this.lvSort.UseCompatibleStateImageBehavior = false;
            this.lvSort.View = System.Windows.Forms.View.Details;
            this.lvSort.SelectedIndexChanged += new System.EventHandler(this.lvSort_SelectedIndexChanged);
            // 
            // lvhSort
            // 
            this.lvhSort.Text = "Column";
            this.lvhSort.Width = 120;
            // 
            // lvhDirection
            // 
            this.lvhDirection.Text = "Direction";
            this.lvhDirection.Width = 65;
            // 
            // lvColumns
            // 
            this.lvColumns.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.lvhAvailable});
            this.lvColumns.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvColumns.FullRowSelect = true;
            this.lvColumns.HideSelection = false;
            this.lvColumns.Location = new System.Drawing.Point(266, 28);
            this.lvColumns.Name = "lvColumns";
            this.tlpColumns.SetRowSpan(this.lvColumns, 4);
            this.lvColumns.Size = new System.Drawing.Size(191, 218);
            this.lvColumns.TabIndex = 3;
            this.toolTip.SetToolTip(this.lvColumns, "The available columns for selection");
            this.lvColumns.UseCompatibleStateImageBehavior = false;
            this.lvColumns.View = System.Windows.Forms.View.Details;
            this.lvColumns.SelectedIndexChanged += new System.EventHandler(this.lvColumns_SelectedIndexChanged);
            // 
            // lvhAvailable
            // 
            this.lvhAvailable.Text = "Column";
            this.lvhAvailable.Width = 150;
            // 
            // label1
            // 
            this.label1.Angle = 0.5F;
            this.label1.AutoSize = true;
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label1.Contrast = 0.5F;
            this.label1.Direction = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Location = new System.Drawing.Point(3, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(191, 20);
            this.label1.TabIndex = 4;
            this.label1.Text = "Sort Columns";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label2
            // 
            this.label2.Angle = 0.5F;
            this.label2.AutoSize = true;
            this.label2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label2.Contrast = 0.5F;
            this.label2.Direction = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.label2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label2.Location = new System.Drawing.Point(266, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(191, 20);
            this.label2.TabIndex = 5;
            this.label2.Text = "Available Columns";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label3.Location = new System.Drawing.Point(3, 254);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(191, 26);
            this.label3.TabIndex = 6;
            this.label3.Text = "Maximum sort columns";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nudMaxSortColumns
            // 
            this.nudMaxSortColumns.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nudMaxSortColumns.Location = new System.Drawing.Point(200, 257);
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
            this.nudMaxSortColumns.TabIndex = 7;
            this.toolTip.SetToolTip(this.nudMaxSortColumns, "The maximum number of columns held on the sort list");
            this.nudMaxSortColumns.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudMaxSortColumns.ValueChanged += new System.EventHandler(this.nudMaxSortColumns_ValueChanged);
            // 
            // btnDone
            // 
            this.btnDone.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDone.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnDone.Location = new System.Drawing.Point(316, 327);
            this.btnDone.Name = "btnDone";
            this.btnDone.Size = new System.Drawing.Size(75, 23);
            this.btnDone.TabIndex = 2;
            this.btnDone.Text = "Done";
            this.btnDone.UseVisualStyleBackColor = true;
            this.btnDone.Click += new System.EventHandler(this.btnDone_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(397, 327);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // Form_SortEdit
            // 
            this.AcceptButton = this.btnDone;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(484, 362);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnDone);
            this.Controls.Add(this.tlpColumns);
            this.Controls.Add(this.tsMain);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(400, 300);
            this.Name = "Form_EditSort";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Edit Column Sort";
            this.Load += new System.EventHandler(this.Form_EditSort_Load);
            this.tsMain.ResumeLayout(false);
            this.tsMain.PerformLayout();
            this.tlpColumns.ResumeLayout(false);
            this.tlpColumns.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudMaxSortColumns)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// Disposes the components container, which owns the tooltip, before the base form disposes
        /// its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components;
        private ToolStrip tsMain;
        private TableLayoutPanel tlpColumns;
        private Button btnDone;
        private Button btnCancel;
        private Button btnAdd;
        private Button btnRemove;
        private ListView lvSort;
        private ListView lvColumns;
        private ToolStripButton tsbMoveUp;
        private ToolStripButton tsbMoveDown;
        private ToolStripButton tsbAscending;
        private ToolStripButton tsbDescending;
        private ToolStripButton tsbRemoveAll;
        private ColumnHeader lvhSort;
        private ColumnHeader lvhDirection;
        private ColumnHeader lvhAvailable;
        private Core.Forms.Controls.RoundedTitleBar label1;
        private Core.Forms.Controls.RoundedTitleBar label2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown nudMaxSortColumns;
        private System.Windows.Forms.ToolTip toolTip;
        /// <summary>
        /// The sort being edited, shared by every handler. It stays null until Sort is assigned.
        /// </summary>
        private RowSortEditable _rsEdit;
        /// <summary>
        /// Source of the available columns. Assigning it reloads lvColumns.
        /// </summary>
        private IColumnCollection _ccSource;
    }
}
