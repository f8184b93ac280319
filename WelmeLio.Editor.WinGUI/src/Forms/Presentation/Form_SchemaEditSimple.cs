/*
 * Edits a column collection in a dialog: a list view shows one item per column name, toolbar
 * buttons add, duplicate, remove and reorder columns, and in-place label editing renames them.
 * Each toolbar action changes the assigned collection directly, and the collection's ColumnChange
 * event keeps the list in step, so after a load, items are added, moved and removed only in
 * Columns_ColumnChanged. Assigning Schema instead rebuilds the whole list. Schema has to be set
 * before any toolbar button is used, because the handlers call into it without a null check.
 * Update and Cancel both just close the form, leaving the outcome in DialogResult.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using License = WelmeLio.ApplicationCore.Common.Licensing.License;
using WelmeLio.Core.DynamicTable.Events;
using WelmeLio.Core.DynamicTable.Interfaces;
using WelmeLio.Core.DynamicTable.ReportSource;
using WelmeLio.Core.Forms.Extensions;
using WelmeLio.Core.Forms.Windows;

namespace WelmeLio.Editor.WinGUI.Forms.Presentation
{
    public class Form_SchemaEditSimple : Form
    {
        /// <summary>
        /// Suffix counter for generated names; it starts at 1 and only ever increases (see
        /// GetNewColumnName).
        /// </summary>
        private int _nNewColumnNum = 1;

        /// <summary>
        /// The collection being edited, or null until Schema is assigned; edits go to this object
        /// itself, not to a copy.
        /// </summary>
        private ColumnCollection _etEdit = null;

        private IContainer components;
        private Button btnDone;
        private Button btnCancel;
        private ToolStrip tbMain;
        private ToolStripButton tbbAdd;
        private ToolStripButton tbbRemove;
        private ToolStripButton tbbUp;
        private ToolStripButton tbbDown;
        private ListView lvColumns;
        private ColumnHeader lvcName;
        private ToolTip toolTip;
        private ToolStripButton tbbDuplicate;

        public Form_SchemaEditSimple()
        {
            InitializeComponent();

            // Placed after InitializeComponent, which is where the form's controls are created.
            new TabOrderManager(this)
                .AddControlAction(ControlExtensions.EnableDoubleBuffering)
                .AddControlAction(ControlExtensions.ReplaceDefaultFont)
                .SetTabOrder(TabOrderManager.TabScheme.RightThenDown);
        }

        /// <summary>
        /// Setting this subscribes the form to the collection's change events, which drive every
        /// later list update.
        /// </summary>
        public ColumnCollection Schema
        {
            get => _etEdit;
            set
            {
                // Unhooks the old collection before swapping so it no longer raises events into
                // this form, then rebuilds the list. Assigning the same collection again does
                // nothing.
                if (!Equals(_etEdit, value))
                {
                    if (_etEdit != null) _etEdit.ColumnChange -= Columns_ColumnChanged;

                    _etEdit = value;

                    if (_etEdit != null) _etEdit.ColumnChange += Columns_ColumnChanged;

                    LoadColumns();
                }
            }
        }

        /// <summary>
        /// Leaves the selection unchanged when the column is not listed; otherwise exactly that
        /// item is selected.
        /// </summary>
        /// <summary>
        /// The licence the dialog runs under, as the layout editor has it.
        /// </summary>
        public License CurrentLicense { get; set; }

        public void SelectInitialColumn(Column colSelect)
        {
            // FindColumn compares by reference, so colSelect must be the very object held in the
            // collection, not an equal copy.
            var lviFind = FindColumn(colSelect);

            if (lviFind != null)
            {
                foreach (ListViewItem lviColumn in lvColumns.Items)
                {
                    lviColumn.Selected = Equals(lviFind, lviColumn);
                }
            }
        }

        #region GUI Events
        /// <summary>
        /// Takes the owner's icon; with no owner the icon is hidden.
        /// </summary>
        private void EditSchemaDialog_Load(object sender, EventArgs e)
        {
            if (Owner != null)
            {
                Icon = Owner.Icon;
            }
            else
            {
                ShowIcon = false;
            }

            // Sets the toolbar and Update button states before the dialog is first shown.
            UpdateGUI();
        }

        private void Form_EditSchema_FormClosed(object sender, FormClosedEventArgs e)
        {

        }

        private void tbbAdd_Click(object sender, EventArgs e)
        {
            // Cleared so that the Added handler leaves only the new column selected.
            lvColumns.SelectedItems.Clear();

            // No list item is created here; the Added handler inserts the item and selects it.
            _etEdit.Add(GetNewColumnName("New Column"));
        }

        /// <summary>
        /// The selection is copied first because each insert raises Added, which selects the new
        /// item. Each copy goes directly after its source column.
        /// </summary>
        private void tbbDuplicate_Click(object sender, EventArgs e)
        {
            var lstFields = GetSelectedColumns();

            lvColumns.BeginUpdate();

            foreach (var fldDuplicate in lstFields)
            {
                // IndexOf is looked up on each pass, so earlier inserts that shift positions don't
                // misplace later copies. A source named Price gets a copy named Price n, where n
                // is the next free counter value. Each copy joins the selection alongside its
                // source.
                _etEdit.Insert(
                    _etEdit.IndexOf(fldDuplicate) + 1,
                    GetNewColumnName(fldDuplicate.Name),
                    fldDuplicate);
            }

            lvColumns.EndUpdate();
        }

        /// <summary>
        /// The selection is copied first because deleting a column removes its item from
        /// SelectedItems while the loop runs.
        /// </summary>
        private void tbbRemove_Click(object sender, EventArgs e)
        {
            var lstFields = GetSelectedColumns();

            lvColumns.BeginUpdate();

            foreach (var fldRemove in lstFields)
            {
                // Each Delete raises Removed, and that handler takes the item out of the list;
                // BeginUpdate holds back redrawing until the loop ends.
                fldRemove.Delete();
            }

            lvColumns.EndUpdate();
        }

        /// <summary>
        /// Walks top to bottom and moves a selected column up one place only when the item above it
        /// is not selected, so the first item never moves and a selected block at the top stays
        /// put.
        /// </summary>
        private void tbbUp_Click(object sender, EventArgs e)
        {
            lvColumns.BeginUpdate();

            for (int i = 0; i < lvColumns.Items.Count; i++)
            {
                var bPreviousSelected = false;

                // Example with four items and items 1 and 2 selected: at i = 1 item 0 is
                // unselected, so item 1 moves to 0. At i = 2 the old item 0, now at index 1, is
                // unselected, so item 2 moves to 1, and the selected pair ends at 0 and 1.
                if (i > 0) bPreviousSelected = !lvColumns.Items[i - 1].Selected;

                if (bPreviousSelected && lvColumns.Items[i].Selected)
                {
                    // Indexing _etEdit by list position relies on the list order always matching
                    // the collection order.
                    _etEdit[i].MoveItem(-1);
                }
            }

            lvColumns.EndUpdate();
        }

        /// <summary>
        /// Mirror of tbbUp_Click: walks bottom to top and moves a selected column down only when
        /// the item below it is not selected; the last item never moves.
        /// </summary>
        private void tbbDown_Click(object sender, EventArgs e)
        {
            lvColumns.BeginUpdate();

            for (int i = lvColumns.Items.Count - 1; i >= 0; i--)
            {
                var bNextSelected = false;

                // Example with four items and items 1 and 2 selected: item 2 moves to 3 first,
                // then item 1 moves to 2, because the loop runs upward from the bottom.
                if (i < lvColumns.Items.Count - 1) bNextSelected = !lvColumns.Items[i + 1].Selected;

                if (bNextSelected && lvColumns.Items[i].Selected)
                {
                    _etEdit[i].MoveItem(1);
                }
            }

            lvColumns.EndUpdate();
        }

        /// <summary>
        /// Any exception from setting the name counts as a rejected name. Cancelling the edit puts
        /// the old label back.
        /// </summary>
        private void lvColumns_AfterLabelEdit(object sender, LabelEditEventArgs e)
        {
            // A null label means the user cancelled or left the text unchanged, so there is
            // nothing to apply.
            if (e.Label == null) return;

            // The item's Tag holds its Column. Once the edit is accepted, the typed text stays as
            // the item's label; UpdateColumn is not called here.
            try
            {
                (lvColumns.Items[e.Item].Tag as Column).Name = e.Label;
            }
            catch (Exception)
            {
                MessageBox.Show(this, $"Cannot set the column name to '{e.Label}' - please try another name.", "Column Name Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                e.CancelEdit = true;
            }
        }

        private void lvColumns_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Keeps the toolbar buttons in step with whether anything is selected.
            UpdateGUI();
        }

        /// <summary>
        /// The button's DialogResult reports OK or Cancel to the caller.
        /// </summary>
        private void btnDone_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
        #endregion

        #region Edit Events
        /// <summary>
        /// After the initial load, this is the only place list items are added, moved or removed.
        /// Every branch ends with UpdateGUI, so button states follow the new item count and
        /// selection.
        /// </summary>
        private void Columns_ColumnChanged(IColumnCollection sender, ColumnChangeEventArgs e)
        {
            switch (e.Change)
            {
                case ColumnChangeType.Added:
                    var colAdd = _etEdit[e.Index];
                    var lviFind = FindColumn(colAdd);

                    // Guards against adding a second item for a column that is already listed. The
                    // item goes at the column's Ordinal.
                    if (lviFind == null)
                    {
                        lviFind = new ListViewItem();
                        lviFind.Tag = colAdd;

                        UpdateColumn(lviFind);
                        // Inserting at Ordinal keeps list positions equal to collection positions,
                        // which the move handlers depend on when they index _etEdit by list index.
                        lvColumns.Items.Insert(colAdd.Ordinal, lviFind);
                        SetCurrentColumn(lviFind);
                    }
                    break;

                case ColumnChangeType.Moved:
                    var colMove = _etEdit[e.Index];
                    lviFind = FindColumn(colMove);

                    if (lviFind != null)
                    {
                        // The item is taken out, reinserted at the position reported for the moved
                        // column, then selected and scrolled into view, so a moved selection stays
                        // selected.
                        lviFind.Remove();
                        lvColumns.Items.Insert(e.Index, lviFind);
                        UpdateColumn(lviFind);
                        SetCurrentColumn(lviFind);
                    }
                    break;

                case ColumnChangeType.Removed:
                    var colRemove = _etEdit[e.Index];
                    lviFind = FindColumn(colRemove);

                    if (lviFind != null)
                    {
                        lviFind.Remove();
                    }
                    break;
            }

            UpdateGUI();
        }
        #endregion

        #region Gui Code
        private void LoadColumns()
        {
            // Clearing first means reassigning Schema replaces all items, and a null Schema leaves
            // the list empty.
            lvColumns.Items.Clear();

            if (_etEdit != null)
            {
                foreach (var colColumn in _etEdit)
                {
                    var lviColumn = new ListViewItem();
                    lviColumn.Tag = colColumn;

                    UpdateColumn(lviColumn);

                    lvColumns.Items.Add(lviColumn);
                }
            }

            // Only the first item is selected after a load; an empty collection leaves nothing
            // selected.
            if (lvColumns.Items.Count > 0) SetCurrentColumn(lvColumns.Items[0]);
        }

        /// <summary>
        /// Adds to the current selection rather than replacing it, and scrolls the item into view.
        /// </summary>
        private void SetCurrentColumn(ListViewItem lviSelect)
        {
            // Items that are already selected are left alone and are not scrolled to again.
            if (lviSelect != null && !lviSelect.Selected)
            {
                lviSelect.Selected = true;
                lvColumns.EnsureVisible(lviSelect.Index);
            }
        }

        private void UpdateColumn(ListViewItem lviColumn)
        {
            var colColumn = (Column)lviColumn.Tag;

            // SubItems[0] is the item's own text, shown under the Name header.
            lviColumn.SubItems[0].Text = colColumn.Name;
        }

        /// <summary>
        /// The counter is shared by Add and Duplicate and never resets, so numbers keep rising
        /// across calls. With the counter at 3 and "New Column 3" taken, this returns "New Column
        /// 4" and leaves the counter at 5.
        /// </summary>
        private string GetNewColumnName(string strBase)
        {
            // The trimmed base plus a space and placeholder gives names such as New Column 1 and
            // New Column 2.
            strBase = strBase.Trim() + " {0}";

            string strNewName;

            do
            {
                // The counter advances even for names that turn out to be taken, which is why
                // numbers can be skipped.
                strNewName = string.Format(strBase, _nNewColumnNum++);

            } while (_etEdit.Contains(strNewName));

            return strNewName;
        }

        /// <summary>
        /// Matches by reference on Tag, scanning every item.
        /// </summary>
        private ListViewItem FindColumn(Column fldFind)
        {
            foreach (ListViewItem lviColumn in lvColumns.Items)
            {
                if (lviColumn.Tag == fldFind) return lviColumn;
            }

            return null;
        }

        private ListViewItem SelectedColumn()
        {
            // Returns the item only when exactly one is selected; zero or several selected items
            // give null.
            return (lvColumns.SelectedItems.Count == 1) ? lvColumns.SelectedItems[0] : null;
        }

        private List<Column> GetSelectedColumns()
        {
            var etColumns = new List<Column>();

            // The columns are copied into a new list, so callers can change the collection while
            // iterating over it.
            foreach (ListViewItem lviColumn in lvColumns.SelectedItems)
            {
                etColumns.Add((Column)lviColumn.Tag);
            }

            return etColumns;
        }

        private void UpdateGUI()
        {
            // Up and Down are enabled for any selection, even when no selected item can move;
            // their handlers then change nothing.
            var bHaveSelection = lvColumns.SelectedItems.Count > 0;

            tbbDuplicate.Enabled = bHaveSelection;
            tbbRemove.Enabled = bHaveSelection;
            tbbUp.Enabled = bHaveSelection;
            tbbDown.Enabled = bHaveSelection;
            // Update stays disabled while the list has no columns.
            btnDone.Enabled = (lvColumns.Items.Count > 0);
        }
        #endregion

        #region Windows Form Designer generated code
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Besides layout, this wires the Click handlers and sets DialogResult on Update and
        /// Cancel. AcceptButton and CancelButton let Enter and Escape trigger those buttons, and
        /// LabelEdit allows names to be edited in place.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            btnDone = new Button();
            btnCancel = new Button();
            tbMain = new ToolStrip();
            tbbAdd = new ToolStripButton();
            tbbDuplicate = new ToolStripButton();
            tbbRemove = new ToolStripButton();
            tbbUp = new ToolStripButton();
            tbbDown = new ToolStripButton();
            lvColumns = new ListView();
            lvcName = new ColumnHeader();
            toolTip = new ToolTip(components);
            tbMain.SuspendLayout();
            SuspendLayout();
            //
            // btnDone
            //
            btnDone.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnDone.DialogResult = DialogResult.OK;
            btnDone.Location = new Point(216, 259);
            btnDone.Name = "btnDone";
            btnDone.Size = new Size(75, 30);
            btnDone.TabIndex = 6;
            btnDone.Text = "Update";
            btnDone.Click += btnDone_Click;
            //
            // btnCancel
            //
            btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new Point(297, 259);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(75, 30);
            btnCancel.TabIndex = 7;
            btnCancel.Text = "Cancel";
            btnCancel.Click += btnCancel_Click;
            //
            // tbMain
            //
            tbMain.GripStyle = ToolStripGripStyle.Hidden;
            tbMain.Items.AddRange(new ToolStripItem[] { tbbAdd, tbbDuplicate, tbbRemove, tbbUp, tbbDown });
            tbMain.Location = new Point(0, 0);
            tbMain.Name = "tbMain";
            tbMain.Size = new Size(384, 38);
            tbMain.TabIndex = 11;
            //
            // tbbAdd
            //
            tbbAdd.AutoToolTip = false;
            tbbAdd.Image = Properties.Resources.NewDocumentHS;
            tbbAdd.Name = "tbbAdd";
            tbbAdd.Size = new Size(33, 35);
            tbbAdd.Text = "Add";
            tbbAdd.TextImageRelation = TextImageRelation.ImageAboveText;
            tbbAdd.ToolTipText = "Add a new column";
            tbbAdd.Click += tbbAdd_Click;
            //
            // tbbDuplicate
            //
            tbbDuplicate.Image = Properties.Resources.CopyHS;
            tbbDuplicate.ImageTransparentColor = Color.Magenta;
            tbbDuplicate.Name = "tbbDuplicate";
            tbbDuplicate.Size = new Size(61, 35);
            tbbDuplicate.Text = "Duplicate";
            tbbDuplicate.TextImageRelation = TextImageRelation.ImageAboveText;
            tbbDuplicate.ToolTipText = "Duplicate the selected columns";
            tbbDuplicate.Click += tbbDuplicate_Click;
            //
            // tbbRemove
            //
            tbbRemove.AutoToolTip = false;
            tbbRemove.Image = Properties.Resources.DeleteHS;
            tbbRemove.Name = "tbbRemove";
            tbbRemove.Size = new Size(54, 35);
            tbbRemove.Text = "Remove";
            tbbRemove.TextImageRelation = TextImageRelation.ImageAboveText;
            tbbRemove.ToolTipText = "Remove the selected columns";
            tbbRemove.Click += tbbRemove_Click;
            //
            // tbbUp
            //
            tbbUp.AutoToolTip = false;
            tbbUp.Image = Properties.Resources.MoveUpHS;
            tbbUp.Name = "tbbUp";
            tbbUp.Size = new Size(59, 35);
            tbbUp.Text = "Move Up";
            tbbUp.TextImageRelation = TextImageRelation.ImageAboveText;
            tbbUp.ToolTipText = "Move the selected columns up (left)";
            tbbUp.Click += tbbUp_Click;
            //
            // tbbDown
            //
            tbbDown.AutoToolTip = false;
            tbbDown.Image = Properties.Resources.MoveDownHS;
            tbbDown.Name = "tbbDown";
            tbbDown.Size = new Size(75, 35);
            tbbDown.Text = "Move Down";
            tbbDown.TextImageRelation = TextImageRelation.ImageAboveText;
            tbbDown.ToolTipText = "Move the selected columns down (right)";
            tbbDown.Click += tbbDown_Click;
            //
            // lvColumns
            //
            lvColumns.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            lvColumns.Columns.AddRange(new ColumnHeader[] { lvcName });
            lvColumns.FullRowSelect = true;
            lvColumns.HideSelection = false;
            lvColumns.LabelEdit = true;
            lvColumns.Location = new Point(12, 41);
            lvColumns.Name = "lvColumns";
            lvColumns.Size = new Size(360, 212);
            lvColumns.TabIndex = 11;
            lvColumns.UseCompatibleStateImageBehavior = false;
            lvColumns.View = View.Details;
            lvColumns.AfterLabelEdit += lvColumns_AfterLabelEdit;
            lvColumns.SelectedIndexChanged += lvColumns_SelectedIndexChanged;
            //
            // lvcName
            //
            lvcName.Text = "Name";
            lvcName.Width = 250;
            //
            // Form_SchemaEditSimple
            //
            AcceptButton = btnDone;
            AutoScaleBaseSize = new Size(5, 13);
            CancelButton = btnCancel;
            ClientSize = new Size(384, 301);
            Controls.Add(lvColumns);
            Controls.Add(tbMain);
            Controls.Add(btnCancel);
            Controls.Add(btnDone);
            MaximizeBox = false;
            MinimizeBox = false;
            MinimumSize = new Size(400, 300);
            Name = "Form_SchemaEditSimple";
            ShowInTaskbar = false;
            SizeGripStyle = SizeGripStyle.Show;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Edit Columns";
            FormClosed += Form_EditSchema_FormClosed;
            Load += EditSchemaDialog_Load;
            tbMain.ResumeLayout(false);
            tbMain.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion
    }
}
