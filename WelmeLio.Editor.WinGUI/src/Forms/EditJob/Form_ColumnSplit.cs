/*
 * Collects the settings for splitting one column's values across several columns: the source
 * column, the separator, an ordered list of target columns and a final column that takes any parts
 * left over. Assigning Columns fills the source combo and, through SelectColumns_All, the
 * available list and the final-column combo, each led by a "<New Column>" entry with no Column
 * behind it. The add and remove buttons and double-clicks move items between the available and
 * target lists, and most changes run UpdateGUI to refresh which buttons are enabled. After the
 * dialog closes, the caller reads SplitColumn, SplitOn, TargetColumns and SkipEmpty, while the
 * separator and skip-empty choices are kept in user settings when Split is clicked.
 */
using System;
using System.Linq;
using System.Windows.Forms;

using WelmeLio.ApplicationCore.Common;
using WelmeLio.ApplicationCore.Forms;
using WelmeLio.Core.DynamicTable.Grid.Interfaces;
using WelmeLio.Core.DynamicTable.Interfaces;
using WelmeLio.Core.DynamicTable.ReportSource;
using WelmeLio.Core.Forms.Extensions;
using WelmeLio.Core.Forms.Windows;
using WelmeLio.Core.Settings;
using WelmeLio.Core.Text;
using WelmeLio.Core.Text.Splitter;
using WelmeLio.Core.Text.Splitter.Interface;

namespace WelmeLio.Editor.WinGUI.Forms.EditJob
{
  public partial class Form_ColumnSplit : Form
  {
    public Form_ColumnSplit()
    {
      InitializeComponent();
      // Registers double buffering and font replacement as control actions, then sets a
      // left-to-right tab order.
      new TabOrderManager(this)
        .AddControlAction(ControlExtensions.EnableDoubleBuffering)
        .AddControlAction(ControlExtensions.ReplaceDefaultFont)
        .SetTabOrder(TabOrderManager.TabScheme.LeftToRight);

      // Mono gives the whole width of the controls spanning the buttons' auto-size column to that
      // column, so it is held at the buttons' width.
      tlpColumns.ColumnStyles[2] = new ColumnStyle(SizeType.Absolute, btnAdd.Width + btnAdd.Margin.Horizontal);
    }

    public IColumnCollection Columns
    {
      get { return _ccSource; }
      set
      {
        // Reassigning the same collection does nothing; otherwise the split-column binding is
        // dropped before the new list is bound.
        if (!Equals(_ccSource, value))
        {
          if (null != _ccSource)
          {
            cbSplitColumn.DataSource = null;
          }

          _ccSource = value;
          if (null != _ccSource)
          {
            // The combo is bound to a list built from the collection, with Column.Name as the
            // shown text.
            var cl = _ccSource.ToList();

            cbSplitColumn.DisplayMember = nameof(Column.Name);
            cbSplitColumn.DataSource = cl;
          }

          // Rebuilds the available list and the final-column combo for the new collection.
          SelectColumns_All();
        }
      }
    }

    public Column SplitColumn
    {
      // Null while no column is selected.
      get { return (Column)cbSplitColumn.SelectedItem; }
      set { cbSplitColumn.SelectedItem = value; }
    }

    public ISplitterToken SplitOn
    {
      // Each read builds a new splitter token from the control's current separator settings.
      get { return tbSplitOn.CreateSplitter(); }
    }

    public Column[] TargetColumns
    {
      get
      {
        // There is one slot per target item plus a last slot for the final column. Entries are
        // null for "<New Column>" items, and the last one is null while "<New Column>" is the
        // chosen final column. For example, targets A and <New Column> with final column C give
        // [A, null, C].
        var result = new Column[lvTargetColumns.Items.Count + 1];

        for (int i = 0; i < lvTargetColumns.Items.Count; i++)
        {
          var item = lvTargetColumns.Items[i];

          result[i] = item.Tag as Column;
        }

        result[result.Length - 1] = cbFinalColumn.SelectedItem as Column;

        return result;
      }
    }

    public bool SkipEmpty => cbSkipEmpty.Checked;

    #region Private Methods

    #region Event handlers
    private void Form_ColumnSplit_Load(object sender, EventArgs e)
    {
      // The saved separator replaces the designer's default.
      Settings_Load();
    }

    private void Form_ColumnSplit_FormClosing(object sender, FormClosingEventArgs e)
    {
    }

    private void btnDone_Click(object sender, EventArgs e)
    {
      // Settings are saved only through Split; Cancel leaves them as they were.
      Settings_Save();
    }

    private void Form_ColumnSplit_SizeChanged(object sender, EventArgs e)
    {
    }

    private void cbSplitColumn_SelectedIndexChanged(object sender, EventArgs e)
    {
      UpdateGUI();
    }

    private void tbSplitOn_TextChanged(object sender, EventArgs e)
    {
      UpdateGUI();
    }

