/*
 * Edits the ColumnCollection assigned through Schema: each Column is shown as a ListViewItem whose
 * Tag holds the column, and a PropertyGrid edits all selected columns at once through a
 * PropertyBag. Toolbar handlers change the collection, not the list view. The collection's
 * ColumnChange event, handled in Columns_ColumnChanged, then adds, removes or refreshes the
 * matching list items. The bag's GetValue and SetValue callbacks go through GetSelectionValue and
 * SetSelectionValue, keyed by the property names that UpdateEditableValues registers. The handlers
 * use _etEdit directly, so Schema is expected to be set before the user acts.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using WelmeLio.Core.DynamicTable;
using WelmeLio.Core.Forms.Windows;
using WelmeLio.Core.DynamicTable.Events;
using WelmeLio.Core.DynamicTable.Interfaces;
using WelmeLio.Core.DynamicTable.ReportSource;
using WelmeLio.Core.DynamicTable.ReportSource.Template;
using WelmeLio.Core.Forms.Extensions;
using WelmeLio.Core.Forms.HelpStructure;

namespace WelmeLio.Editor.WinGUI
{
    public partial class Form_SchemaEdit : Form
    {
        /// <summary>
        /// Suffix counter shared by Add and Duplicate. It only ever grows and is never reset, so
        /// numbers keep rising even after columns are removed.
        /// </summary>
        int _nNewColumnNum = 1;

        ColumnCollection _etEdit;
        /// <summary>
        /// Its property specs are rebuilt by UpdateEditableValues whenever the selection or a
        /// column type changes.
        /// </summary>
        PropertyBag _pbEditColumn = null;
        public Form_SchemaEdit()
        {
            InitializeComponent();
            _pbEditColumn = new PropertyBag();
            _pbEditColumn.GetValue += pbEditColumn_GetValue;
            _pbEditColumn.SetValue += pbEditColumn_SetValue;
            // The empty help ID is not used: ShowHelp ignores it and defers to the owning main
            // form.
            ControlHelpLink.AddHelpLink(this, string.Empty, ShowHelp);
            this.MakeAllDoubleBuffered();
        }
        public ColumnCollection Schema
        {
            get
            {
                return _etEdit;
            }
            set
            {
                // When the value equals the current collection, nothing happens, not even a
                // reload. Otherwise the old collection is unhooked, so it can no longer change
                // this list view.
                if (!object.Equals(_etEdit, value))
                {
                    if (_etEdit != null)
                        _etEdit.ColumnChange -= Columns_ColumnChanged;
                    _etEdit = value;
                    if (_etEdit != null)
                        _etEdit.ColumnChange += Columns_ColumnChanged;
                    LoadColumns();
                }
            }
        }
        void EditSchemaDialog_Load(object sender, EventArgs e)
        {
            if (this.Owner != null)
                this.Icon = this.Owner.Icon;
            else
                this.ShowIcon = false;
            // Fills the split button with one entry per template and Template_Appy as the click
            // handler. The matching Template_ListButtonClose runs in FormClosed.
            Templates.Template_ListButtonOpen(this.tbbApplyTemplate, Template_Appy);
            UpdateGUI();
        }
        void Form_EditSchema_FormClosed(object sender, FormClosedEventArgs e)
        {
            Templates.Template_ListButtonClose(this.tbbApplyTemplate, Template_Appy);
        }
        void tbbAdd_Click(object sender, EventArgs e)
        {
            // The new item is selected by SetCurrentColumn in Columns_ColumnChanged. Clearing
            // first makes it the only selection, because setting Selected adds to the current
            // selection.
            lvColumns.SelectedItems.Clear();
            _etEdit.Add(GetNewColumnName("New Column"));
        }

        private void tbbDuplicate_Click(object sender, EventArgs e)
        {
            // Each copy is inserted directly after its source. IndexOf is taken inside the loop,
            // so shifts caused by earlier inserts are accounted for. With the counter at 1, a
            // column "Price" becomes "Price 1".
            List<Column> colsSel = GetSelectedColumns();
            lvColumns.BeginUpdate();
            foreach (Column col in colsSel)
            {
                _etEdit.Insert(this._etEdit.IndexOf(col) + 1, GetNewColumnName(col.Name), col);
            }
            lvColumns.EndUpdate();
        }

        void tbbRemove_Click(object sender, EventArgs e)
        {
            // The selection is copied first, because each Delete removes a list item through the
            // Remove event and would change SelectedItems during the loop.
            List<Column> colsSel = GetSelectedColumns();
            lvColumns.BeginUpdate();
            foreach (Column col in colsSel)
            {
                col.Delete();
            }
            lvColumns.EndUpdate();
        }
        void tbbUp_Click(object sender, EventArgs e)
        {
            lvColumns.BeginUpdate();
            bool bMove;
            // A selected item moves only if the item above it is unselected. If items 0 and 1 are
            // selected, item 0 is skipped because lp > 0 fails, and item 1 is held back by its
            // selected neighbour, so the block stays put. The index lp is used for both the list
            // view and _etEdit, so they are assumed to be in the same order.
            for (int lp = 0; lp < lvColumns.Items.Count; lp++)
            {
                bMove = false;
                if (lp > 0)
                    bMove = !lvColumns.Items[lp - 1].Selected;
                if (bMove && lvColumns.Items[lp].Selected)
                    _etEdit[lp].MoveItem(-1);
            }
            lvColumns.EndUpdate();
        }
        void tbbDown_Click(object sender, EventArgs e)
        {
            lvColumns.BeginUpdate();
            bool bMove;
            // Mirrors tbbUp_Click from the bottom up: a selected item moves down only if the item
            // below it is unselected, so a selected block at the end does not move.
            for (int lp = lvColumns.Items.Count - 1; lp >= 0; lp--)
            {
                bMove = false;
                if (lp < lvColumns.Items.Count - 1)
                    bMove = !lvColumns.Items[lp + 1].Selected;
                if (bMove && lvColumns.Items[lp].Selected)
                    _etEdit[lp].MoveItem(1);
            }
            lvColumns.EndUpdate();
        }

        private void tbbSaveAsTemplate_Click(object sender, EventArgs e)
        {
            string strFile = Templates.Template_GetSaveFileName(this);
            // A null or empty name, as when the dialog is cancelled, saves nothing. After a save
            // the split button is refilled, so the new template can be applied at once.
            if (!String.IsNullOrEmpty(strFile))
            {
                TemplateColumnCollection tmpCol = TemplateColumnCollection.FromColumns(this._etEdit);
                TemplateColumnCollection.SaveTemplate(strFile, tmpCol);
                Templates.Template_ListButtonOpen(this.tbbApplyTemplate, Template_Appy);
            }
        }
        private void Template_Appy(object sender, EventArgs e)
        {
            ToolStripMenuItem item = (sender as ToolStripMenuItem);
            if (item != null)
            {
                TemplateColumnCollection tmpCol = null;
                // The menu item's Tag holds the template file path. Any load error is swallowed
                // and leaves tmpCol null, so a bad file changes nothing.
                try
                {
                    String strTemplateFile = item.Tag as String;
                    tmpCol = TemplateColumnCollection.LoadTemplate(strTemplateFile);
                }
                catch (Exception)
                {
                }
                if (tmpCol != null)
                {
                    lvColumns.BeginUpdate();
                    tmpCol.ApplyTo(this._etEdit, true);
                    lvColumns.EndUpdate();
                }
            }
        }
        void lvColumns_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedColumn returns an item only for a single selection. The property specs are
            // rebuilt before the grid is pointed at the bag, so the grid reads the current set.
            SetCurrentColumn(SelectedColumn());
            if (lvColumns.SelectedItems.Count > 0)
            {
                UpdateEditableValues();
                pgEditColumn.SelectedObject = this._pbEditColumn;
            }
            else
                pgEditColumn.SelectedObject = null;
            UpdateGUI();
        }
        void btnDone_Click(object sender, EventArgs e)
        {
            Close();
        }
        void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
        void Columns_ColumnChanged(IColumnCollection sender, ColumnChangeEventArgs e)
        {
            ListViewItem lvi = null;
            Column col;
            switch (e.Change)
            {
                // The item is inserted at the column's Ordinal, and skipped if an item for that
                // column already exists.
                case ColumnChangeType.Add:
                    col = _etEdit[e.Index];
                    lvi = FindColumn(col);
                    if (lvi == null)
                    {
                        lvi = new ListViewItem();
                        lvi.SubItems.Add(String.Empty);
                        lvi.SubItems.Add(String.Empty);
                        lvi.Tag = col;
                        UpdateColumn(lvi);
                        lvColumns.Items.Insert(col.Ordinal, lvi);
                        SetCurrentColumn(lvi);
                    }
                    break;
                case ColumnChangeType.Remove:
                    // The column is read at e.Index, so it is expected to still be reachable in
                    // the collection when this event fires.
                    col = _etEdit[e.Index];
                    lvi = FindColumn(col);
                    if (lvi != null)
                    {
                        lvi.Remove();
                    }
                    break;
                case ColumnChangeType.Update:
                    col = _etEdit[e.Index];
                    lvi = FindColumn(col);
                    if (lvi != null)
                    {
                        UpdateColumn(lvi);
                        SetCurrentColumn(lvi);
                        // Makes the grid re-read values after a change that came from outside the
                        // grid, such as a template or a move.
                        pgEditColumn.Refresh();
                    }
                    break;
            }
            UpdateGUI();
        }
        void pbEditColumn_GetValue(object sender, PropertySpecEventArgs e)
        {
            // The spec name is the key for the string switches, so names must match exactly those
            // added in UpdateEditableValues.
            e.Value = GetSelectionValue(e.Property.Name);
        }
        void pbEditColumn_SetValue(object sender, PropertySpecEventArgs e)
        {
            SetSelectionValue(e.Property.Name, e.Value);
        }
        void LoadColumns()
        {
            lvColumns.Items.Clear();
            if (_etEdit != null)
            {
                ListViewItem lvi;
                foreach (Column col in _etEdit)
                {
                    lvi = new ListViewItem();
                    // Adds two empty subitems so SubItems has three entries (index 0 is the item
                    // text) before UpdateColumn writes indexes 1 and 2.
                    lvi.SubItems.Add(String.Empty);
                    lvi.SubItems.Add(String.Empty);
                    lvi.Tag = col;
                    UpdateColumn(lvi);
                    lvColumns.Items.Add(lvi);
                }
            }
            if (lvColumns.Items.Count > 0)
                SetCurrentColumn(lvColumns.Items[0]);
        }
        void SetCurrentColumn(ListViewItem lviSelect)
        {
            // Selects the item if it is not yet selected and scrolls it into view. Other selected
            // items stay selected.
            if (lviSelect != null && !lviSelect.Selected)
            {
                lviSelect.Selected = true;
                lvColumns.EnsureVisible(lviSelect.Index);
            }
        }
        void UpdateEditableValues()
        {
            // Null when nothing is selected or the selected columns differ in type. Then neither
            // the String-only specs (Wrap, Output Width) nor Format are offered.
            var etType = ((Column.StorageType?)GetSelectionValue("Type"));
            pgEditColumn.Refresh();
            _pbEditColumn.Properties.Clear();
            PropertySpec property;
            property = new PropertySpec("Name", typeof(string), "Data", "The actual name of the column in the table.");
            // With several columns selected, Name is read-only, since a set would give every
            // selected column the same name.
            if (lvColumns.SelectedItems.Count > 1)
                property.Attributes = new Attribute[] { new ReadOnlyAttribute(true) };
            _pbEditColumn.Properties.Add(property);
            _pbEditColumn.Properties.Add(new PropertySpec("Type", typeof(Column.StorageType), "Data", "The type of data this column contains."));
            if (etType.HasValue)
            {
                if (etType == Column.StorageType.String)
                {
                    _pbEditColumn.Properties.Add(new PropertySpec("Wrap", typeof(Boolean), "Display", "Whether or not to allow the displayed data to wrap."));
                    _pbEditColumn.Properties.Add(new PropertySpec("Output Width", typeof(int?), "Display", "The output width of the column."));
                }
                if (etType != Column.StorageType.String)
                {
                    _pbEditColumn.Properties.Add(new PropertySpec("Format", typeof(string), "Display", "The formating of the displayed data."));
                }
            }
            _pbEditColumn.Properties.Add(new PropertySpec("Null Text", typeof(string), "Display", "The text to display of the data is null."));
            _pbEditColumn.Properties.Add(new PropertySpec("Alignment", typeof(Column.HAlignment), "Display", "The alignment of the data in the column."));
            _pbEditColumn.Properties.Add(new PropertySpec("Use Text Editor", typeof(Boolean), "Editing", "If true always use a text editor, otherwise use a type specific editor."));
        }
        void UpdateColumn(ListViewItem lviColumn)
        {
            Column col = (Column)lviColumn.Tag;
            lviColumn.SubItems[0].Text = col.Name;
            lviColumn.SubItems[1].Text = col.ColumnType.ToString();
            // A null UseTextEditor shows as "No".
            lviColumn.SubItems[2].Text = col.UseTextEditor.GetValueOrDefault(false)?"Yes":"No";
        }
        string GetNewColumnName(string strBase)
        {
            // With the base "New Column" and the counter at 3, this tries "New Column 3", then
            // "New Column 4" if that name exists. Rejected candidates still use up counter values.
            strBase = strBase.Trim() + " {0}";
            string strNew;
            do
            {
                strNew = String.Format(strBase, _nNewColumnNum++);
            }
            while (_etEdit.Contains(strNew));
            return strNew;
        }
        ListViewItem FindColumn(Column fldFind)
        {
            foreach (ListViewItem lvi in lvColumns.Items)
            {
                // Compares by reference against the Column stored in Tag; the search is linear
                // over all items.
                if (lvi.Tag == fldFind)
                    return lvi;
            }
            return null;
        }
        ListViewItem SelectedColumn()
        {
            // Null for zero or several selected items.
            if (lvColumns.SelectedItems.Count == 1)
                return lvColumns.SelectedItems[0];
            return null;
        }

        void SetSelectionValue(string strName, object objValue)
        {
            Column col;
            bool bTypeChange = false;
            // Writes the value to every selected column. The casts assume the value's type matches
            // the spec type declared for that name.
            foreach(ListViewItem lviSel in lvColumns.SelectedItems)
            {
                col = (Column)lviSel.Tag;
                switch (strName)
                {
                    case "Name":
                        col.Name = (String)objValue;
                        break;
                    case "Type":
                        col.UpdateType((Column.StorageType)objValue, true);
                        bTypeChange = true;
                        break;
                    case "Output Width":
                        col.OuputWidth = (int?)objValue;
                        break;
                    case "Format":
                        col.Format = (string)objValue;
                        break;
                    case "Null Text":
                        col.NullText = (string)objValue;
                        break;
                    case "Alignment":
                        col.Alignment = (Column.HAlignment?)objValue;
                        break;
                    case "Wrap":
                        col.AllowWrap = (Boolean?)objValue;
                        break;
                    case "Use Text Editor":
                        col.UseTextEditor = (Boolean?)objValue;
                        break;
                }
            }
            // The set of editable properties depends on the type, so the specs are rebuilt. The
            // bag is reassigned so the grid shows the new set.
            if (bTypeChange)
            {
                UpdateEditableValues();
                pgEditColumn.SelectedObject = _pbEditColumn;
            }
        }
        object GetSelectionValue(string strName)
        {
            List<object> val = new List<object>();
            Column col;
            object colVal;
            foreach (ListViewItem lviSel in lvColumns.SelectedItems)
            {
                col = (Column)lviSel.Tag;
                colVal = null;
                switch (strName)
                {
                    case "Name":
                        colVal = col.Name;
                        break;
                    case "Type":
                        colVal = col.ColumnType;
                        break;
                    case "Output Width":
                        colVal = col.OuputWidth;
                        break;
                    case "Format":
                        colVal = col.Format;
                        break;
                    case "Null Text":
                        colVal = col.NullText;
                        break;
                    case "Alignment":
                        colVal = col.Alignment;
                        break;
                    case "Wrap":
                        colVal = col.AllowWrap;
                        break;
                    case "Use Text Editor":
                        colVal = col.UseTextEditor;
                        break;
                }
                // Keeps distinct non-null values, compared with Equals, so boxed enum values match
                // by value. Null values are ignored.
                if ((colVal != null) && !val.Contains(colVal))
                    val.Add(colVal);
            }
            // Returns a value only when every selected column with a value agrees. Types String
            // and Int give two values and therefore null, which leaves the grid field blank.
            if (val.Count == 1)
            {
                return val[0];
            }
            return null;
        }
        List<Column> GetSelectedColumns()
        {
            List<Column> res = new List<Column>();
            foreach (ListViewItem lvi in lvColumns.SelectedItems)
            {
                res.Add((Column)lvi.Tag);
            }
            return res;
        }
        void UpdateGUI()
        {
            // The selection-based buttons need at least one selected item, while Done needs at
            // least one column to exist.
            bool bEnable = lvColumns.SelectedItems.Count > 0;
            tbbDuplicate.Enabled = bEnable;
            tbbRemove.Enabled = bEnable;
            tbbUp.Enabled = bEnable;
            tbbDown.Enabled = bEnable;

            btnDone.Enabled = lvColumns.Items.Count > 0;
        }

        void ShowHelp(Control cntrlSource, string strHelpID)
        {
            // Help is shown only when the owner is Form_Main; with any other owner, or none,
            // nothing happens.
            Form_Main parentForm = this.Owner as Form_Main;
            if (parentForm != null)
                parentForm.Help_Required(this);
        }
    }

}
