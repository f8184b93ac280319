using System;
using System.Windows.Forms;
using Editor.Shared.FormatList;

namespace WelmeLio.Editor.WinGUI.Forms.FormatList
{
    /// <summary>
    /// Edits a list of separator formats: add, edit, remove, reorder. The work is done on a copy,
    /// which ApplyChanges puts back into the list.
    /// </summary>
    public partial class Control_EditSeparatorFormats : UserControl
    {
        private SeparatorFormatCollection _source;
        private SeparatorFormatCollection _formats;
        private readonly SeparatorFormatViewCollection _views = new SeparatorFormatViewCollection();

        public Control_EditSeparatorFormats()
        {
            InitializeComponent();
            dgvFormats.DataSource = _views;
        }

        /// <summary>
        /// The list to edit; a copy of it is shown. Null shows nothing.
        /// </summary>
        public SeparatorFormatCollection ExternalFormats
        {
            set
            {
                _source = value;
                _formats = value?.Clone();
                _views.SeparatorFormats = _formats;
                // Setting null only detaches the views, so they are cleared here.
                if (_formats == null)
                    _views.Clear();
                UpdateGUI();
            }
        }

        /// <summary>
        /// Replaces the edited list's formats with the copy. The copies keep their IDs and change
        /// counts, so callers can tell which formats changed.
        /// </summary>
        public void ApplyChanges()
        {
            _source?.SetFrom(_formats);
        }

        private SeparatorFormat CurrentFormat
        {
            get { return (dgvFormats.CurrentRow?.DataBoundItem as SeparatorFormatView)?.SeparatorFormat; }
        }

        private void dgvFormats_CurrentCellChanged(object sender, EventArgs e)
        {
            UpdateGUI();
        }

        private void tsbAdd_Click(object sender, EventArgs e)
        {
            SeparatorFormat sfNew = _formats.AddNextName("New Format");
            // Reset gives the new format a tab separator, so it is valid from the start.
            sfNew.Reset();
            SelectFormat(sfNew);
        }

        private void tsbRemove_Click(object sender, EventArgs e)
        {
            CurrentFormat.Delete();
            UpdateGUI();
        }

        private void tsbMoveUp_Click(object sender, EventArgs e)
        {
            MoveCurrent(-1);
        }

        private void tsbMoveDown_Click(object sender, EventArgs e)
        {
            MoveCurrent(1);
        }

        private void MoveCurrent(int nAmount)
        {
            SeparatorFormat sfMove = CurrentFormat;
            if (sfMove.MoveItem(nAmount))
                SelectFormat(sfMove);
        }

        private void SelectFormat(SeparatorFormat sfSelect)
        {
            int nIndex = _formats.IndexOf(sfSelect);
            if (nIndex >= 0 && nIndex < dgvFormats.Rows.Count)
                dgvFormats.CurrentCell = dgvFormats.Rows[nIndex].Cells[0];
            UpdateGUI();
        }

        private void UpdateGUI()
        {
            SeparatorFormat sfCurrent = CurrentFormat;

            pgFormat.SelectedObject = sfCurrent;
            tsbAdd.Enabled = _formats != null;
            tsbRemove.Enabled = sfCurrent != null;
            tsbMoveUp.Enabled = sfCurrent != null && sfCurrent.Ordinal > 0;
            tsbMoveDown.Enabled = sfCurrent != null && sfCurrent.Ordinal < _formats.Count - 1;
        }
    }
}