    private void lvTargetColumns_SelectedIndexChanged(object sender, EventArgs e)
    {
      UpdateGUI();
    }

    private void lvSourceColumns_SelectedIndexChanged(object sender, EventArgs e)
    {
      UpdateGUI();
    }

    private void cbFinalColumn_SelectedIndexChanged(object sender, EventArgs e)
    {
      // A column chosen as final can't remain a target, so any target item holding it goes back to
      // its ordinal place in the available list, still selected. The index advances only when
      // nothing was removed at it.
      lvSourceColumns.BeginUpdate();
      lvTargetColumns.BeginUpdate();
      for (int i = 0; i < lvTargetColumns.Items.Count; )
      {
        ListViewItem item = lvTargetColumns.Items[i];
        Column column = item.Tag as Column;

        if (column == cbFinalColumn.SelectedItem)
        {
          lvTargetColumns.Items.RemoveAt(i);
          lvSourceColumns.Items.Insert(GetSourcePosition(column), item);

          item.Selected = true;
        }
        else
        {
          i++;
        }
      }
      lvSourceColumns.EndUpdate();
      lvTargetColumns.EndUpdate();

      UpdateGUI();
    }
    #endregion

    #region Column Selection Buttons
    private void tsbMoveUp_Click(object sender, EventArgs e)
    {
      // Scans top-down, and a selected item moves up one only if the item above is unselected. A
      // selected block therefore moves as a unit, and a block already at the top stays put. For
      // example, [A, B*, C*] becomes [B*, A, C*] and then [B*, C*, A].
      lvTargetColumns.BeginUpdate();
      for (int i = 0; i < lvTargetColumns.Items.Count; i++)
      {
        bool bUp = false;

        if (i > 0)
        {
          bUp = !lvTargetColumns.Items[i - 1].Selected;
        }

        if (bUp && lvTargetColumns.Items[i].Selected)
        {
          var item = lvTargetColumns.Items[i];

          lvTargetColumns.Items.RemoveAt(i);
          lvTargetColumns.Items.Insert(i - 1, item);

          item.Selected = true;
        }
      }
      lvTargetColumns.EndUpdate();
    }

    private void tsbMoveDown_Click(object sender, EventArgs e)
    {
      // Mirrors Move Up by scanning from the bottom, so a selected block moves down one step
      // together and stops at the end.
      lvTargetColumns.BeginUpdate();
      for (int i = lvTargetColumns.Items.Count - 1; i >= 0; i--)
      {
        bool bDown = false;

        if (i < lvTargetColumns.Items.Count - 1)
        {
          bDown = !lvTargetColumns.Items[i + 1].Selected;
        }

        if (bDown && lvTargetColumns.Items[i].Selected)
        {
          var item = lvTargetColumns.Items[i];

          lvTargetColumns.Items.RemoveAt(i);
          lvTargetColumns.Items.Insert(i + 1, item);

          item.Selected = true;
        }
      }
      lvTargetColumns.EndUpdate();

    }

    private void lvTargetColumns_DoubleClick(object sender, EventArgs e)
    {
      SelectColumns_Remove();
      UpdateGUI();
    }

    private void lvSourceColumns_DoubleClick(object sender, EventArgs e)
    {
      SelectColumns_Add();
      UpdateGUI();
    }

    private void tsbRemoveAll_Click(object sender, EventArgs e)
    {
      lvTargetColumns.Items.Clear();
      // Rebuilding the available list returns every column to it in collection order.
      SelectColumns_All();
    }

    private void btnAdd_Click(object sender, EventArgs e)
    {
      SelectColumns_Add();
      UpdateGUI();
    }

    private void btnRemove_Click(object sender, EventArgs e)
    {
      SelectColumns_Remove();
      UpdateGUI();
    }
    #endregion

    private void UpdateGUI()
    {
      // Move and remove need a target selection, add needs an available selection, and Split needs
      // at least one target and a non-empty separator.
      bool bCanAdd = lvSourceColumns.SelectedItems.Count > 0;
      bool bCanRemove = lvTargetColumns.SelectedItems.Count > 0;
      bool bCanDone = lvTargetColumns.Items.Count > 0;
      bool bCanClear = lvTargetColumns.Items.Count > 0;
      bool bSplitOn = !string.IsNullOrEmpty(tbSplitOn.Text);

      tsbMoveUp.Enabled = bCanRemove;
      tsbMoveDown.Enabled = bCanRemove;
      tsbRemoveAll.Enabled = bCanClear;
      btnRemove.Enabled = bCanRemove;
      btnAdd.Enabled = bCanAdd;
      btnDone.Enabled = bCanDone && bSplitOn;
    }

    private void ShowHelp(Control cntrlSource, string strHelpID)
    {
      // Asks the owning main form for help on this dialog, and does nothing when the owner is
      // another form or there is none.
      Form_Main frmMain = Owner as Form_Main;
      if (null != frmMain)
      {
        frmMain.Help_Required(this);
      }
    }

