/*
 * Lets the user pick, from a column collection, an ordered list of source columns to merge, a
 * separator, and a target column that is either an existing column or a new one. The caller sets
 * Columns, which fills the target combo. It may then set SourceColumns, which splits the
 * collection between the source and available lists, and then shows the dialog. On Load the lists
 * are filled if still empty and the saved dialog settings are restored. The add, remove and move
 * handlers shuffle ListViewItems between the two lists, and UpdateGUI refreshes button states
 * after each change. After Merge the caller reads SourceColumns, Separator, TargetColumn and
 * DeleteSource.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using WelmeLio.ApplicationCore.Common;
using WelmeLio.Core.DynamicTable.Interfaces;
using WelmeLio.Core.DynamicTable.ReportSource;
using WelmeLio.Core.Forms.Windows;
using WelmeLio.Core.Settings;
using WelmeLio.Core.Text;
using WelmeLio.Editor.WinGUI.Properties;

namespace WelmeLio.Editor.WinGUI.Forms.EditJob
{
    public partial class Form_ColumnMerge : Form
    {
        /// <summary>
        /// Column collection shown by the dialog; both lists and the target combo are built from
        /// it.
        /// </summary>
        private IColumnCollection _ccSource = null;

        public Form_ColumnMerge()
        {
            InitializeComponent();

            TabOrderManager manTab = new TabOrderManager( this );
            manTab.AddControlAction( Core.Forms.Extensions.ControlExtensions.EnableDoubleBuffering );
            manTab.AddControlAction( Core.Forms.Extensions.ControlExtensions.ReplaceDefaultFont );
            manTab.SetTabOrder( TabOrderManager.TabScheme.AcrossFirst );

            // Mono gives the whole width of the controls spanning the buttons' auto-size column
            // to that column, so it is held at the buttons' width.
            tlpColumns.ColumnStyles[2] = new ColumnStyle( SizeType.Absolute, btnAdd.Width + btnAdd.Margin.Horizontal );
        }

        /// <summary>
        /// Gets or sets the columns in this form.
        /// </summary>
        public IColumnCollection Columns
        {
            get
            {
                return _ccSource;
            }
            set
            {
                // Assigning the same collection again skips rebuilding the combo. Set this before
                // SourceColumns, because SelectColumns_Range reads _ccSource.
                if (!object.Equals( _ccSource, value ))
                {
                    _ccSource = value;

                    // Only the target combo is rebuilt here; the two lists are filled by
                    // SelectColumns_Range, from the SourceColumns setter or from Load.
                    LoadTargetColumn();
                }
            }
        }

        /// <summary>
        /// Gets or sets the selected columns which should be merged.
        /// </summary>
        public Column[] SourceColumns
        {
            get
            {
                // Columns come back in the current order of the source list, which the user can
                // change with Move Up and Move Down.
                Column[] result = new Column[lvSourceColumns.Items.Count];

                for (int i = 0; i < lvSourceColumns.Items.Count; i++)
                {
                    ListViewItem lviItem = lvSourceColumns.Items[i];
                    result[i] = lviItem.Tag as Column;
                }

                return result;
            }
            set
            {
                SelectColumns_Range( value );
            }
        }

        /// <summary>
        /// Gets a value indicating whether the source columns should be deleted after the merge.
        /// </summary>
        public bool DeleteSource
        {
            get
            {
                return cbDeleteSource.Checked;
            }
        }

        public string Separator
        {
            get
            {
                return tbSperator.Text;
            }
        }

        public Column TargetColumn
        {
            get
            {
                // Index 0 of the combo holds the "<New Column>" string, so picking it makes this
                // return null rather than a Column.
                return cbTargetColumn.SelectedItem as Column;
            }
        }

        private void Form_ColumnMerge_Load( object sender, EventArgs e )
        {
            // A non-empty available list means SourceColumns was already set, so that split is
            // kept; otherwise every column starts in the available list.
            if (lvAvailableColumns.Items.Count == 0)
                SelectColumns_Range( null );

            // Restored settings replace the defaults set in the designer.
            Settings_Load();

            UpdateGUI();
        }

        private void Form_ColumnMerge_FormClosing( object sender, FormClosingEventArgs e )
        {

        }

        private void btnDone_Click( object sender, EventArgs e )
        {
            // Settings are saved only here, so closing with Cancel keeps the previously saved
            // values.
            Settings_Save();
        }

        private void lvSourceColumns_SelectedIndexChanged( object sender, EventArgs e )
        {
            UpdateGUI();
        }

        private void lvAvailableColumns_SelectedIndexChanged( object sender, EventArgs e )
        {
            UpdateGUI();
        }

        private void tbSperator_TextChanged( object sender, EventArgs e )
        {
            UpdateGUI();
        }

        private void cbTargetColumn_SelectedIndexChanged( object sender, EventArgs e )
        {
            UpdateGUI();
        }

        private void lvSourceColumns_DoubleClick( object sender, EventArgs e )
        {
            SelectColumns_Remove();
            UpdateGUI();
        }

        private void lvAvailableColumns_DoubleClick( object sender, EventArgs e )
        {
            SelectColumns_Add();
            UpdateGUI();
        }

        private void tsbMoveUp_Click( object sender, EventArgs e )
        {
            // BeginUpdate/EndUpdate stop the list from redrawing after each remove and insert.
            lvSourceColumns.BeginUpdate();
            for (int i = 0; i < lvSourceColumns.Items.Count; i++)
            {
                // Despite its name, bPrevSelected is true when the item above is NOT selected. A
                // selected item moves up only past an unselected neighbour, so a selected block
                // already at the top stays put. Example: A,B,C with B and C selected gives B,A,C
                // at i=1, then B,C,A at i=2.
                bool bPrevSelected = false;

                if (i > 0)
                    bPrevSelected = !lvSourceColumns.Items[i - 1].Selected;

                if (bPrevSelected && lvSourceColumns.Items[i].Selected)
                {
                    ListViewItem item = lvSourceColumns.Items[i];
                    lvSourceColumns.Items.RemoveAt( i );
                    lvSourceColumns.Items.Insert( i - 1, item );
                    // Sets the moved item selected again so the selection stays with it after the
                    // remove and reinsert.
                    item.Selected = true;
                }
            }
            lvSourceColumns.EndUpdate();
        }

        private void tsbMoveDown_Click( object sender, EventArgs e )
        {
            lvSourceColumns.BeginUpdate();
            // Walks from the bottom so that a selected run moves down one step as a block,
            // mirroring Move Up.
            for (int i = lvSourceColumns.Items.Count - 1; i >= 0; i--)
            {
                bool bNextSelected = false;

                if (i < lvSourceColumns.Items.Count - 1)
                    bNextSelected = !lvSourceColumns.Items[i + 1].Selected;

                if (bNextSelected && lvSourceColumns.Items[i].Selected)
                {
                    ListViewItem item = lvSourceColumns.Items[i];
                    lvSourceColumns.Items.RemoveAt( i );
                    lvSourceColumns.Items.Insert( i + 1, item );
                    item.Selected = true;
                }
            }
            lvSourceColumns.EndUpdate();
        }

        private void tsbRemoveAll_Click( object sender, EventArgs e )
        {
            SelectColumns_Range( null );
            UpdateGUI();
        }

        private void btnAdd_Click( object sender, EventArgs e )
        {
            SelectColumns_Add();
            UpdateGUI();
        }

        private void btnRemove_Click( object sender, EventArgs e )
        {
            SelectColumns_Remove();
            UpdateGUI();
        }

        private void UpdateGUI()
        {
            // Recomputes every enabled state from the current lists; each handler that changes a
            // list or a selection calls it.
            bool bAvailableSelection = lvAvailableColumns.SelectedItems.Count > 0;
            bool bSourceSelection = lvSourceColumns.SelectedItems.Count > 0;

            bool bAvailableRange = lvSourceColumns.Items.Count > 0;
            bool bSourceRange = lvSourceColumns.Items.Count > 0;

            tsbMoveUp.Enabled = bSourceSelection;
            tsbMoveDown.Enabled = bSourceSelection;
            tsbRemoveAll.Enabled = bSourceRange;

            btnRemove.Enabled = bSourceSelection;
            btnAdd.Enabled = bAvailableSelection;
            // Merge can be pressed only when the source list holds at least one column.
            btnDone.Enabled = bAvailableRange;
        }

        private void ShowHelp( Control cntrlSource, string strHelpID )
        {
            // Help goes through the owning Form_Main; with any other owner nothing happens.
            if (Owner is Form_Main frmMain)
                frmMain.Help_Required( this );
        }

        /// <summary>
        /// Returns the index of the first available item whose Column has a larger Ordinal, or the
        /// list count to append. With available ordinals 1,4,7, a column of ordinal 5 gets index 2.
        /// This keeps the available list in Ordinal order as long as it already is.
        /// </summary>
        private int GetSourcePosition( Column colPlace )
        {
            for (int i = 0; i < lvAvailableColumns.Items.Count; i++)
            {
                if (lvAvailableColumns.Items[i].Tag is Column col)
                {
                    // Items whose Tag is not a Column are skipped.
                    if (colPlace.Ordinal < col.Ordinal)
                        return i;
                }
            }

            return lvAvailableColumns.Items.Count;
        }

        private void SelectColumns_Add()
        {
            // The index advances only when an item stays, because RemoveAt shifts the following
            // items down by one.
            int i = 0;
            lvAvailableColumns.BeginUpdate();
            lvSourceColumns.BeginUpdate();
            while (i < lvAvailableColumns.Items.Count)
            {
                var item = lvAvailableColumns.Items[i];

                if (item.Selected)
                {
                    lvAvailableColumns.Items.RemoveAt( i );
                    // Moved columns are appended to the end of the source list, keeping their
                    // order from the available list.
                    lvSourceColumns.Items.Add( item );
                    item.Selected = true;
                }
                else
                    i++;
            }

            lvAvailableColumns.EndUpdate();
            lvSourceColumns.EndUpdate();
        }

        private void SelectColumns_Remove()
        {
            int i = 0;
            lvAvailableColumns.BeginUpdate();
            lvSourceColumns.BeginUpdate();
            while (i < lvSourceColumns.Items.Count)
            {
                var item = lvSourceColumns.Items[i];

                if (item.Selected)
                {
                    lvSourceColumns.Items.RemoveAt( i );
                    Column col = item.Tag as Column;
                    // Removed columns go back to their ordinal position in the available list
                    // rather than to its end.
                    lvAvailableColumns.Items.Insert( GetSourcePosition( col ), item );
                    item.Selected = true;
                }
                else
                    i++;
            }

            lvAvailableColumns.EndUpdate();
            lvSourceColumns.EndUpdate();
        }

        /// <summary>
        /// Rebuilds both lists from _ccSource, putting each column into the source list if it is in
        /// columnsSelected (found with Array.IndexOf) and into the available list otherwise. With
        /// null, every column becomes available.
        /// </summary>
        private void SelectColumns_Range( Column[] columnsSelected )
        {
            lvSourceColumns.BeginUpdate();
            lvSourceColumns.Items.Clear();

            lvAvailableColumns.BeginUpdate();
            lvAvailableColumns.Items.Clear();

            if (_ccSource != null)
            {
                foreach (Column col in _ccSource)
                {                    
                    bool bSelected = false;

                    if (columnsSelected != null)
                        bSelected = Array.IndexOf( columnsSelected, col ) != -1;

                    ListViewItem item = new ListViewItem( col.Name );
                    item.Tag = col;

                    // Columns keep their collection order in both lists, which GetSourcePosition
                    // later relies on.
                    if (bSelected)
                        lvSourceColumns.Items.Add( item );
                    else
                        lvAvailableColumns.Items.Add( item );
                }
            }

            // The available header is sized to its contents, and the source header copies that
            // width so both lists match.
            lvchAvailableColumn.AutoResize( ColumnHeaderAutoResizeStyle.ColumnContent );
            lvchSourceColumn.Width = lvchAvailableColumn.Width;

            lvSourceColumns.EndUpdate();
            lvAvailableColumns.EndUpdate();
        }

        private void LoadTargetColumn()
        {
            cbTargetColumn.BeginUpdate();
            cbTargetColumn.Items.Clear();

            if (_ccSource != null)
            {
                // The placeholder at index 0 stands for a new target column; real columns follow
                // in collection order.
                cbTargetColumn.Items.Add( "<New Column>" );
                foreach (Column col in _ccSource)
                    cbTargetColumn.Items.Add( col );
            }

            // Selects the placeholder each time the collection changes.
            cbTargetColumn.SelectedIndex = 0;

            cbTargetColumn.EndUpdate();
        }

        private void Settings_Load()
        {
            // Both load and save use the same settings path, so these values persist between
            // openings of the dialog.
            Setting pthDialog = ExecutionContext.Current.UserSettings.AddPath( @"Dialog\ColumnMerge" );

            // The fallback values match the designer defaults: delete checked, "," as separator,
            // Characters as class.
            cbDeleteSource.Checked = pthDialog.GetValue<bool>( "DeleteColumnsAfter", true );
            tbSperator.SeparatorText = pthDialog.GetValue<string>( "Separator", "," );
            tbSperator.SeparatorClass = pthDialog.GetValue<Controls.Control_Separator.Class>( "SeparatorClass", WelmeLio.Editor.WinGUI.Controls.Control_Separator.Class.Characters );
        }

        private void Settings_Save()
        {
            Setting pthDialog = ExecutionContext.Current.UserSettings.AddPath( @"Dialog\ColumnMerge" );

            pthDialog[ "DeleteColumnsAfter" ] = cbDeleteSource.Checked;
            pthDialog[ "Separator" ] = tbSperator.SeparatorText;
            pthDialog[ "SeparatorClass" ] = tbSperator.SeparatorClass;
        }
    }
}
