using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using WelmeLio.Core.Forms.Background;

namespace WelmeLio.Core.Forms.ExternalEditor
{
    /// <summary>
    /// Edits a list of external editors in place: add, remove, and change each one's name,
    /// program, command line and file type.
    /// </summary>
    public partial class Control_EditEditors : UserControl
    {
        private readonly EditorCmdViewCollection _views = new EditorCmdViewCollection();
        private EditorCmdCollection _editors;
        private TaskCoordinator _tasks;
        /// <summary>
        /// The editor whose values the fields hold, so they are only reloaded when another is
        /// selected.
        /// </summary>
        private EditorCmd _cmdShown;
        private bool _bLoading;

        public Control_EditEditors()
        {
            InitializeComponent();
            dgvEditors.DataSource = _views;
        }

        /// <summary>
        /// The editors to edit; null releases them and the icons cached for them.
        /// </summary>
        public EditorCmdCollection ExternalEditors
        {
            set
            {
                _editors = value;
                _views.EditorCommands = value;
                // Setting null only detaches the views, so they are cleared here.
                if (value == null)
                    _views.Clear();
                UpdateGUI();
            }
        }

        /// <summary>
        /// The owner's task runner, held while the control is shown.
        /// </summary>
        public TaskCoordinator BackgroundTasks
        {
            set { _tasks = value; }
        }

        /// <summary>
        /// The file types offered for an editor, separated by '|', e.g. "txt|htm|xml".
        /// </summary>
        public string FileTypes
        {
            set
            {
                cbExtension.Items.Clear();
                cbExtension.Items.AddRange(value.Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries));
            }
        }

        private EditorCmd CurrentEditor
        {
            get { return (dgvEditors.CurrentRow?.DataBoundItem as EditorCmdView)?.Editor; }
        }

        private void dgvEditors_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Mono's image cells take no icons, so the program icon is shown as a bitmap.
            if (e.Value is Icon icon)
            {
                e.Value = icon.ToBitmap();
                e.FormattingApplied = true;
            }
        }

        private void dgvEditors_CurrentCellChanged(object sender, EventArgs e)
        {
            UpdateGUI();
        }

        private void tsbAdd_Click(object sender, EventArgs e)
        {
            EditorCmd cmdNew = _editors.AddNextName("New Editor");
            cmdNew.Extension = cbExtension.Items.Count > 0 ? (string)cbExtension.Items[0] : string.Empty;
            SelectEditor(cmdNew);
            txtName.Focus();
        }

        private void tsbRemove_Click(object sender, EventArgs e)
        {
            CurrentEditor.Delete();
            UpdateGUI();
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.Filter = "Programs (*.exe)|*.exe|All files (*.*)|*.*";
                dlg.FileName = txtExePath.Text;
                if (dlg.ShowDialog(this) == DialogResult.OK)
                    txtExePath.Text = dlg.FileName;
            }
        }

        private void Field_TextChanged(object sender, EventArgs e)
        {
            EditorCmd cmd = CurrentEditor;
            if (_bLoading || cmd == null)
                return;

            cmd.ExePath = txtExePath.Text;
            cmd.CommandLine = txtCommandLine.Text;
            cmd.Extension = cbExtension.Text;
            try
            {
                cmd.Name = txtName.Text;
                errorProvider.SetError(txtName, string.Empty);
            }
            catch (ArgumentException ex)
            {
                // An empty or taken name is refused and the editor keeps its last name. For an
                // empty name EditorCmd puts its message in ParamName.
                errorProvider.SetError(txtName, ex is ArgumentNullException ? ex.ParamName : ex.Message);
            }
        }

        private void SelectEditor(EditorCmd cmdSelect)
        {
            int nIndex = _editors.IndexOf(cmdSelect);
            if (nIndex >= 0 && nIndex < dgvEditors.Rows.Count)
                dgvEditors.CurrentCell = dgvEditors.Rows[nIndex].Cells[1];
            UpdateGUI();
        }

        private void UpdateGUI()
        {
            EditorCmd cmd = CurrentEditor;

            tsbAdd.Enabled = _editors != null;
            tsbRemove.Enabled = pnlEdit.Enabled = cmd != null;
            if (cmd == _cmdShown)
                return;

            _cmdShown = cmd;
            _bLoading = true;
            txtName.Text = cmd?.Name ?? string.Empty;
            txtExePath.Text = cmd?.ExePath ?? string.Empty;
            txtCommandLine.Text = cmd?.CommandLine ?? string.Empty;
            cbExtension.Text = cmd?.Extension ?? string.Empty;
            errorProvider.SetError(txtName, string.Empty);
            _bLoading = false;
        }
    }
}
