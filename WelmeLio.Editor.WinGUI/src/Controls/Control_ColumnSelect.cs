/*
 * Lets a user split a column collection between two list views: the left list holds the chosen
 * columns, the right list holds the rest, and each row's Tag carries its Column. Columns sets the
 * source collection, and assigning SelectedColumns rebuilds both lists from it, so the source must
 * be set first. The buttons and double-clicks move highlighted rows or all rows between the lists,
 * refresh the buttons through UpdateGUI, and then raise SelectionChanged. Moved rows are placed by
 * Column.Ordinal. GetPreferedWidth estimates a control width that fits the longest column name.
 */
#region Using

using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using SysTextAlign = System.Drawing.StringAlignment ;

using WelmeLio.Core.Forms.Extensions;

using WelmeLio.Core.DynamicTable.ReportSource;
using WelmeLio.Core.DynamicTable.Interfaces;
using WelmeLio.Core.DynamicTable.Extensions;

using WelmeLio.Core.Forms.Controls;

#endregion

namespace WelmeLio.Editor.WinGUI.Controls
{
    /// <summary>
    /// Summary description for ColumnSelect.
    /// </summary>
    public class Control_ColumnSelect : UserControl
    {

        #region Constructor

        public Control_ColumnSelect()
        {
            InitializeComponent();
        }

        #endregion

 
        #region Private Variables
        
        // Internal Data Objects used to interface with the control
        private IColumnCollection _ccSource;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel tlpColumns;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnRemove;
        private System.Windows.Forms.Button btnAddAll;
        /// <summary>
        /// Left-hand list of chosen columns; its rows, in display order, are what SelectedColumns
        /// and SelectedColumnCount report.
        /// </summary>
        private System.Windows.Forms.ListView lvSelectedColumns;
        /// <summary>
        /// Header of the left list; AutoSizeColumns keeps its width equal to lvchAvailableColumn.
        /// </summary>
        private System.Windows.Forms.ColumnHeader lvchSourceColumn;
        /// <summary>
        /// Right-hand list of columns not yet chosen; after any rebuild every source column sits in
        /// exactly one of the two lists, and moves keep it so.
        /// </summary>
        private System.Windows.Forms.ListView lvAvailableColumns;
        private System.Windows.Forms.ColumnHeader lvchAvailableColumn;
        private System.Windows.Forms.Button btnRemoveAll;
        private LabelRounded lblSelectedColTitle;
        private LabelRounded lblAvailableColTitle;

        #endregion Private Variables

        #region Public Interface

        /// <summary>
        /// Setting a new collection only stores it; neither list is rebuilt until SelectedColumns
        /// is assigned, the control loads with an empty right list, or an all-move runs.
        /// </summary>
        [Category("Behavior")]
        [Description("The Column Source Object, This stores the Current Collection of Columns")]
        public IColumnCollection Columns
        {
            get
            {
                return _ccSource;
            }
            set
            {
                if (!Equals(_ccSource, value))
                {
                    _ccSource = value;
                }
            }
        }
        

        [Category("Data"),Description("The Number of Columns Selected")]
        public int SelectedColumnCount
        {
            get
            {
                return lvSelectedColumns.Items.Count;
            }
        }

        [Category("Data"),Description("The Array of Columns Selected")]
        public Column[] SelectedColumns
        {
            // Reads the left list top to bottom, so the array follows display order: source order
            // after a rebuild, with later moves inserted by Ordinal. An empty list yields a
            // zero-length array.
            get
            {
                Column[] cols = new Column[lvSelectedColumns.Items.Count];

                for(int i=0;i<lvSelectedColumns.Items.Count;i++)
                {
                    ListViewItem lvi = lvSelectedColumns.Items[i];
                    cols[i] = lvi.Tag as Column;
                }

                return cols;
            }
            // Rebuilds both lists from Columns, putting the listed columns on the left and all
            // others on the right, matched with Array.IndexOf (Equals). A null array sends
            // everything right, a null Columns leaves both lists empty, and entries not in Columns
            // are ignored. No SelectionChanged is raised.
            set
            {
                LoadAvailableColumnsSelection(value);
            }
        }
        