    private int GetSourcePosition(Column colPlace)
    {
      // Returns the index of the first available item whose column ordinal is greater, or the list
      // end; the "<New Column>" item is skipped. For example, with available [<New Column>, A(0),
      // C(2)], placing B(1) returns 2, which gives [<New Column>, A, B, C].
      for (int i = 0; i < lvSourceColumns.Items.Count; i++)
      {
        var colSource = lvSourceColumns.Items[i].Tag as Column;
        if ((null != colSource) && (colPlace.Ordinal < colSource.Ordinal))
        {
          return i;
        }
      }

      return lvSourceColumns.Items.Count;
    }

    private void SelectColumns_Add()
    {
      // Moves selected available items to the end of the target list, keeping them selected, but
      // skips the current final column. The "<New Column>" item has no Column, so a clone is added
      // and the original stays, which lets it be added several times. The index advances only when
      // the item stayed in place.
      lvSourceColumns.BeginUpdate();
      lvTargetColumns.BeginUpdate();
      for (int i = 0; i < lvSourceColumns.Items.Count;)
      {
        var item = lvSourceColumns.Items[i];
        bool bUndo = false;

        if (item.Selected)
        {
          var column = item.Tag as Column;
          if (column != cbFinalColumn.SelectedItem)
          {
            if (column != null)
            {
              lvSourceColumns.Items.RemoveAt(i);
              bUndo = true;
            }
            else
            {
              item = (ListViewItem)item.Clone();
            }

            lvTargetColumns.Items.Add(item);
            item.Selected = true;
          }
        }

        if (!bUndo)
        {
          i++;
        }
      }
      lvSourceColumns.EndUpdate();
      lvTargetColumns.EndUpdate();
    }

    private void SelectColumns_Remove()
    {
      // Selected target items holding a column return to their ordinal place in the available
      // list; "<New Column>" clones are simply dropped.
      lvSourceColumns.BeginUpdate();
      lvTargetColumns.BeginUpdate();
      for (int i = 0; i < lvTargetColumns.Items.Count;)
      {
        var item = lvTargetColumns.Items[i];

        if (item.Selected)
        {
          lvTargetColumns.Items.RemoveAt(i);

          Column column = item.Tag as Column;
          if (null != column)
          {
            lvSourceColumns.Items.Insert(GetSourcePosition(column), item);
            item.Selected = true;
          }
        }
        else
        {
          i++;
        }
      }
      lvSourceColumns.EndUpdate();
      lvTargetColumns.EndUpdate();
    }

    private void SelectColumns_All()
    {
      // Both lists start with "<New Column>": a ListViewItem with a null Tag, and a plain string
      // in the combo that the "as Column" in TargetColumns turns into null. Selecting index 0
      // makes "<New Column>" the default final column.
      lvSourceColumns.BeginUpdate();
      cbFinalColumn.BeginUpdate();
      lvSourceColumns.Items.Clear();
      cbFinalColumn.Items.Clear();

      if (null != _ccSource)
      {
        ListViewItem item = new ListViewItem("<New Column>") { Tag = null };
        lvSourceColumns.Items.Add(item);
        cbFinalColumn.Items.Add("<New Column>");

        foreach (Column column in _ccSource)
        {
          item = new ListViewItem(column.Name) { Tag = column };
          lvSourceColumns.Items.Add(item);
          cbFinalColumn.Items.Add(column);
        }
      }

      cbFinalColumn.SelectedIndex = 0;

      // The source header is sized to its widest name, and the target header copies that width.
      lvchSourceColumn.AutoResize(ColumnHeaderAutoResizeStyle.ColumnContent);
      lvchTargetColumn.Width = lvchSourceColumn.Width;
      lvSourceColumns.EndUpdate();
      cbFinalColumn.EndUpdate();
      
    }

    private void Settings_Load()
    {
      // Values live under "Dialog\ColumnSplit", with defaults of ";" as text and skip-empty off.
      Setting settings = ExecutionContext.Current.UserSettings.AddPath("Dialog\\ColumnSplit");

      tbSplitOn.SeparatorText = settings.GetValue("SplitOn", ";");
      tbSplitOn.SeparatorClass = settings.GetValue("SplitClass", WelmeLio.Editor.WinGUI.Controls.Control_Splitter.Class.Text);
      cbSkipEmpty.Checked = settings.GetValue("SkipEmpty", false);
    }

    private void Settings_Save()
    {
      Setting settings = ExecutionContext.Current.UserSettings.AddPath("Dialog\\ColumnSplit");

      settings["SplitOn"] = tbSplitOn.SeparatorText;
      settings["SplitClass"] = tbSplitOn.SeparatorClass;
      settings["SkipEmpty"] = cbSkipEmpty.Checked;
    }
    #endregion Private Methods

    #region Member Data
    private IColumnCollection _ccSource;
    #endregion
  }
}