        [Category("Appearance"),Description("Display the Titles for the Lists Visible or not.")]
        public bool TitlesVisible
        {
            get { return lblAvailableColTitle.Visible; }
            set 
            { 
                lblAvailableColTitle.Visible = value; 
                lblSelectedColTitle.Visible = value; 
            }
        }

        [Category("Appearance"), Description("The display text of the Available Columns List")]
        public string AvailableColumnsTitle
        {
            get { return lblAvailableColTitle.Text; }
            set { lblAvailableColTitle.Text = value; }
        }

        [Category("Appearance"), Description("The display text of the Selected Columns List")]
        public string SelectedColumnsTitle
        {
            get { return lblSelectedColTitle.Text; }
            set { lblSelectedColTitle.Text = value; }
        }
	

        #region Event Code for SelectionChanged event

        private event EventHandler _eventSelectionChanged;

        [Category("Action"), Description("Event Raised whenever the selection List is Modified")]
        public event EventHandler SelectionChanged
        {
            add { _eventSelectionChanged += value; }
            remove { _eventSelectionChanged -= value; }
        }

        /// <summary>
        /// Raised only from the user-driven handlers below; the property setters and SelectAll
        /// change the lists without it.
        /// </summary>
        protected internal virtual void OnSelectionChanged()
        {
            if ( _eventSelectionChanged != null)
                _eventSelectionChanged(this, EventArgs.Empty);
        }

        #endregion

        #endregion Public Interface

        #region GUI Update Code

        /// <summary>
        /// Each button is enabled only when it has something to act on: Add and Remove need
        /// highlighted rows in their source list, while the All buttons need any rows at all. Runs
        /// after every list change and every highlight change.
        /// </summary>
        private void UpdateGUI()
        {
            bool bNonSelected = (lvAvailableColumns.SelectedItems.Count > 0); // This includes the first line
            bool bSelected = (lvSelectedColumns.SelectedItems.Count > 0);

            btnRemove.Enabled = bSelected; 
            btnRemoveAll.Enabled = (lvSelectedColumns.Items.Count > 0);

            btnAdd.Enabled = bNonSelected;
            btnAddAll.Enabled = (lvAvailableColumns.Items.Count > 0);
        }
        
        #endregion GUI Update Code
        
        #region Utils

        /// <summary>
        /// Returns the index of the first row whose Column has a strictly greater Ordinal, or the
        /// count to append at the end. Example: ordinals 1, 4, 7 and a column with 5 gives 2, so it
        /// lands between 4 and 7; an equal ordinal goes after its match. Rows without a Column tag
        /// are passed over.
        /// </summary>
        private int GetListPosition(ListView listView, Column colPlace)
        {
            for(int i=0;i<listView.Items.Count;i++)
            {
                Column col = listView.Items[i].Tag as Column ;
                
                if ( ( col != null ) && ( colPlace.Ordinal < col.Ordinal))
                    return i;
            }

            return listView.Items.Count;
        }

        /// <summary>
        /// SelectAll(true) puts every source column in the left list and false puts them all in the
        /// right; it refreshes the buttons but raises no SelectionChanged.
        /// </summary>
        public void SelectAll(bool bSelected)
        {
            SelectColumns_All(!bSelected);
            UpdateGUI();
        }

        #endregion Utils
 
        #region Selecting the Columns

        /// <summary>
        /// Moves highlighted rows from right to left, placing each by GetListPosition so that a
        /// left list already ordered by Ordinal stays ordered.
        /// </summary>
        private void SelectColumns_Add()
        {
            // Move the Selected Items from the Available List Box to SelectedList List box
            int pos=0;
            ListViewItem lvi;

            lvAvailableColumns.BeginUpdate();
            lvSelectedColumns.BeginUpdate();
            while(pos < lvAvailableColumns.Items.Count)
            {
                // Get the Item
                lvi = lvAvailableColumns.Items[pos];

                // pos stays put after a removal because RemoveAt shifts the next row into the same
                // index; it advances only past rows that stay.
                if (lvi.Selected)
                {
	                lvAvailableColumns.Items.RemoveAt(pos);

                    Column colPlace = lvi.Tag as Column;
	                lvSelectedColumns.Items.Insert(GetListPosition(lvSelectedColumns, colPlace), lvi);
                    // Keeps the moved row highlighted in its new list so it can be sent back at
                    // once.
                    lvi.Selected = true;
                }
                else
                {
	                pos++;
                }
            }

            AutoSizeColumns();

            lvAvailableColumns.EndUpdate();
            lvSelectedColumns.EndUpdate();
        }

        /// <summary>
        /// Mirror of SelectColumns_Add, moving highlighted rows from the left list back into the
        /// right one by Ordinal.
        /// </summary>
        private void SelectColumns_Remove()
        {
            // Move the Selected Items from the Selected List Box to Available list box
            int pos=0;
            ListViewItem lvi;

            lvAvailableColumns.BeginUpdate();
            lvSelectedColumns.BeginUpdate();
            while(pos < lvSelectedColumns.Items.Count)
            {
                // Get the Item
                lvi = lvSelectedColumns.Items[pos];

                if (lvi.Selected)
                {
                    lvSelectedColumns.Items.RemoveAt(pos);
                    
                    Column colPlace = lvi.Tag as Column ;
                    lvAvailableColumns.Items.Insert(GetListPosition(lvAvailableColumns, colPlace), lvi);
                    lvi.Selected = true;
                }
                else
                {
                    pos++;
                }
            }
            AutoSizeColumns();

            lvAvailableColumns.EndUpdate();
            lvSelectedColumns.EndUpdate();
        }

        /// <summary>
        /// Clears both lists and refills the one named by bAvailable (true means the right list)
        /// with a new row per source column, in source order; the other list stays empty. With no
        /// Columns both lists end empty. Earlier highlights are lost because the rows are new.
        /// </summary>
        private void SelectColumns_All(bool bAvailable)
        {
            // Move all items into the target list box
            ListView lvSource = (bAvailable ? lvAvailableColumns : lvSelectedColumns);

            lvSelectedColumns.BeginUpdate();
            lvAvailableColumns.BeginUpdate();
            lvSelectedColumns.Items.Clear();
            lvAvailableColumns.Items.Clear();

            if (_ccSource != null)
            {
                foreach(Column col in _ccSource)
                {
                    // Get the column To select
                    ListViewItem lvi = new ListViewItem(col.Name);

                    lvi.Tag = col;

                    lvSource.Items.Add(lvi);
                }
            }                

            AutoSizeColumns();

            lvSelectedColumns.EndUpdate();
            lvAvailableColumns.EndUpdate();
        }

        private void LoadAvailableColumnsSelection(Column[] columnsSelected)
        {
            lvSelectedColumns.BeginUpdate();
            lvSelectedColumns.Items.Clear();

            lvAvailableColumns.BeginUpdate();
            lvAvailableColumns.Items.Clear();

            if (_ccSource != null)
            {
                foreach(Column col in _ccSource)
                {
                    // Is it Selected?
                    bool bSelectedColumnFound = false;
                    if ( columnsSelected != null )
                    {
                        bSelectedColumnFound = (Array.IndexOf(columnsSelected, col) != -1);
                    }

                    // Get the column To select
                    ListViewItem lvi = new ListViewItem(col.Name);
                    lvi.Tag = col;

                    if (bSelectedColumnFound)
                    {
                        lvSelectedColumns.Items.Add(lvi);
                    }
                    else
                    {
                        lvAvailableColumns.Items.Add(lvi);
                    }
                }
            }

            // Only the right header is sized to content here and the left one copies its width,
            // unlike AutoSizeColumns, which takes the wider of the two.
            lvchAvailableColumn.AutoResize(ColumnHeaderAutoResizeStyle.ColumnContent);
            lvchSourceColumn.Width = lvchAvailableColumn.Width;

            lvSelectedColumns.EndUpdate();
            lvAvailableColumns.EndUpdate();
        }

        /// <summary>
        /// Sizes both headers to their content, then sets both to the larger width so the two lists
        /// line up. Example: 80 and 110 pixels become 110 each.
        /// </summary>
        private void AutoSizeColumns()
        {
            lvchSourceColumn.AutoResize(ColumnHeaderAutoResizeStyle.ColumnContent);
            lvchAvailableColumn.AutoResize(ColumnHeaderAutoResizeStyle.ColumnContent);

            int headerWidth = Math.Max(lvchSourceColumn.Width, lvchAvailableColumn.Width); 

            lvchSourceColumn.Width = headerWidth;
            lvchAvailableColumn.Width = headerWidth;
        }
               
        #endregion

        /// <summary>
        /// Fills the right list with every source column only when it is empty at load. The test
        /// looks at the right list alone, so a load with every column already chosen also rebuilds.
        /// </summary>
        private void Control_ColumnSelect_Load(object sender, EventArgs e)
        {
            if ( lvAvailableColumns.Items.Count == 0)
            {
                // Prepopulate some items when EMPTY
                SelectColumns_All(true);
            }

            UpdateGUI();
        }

        private void lvSelectedColumns_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateGUI();
        }

        private void lvAvailableColumns_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateGUI();
        }

        /// <summary>
        /// A double-click moves the highlighted rows, including the clicked one, back to the right
        /// list.
        /// </summary>
        private void lvSelectedColumns_DoubleClick(object sender, System.EventArgs e)
        {
            SelectColumns_Remove();

            UpdateGUI();
            OnSelectionChanged();
        }

        private void lvAvailableColumns_DoubleClick(object sender, System.EventArgs e)
        {
            SelectColumns_Add();

            UpdateGUI();
            OnSelectionChanged();
        }

        /// <summary>
        /// Add All refills the left list with every source column, dropping the current order and
        /// highlights.
        /// </summary>
        private void btnAddAll_Click(object sender, System.EventArgs e)
        {
            SelectColumns_All(false);

            UpdateGUI();
            OnSelectionChanged();
        }

        private void btnAdd_Click(object sender, System.EventArgs e)
        {
            SelectColumns_Add();

            UpdateGUI();
            OnSelectionChanged();
        }

        private void btnRemove_Click(object sender, System.EventArgs e)
        {
            SelectColumns_Remove();

            UpdateGUI();
            OnSelectionChanged();
        }

        private void btnRemoveAll_Click(object sender, System.EventArgs e)
        {
            SelectColumns_All(true);

            UpdateGUI();
            OnSelectionChanged();
        }


        #region Calculate Sizing

        /// <summary>
        /// Returns -1 when Columns is not set. Otherwise, for each list it adds the gap between the
        /// measured width of the widest column name and that list's width to the current control
        /// width. Example: width 420, both lists 177, names 150 wide gives padding of -27 twice, so
        /// 366; a negative padding shrinks the result.
        /// </summary>
        public int GetPreferedWidth()
        {
            // -1 not set
            int prefWidth = -1;

            if (_ccSource != null)
            {

                // Default is padding
                int padding = 0;

                // Do the Lists
                int colWidth;
                using( Graphics g = this.CreateGraphics() )
                {
                    colWidth = g.MeasureMaxStringWidth(_ccSource.GetColumnNames(), this.Font);
                }
                padding += colWidth - lvSelectedColumns.Width; // Not sure why it would underestimate this, however it does as determined from debugging
                padding += colWidth - lvAvailableColumns.Width; 

                // Adjust the Size
                prefWidth = this.Width + padding;
            }

            return prefWidth;
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Disposes the components container only when called from Dispose(), then hands off to the
        /// base class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a three-column table: the left list (column 0) and right list (column 2) share
        /// the two 50% columns and span six rows under their titles, with the four buttons stacked
        /// in the auto-sized middle column.
        /// </summary>
        private void InitializeComponent()
        {
            this.tlpColumns = new System.Windows.Forms.TableLayoutPanel();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnRemove = new System.Windows.Forms.Button();
            this.btnAddAll = new System.Windows.Forms.Button();
            this.lvSelectedColumns = new System.Windows.Forms.ListView();
            this.lvchSourceColumn = new System.Windows.Forms.ColumnHeader();
            this.lvAvailableColumns = new System.Windows.Forms.ListView();
            this.lvchAvailableColumn = new System.Windows.Forms.ColumnHeader();
            this.btnRemoveAll = new System.Windows.Forms.Button();
            this.lblSelectedColTitle = new WelmeLio.Core.Forms.Controls.LabelRounded();
            this.lblAvailableColTitle = new WelmeLio.Core.Forms.Controls.LabelRounded();
            this.tlpColumns.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpColumns
            // 
            this.tlpColumns.ColumnCount = 3;
            this.tlpColumns.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpColumns.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpColumns.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpColumns.Controls.Add(this.btnAdd, 1, 3);
            this.tlpColumns.Controls.Add(this.btnRemove, 1, 4);
            this.tlpColumns.Controls.Add(this.btnAddAll, 1, 1);
            this.tlpColumns.Controls.Add(this.lvSelectedColumns, 0, 1);
            this.tlpColumns.Controls.Add(this.lvAvailableColumns, 2, 1);
            this.tlpColumns.Controls.Add(this.btnRemoveAll, 1, 6);
            this.tlpColumns.Controls.Add(this.lblSelectedColTitle, 0, 0);
            this.tlpColumns.Controls.Add(this.lblAvailableColTitle, 2, 0);
            this.tlpColumns.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpColumns.Location = new System.Drawing.Point(0, 0);
            this.tlpColumns.Name = "tlpColumns";
            this.tlpColumns.RowCount = 7;
            this.tlpColumns.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpColumns.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpColumns.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpColumns.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpColumns.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpColumns.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpColumns.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpColumns.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpColumns.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpColumns.Size = new System.Drawing.Size(420, 160);
            this.tlpColumns.TabIndex = 10;
            // 
            // btnAdd
            // 
            this.btnAdd.Image = WelmeLio.Editor.WinGUI.Properties.Resources.DataContainer_MovePreviousHS;
            this.btnAdd.Location = new System.Drawing.Point(180, 68);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(60, 23);
            this.btnAdd.TabIndex = 2;
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnRemove
            // 
            this.btnRemove.Image = WelmeLio.Editor.WinGUI.Properties.Resources.DataContainer_MoveNextHS;
            this.btnRemove.Location = new System.Drawing.Point(180, 97);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(60, 23);
            this.btnRemove.TabIndex = 3;
            this.btnRemove.UseVisualStyleBackColor = true;
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // btnAddAll
            // 
            this.btnAddAll.Image = WelmeLio.Editor.WinGUI.Properties.Resources.Navigate_left2;
            this.btnAddAll.Location = new System.Drawing.Point(180, 31);
            this.btnAddAll.Name = "btnAddAll";
            this.btnAddAll.Size = new System.Drawing.Size(60, 23);
            this.btnAddAll.TabIndex = 1;
            this.btnAddAll.UseVisualStyleBackColor = true;
            this.btnAddAll.Click += new System.EventHandler(this.btnAddAll_Click);
            // 
            // lvSelectedColumns
            // 
            this.lvSelectedColumns.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.lvchSourceColumn});
            this.lvSelectedColumns.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvSelectedColumns.FullRowSelect = true;
            this.lvSelectedColumns.HideSelection = false;
            this.lvSelectedColumns.Location = new System.Drawing.Point(0, 28);
            this.lvSelectedColumns.Margin = new System.Windows.Forms.Padding(0);
            this.lvSelectedColumns.Name = "lvSelectedColumns";
            this.tlpColumns.SetRowSpan(this.lvSelectedColumns, 6);
            this.lvSelectedColumns.Size = new System.Drawing.Size(177, 132);
            this.lvSelectedColumns.TabIndex = 0;
            this.lvSelectedColumns.UseCompatibleStateImageBehavior = false;
            this.lvSelectedColumns.View = System.Windows.Forms.View.Details;
            this.lvSelectedColumns.SelectedIndexChanged += new System.EventHandler(this.lvSelectedColumns_SelectedIndexChanged);
            this.lvSelectedColumns.DoubleClick += new System.EventHandler(this.lvSelectedColumns_DoubleClick);
            // 
            // lvchSourceColumn
            // 
            this.lvchSourceColumn.Text = "Name";
            this.lvchSourceColumn.Width = 120;
            // 
            // lvAvailableColumns
            // 
            this.lvAvailableColumns.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.lvchAvailableColumn});
            this.lvAvailableColumns.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvAvailableColumns.FullRowSelect = true;
            this.lvAvailableColumns.HideSelection = false;
            this.lvAvailableColumns.Location = new System.Drawing.Point(243, 28);
            this.lvAvailableColumns.Margin = new System.Windows.Forms.Padding(0);
            this.lvAvailableColumns.Name = "lvAvailableColumns";
            this.tlpColumns.SetRowSpan(this.lvAvailableColumns, 6);
            this.lvAvailableColumns.Size = new System.Drawing.Size(177, 132);
            this.lvAvailableColumns.TabIndex = 5;
            this.lvAvailableColumns.UseCompatibleStateImageBehavior = false;
            this.lvAvailableColumns.View = System.Windows.Forms.View.Details;
            this.lvAvailableColumns.SelectedIndexChanged += new System.EventHandler(this.lvAvailableColumns_SelectedIndexChanged);
            this.lvAvailableColumns.DoubleClick += new System.EventHandler(this.lvAvailableColumns_DoubleClick);
            // 
            // lvchAvailableColumn
            // 
            this.lvchAvailableColumn.Text = "Name";
            this.lvchAvailableColumn.Width = 120;
            // 
            // btnRemoveAll
            // 
            this.btnRemoveAll.Image = WelmeLio.Editor.WinGUI.Properties.Resources.Navigate_right2;
            this.btnRemoveAll.Location = new System.Drawing.Point(180, 134);
            this.btnRemoveAll.Name = "btnRemoveAll";
            this.btnRemoveAll.Size = new System.Drawing.Size(60, 23);
            this.btnRemoveAll.TabIndex = 4;
            this.btnRemoveAll.UseVisualStyleBackColor = true;
            this.btnRemoveAll.Click += new System.EventHandler(this.btnRemoveAll_Click);
            // 
            // lblSelectedColTitle
            // 
            this.lblSelectedColTitle.Angle = 0.5F;
            this.lblSelectedColTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblSelectedColTitle.Contrast = 0.5F;
            this.lblSelectedColTitle.Direction = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.lblSelectedColTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSelectedColTitle.Location = new System.Drawing.Point(0, 0);
            this.lblSelectedColTitle.Margin = new System.Windows.Forms.Padding(0, 0, 0, 5);
            this.lblSelectedColTitle.Name = "lblSelectedColTitle";
            this.lblSelectedColTitle.Size = new System.Drawing.Size(177, 23);
            this.lblSelectedColTitle.TabIndex = 6;
            this.lblSelectedColTitle.Text = "Selected Columns";
            this.lblSelectedColTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblAvailableColTitle
            // 
            this.lblAvailableColTitle.Angle = 0.5F;
            this.lblAvailableColTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblAvailableColTitle.Contrast = 0.5F;
            this.lblAvailableColTitle.Direction = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.lblAvailableColTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblAvailableColTitle.Location = new System.Drawing.Point(243, 0);
            this.lblAvailableColTitle.Margin = new System.Windows.Forms.Padding(0, 0, 0, 5);
            this.lblAvailableColTitle.Name = "lblAvailableColTitle";
            this.lblAvailableColTitle.Size = new System.Drawing.Size(177, 23);
            this.lblAvailableColTitle.TabIndex = 7;
            this.lblAvailableColTitle.Text = "Available Columns";
            this.lblAvailableColTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Control_ColumnSelect
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.tlpColumns);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "Control_ColumnSelect";
            this.Size = new System.Drawing.Size(420, 160);
            this.Load += new System.EventHandler(this.Control_ColumnSelect_Load);
            this.tlpColumns.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
