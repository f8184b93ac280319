/*
 * A dialog over the templates folder whose mode decides whether it names a template to save, picks
 * one to open, or renames and deletes templates in place. Load reads the mode to set the title,
 * button texts and visible controls, then fills the list. Every selection, name edit or file
 * change ends in UpdateGUI, which enables the buttons. In save and open modes OK stores a full
 * path in FileName and closes with OK. In manage mode there is no OK button, and rename and delete
 * change files on disk at once.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using WelmeLio.Core.Forms.Extensions;
using WelmeLio.Core.Forms.Windows;
using WelmeLio.Editor.WinGUI.Code.Helper;

namespace WelmeLio.Editor.WinGUI.Forms.Presentation
{
    /// <summary>
    /// Lists the layout templates in the templates folder, to name a new one, pick one to open,
    /// or rename and delete them.
    /// </summary>
    public partial class Form_TemplateManage : Form
    {
        /// <summary>
        /// Read at Load for layout and again by the click handlers and UpdateGUI, so Mode should be
        /// set before the form is shown.
        /// </summary>
        public enum FormMode
        {
            TemplateSave,
            TemplateOpen,
            TemplatesManage
        }

        /// <summary>
        /// Extension given to a newly named template.
        /// </summary>
        private const string TemplateExtension = ".template";

        private FormMode _mode = FormMode.TemplatesManage;
        private string _strFileName = string.Empty;

        public Form_TemplateManage()
        {
            InitializeComponent();

            TabOrderManager manTab = new TabOrderManager(this);
            manTab.AddControlAction(ControlExtensions.EnableDoubleBuffering);
            manTab.AddControlAction(ControlExtensions.ReplaceDefaultFont);
            manTab.SetTabOrder(TabOrderManager.TabScheme.AcrossFirst);
        }

        public FormMode Mode
        {
            set { _mode = value; }
        }

        /// <summary>
        /// Full path of the template named or picked; empty until OK.
        /// </summary>
        public string FileName
        {
            get { return _strFileName; }
        }

        private string SelectedPath
        {
            get { return (lbTemplates.SelectedItem as TemplateItem)?.Path; }
        }

        private void Form_TemplateManage_Load(object sender, EventArgs e)
        {
            switch (_mode)
            {
                case FormMode.TemplateSave: Text = "Save Layout Template"; btnDone.Text = "Save"; break;
                case FormMode.TemplateOpen: Text = "Open Layout Template"; btnDone.Text = "Open"; break;
                case FormMode.TemplatesManage: Text = "Manage Layout Templates"; btnCancel.Text = "Close"; break;
            }

            // The name box is hidden only when opening, and rename and delete appear only when
            // managing.
            lblName.Visible = tbName.Visible = _mode != FormMode.TemplateOpen;
            btnRename.Visible = btnDelete.Visible = _mode == FormMode.TemplatesManage;
            btnDone.Visible = _mode != FormMode.TemplatesManage;

            LoadTemplates(null);
        }

        private void lbTemplates_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Copies the display name, which has no folder or extension, into the name box.
            // Picking an existing template while saving thus prepares an overwrite, and while
            // managing it starts a rename from the current name.
            if (lbTemplates.SelectedItem != null)
                tbName.Text = lbTemplates.SelectedItem.ToString();

            UpdateGUI();
        }

        private void lbTemplates_DoubleClick(object sender, EventArgs e)
        {
            // A double click stands in for OK only in save and open modes, and only when OK is
            // enabled, so it passes the same checks as the button.
            if (_mode != FormMode.TemplatesManage && btnDone.Enabled)
                btnDone.PerformClick();
        }

        private void tbName_TextChanged(object sender, EventArgs e)
        {
            UpdateGUI();
        }

        private void btnDone_Click(object sender, EventArgs e)
        {
            if (_mode == FormMode.TemplateOpen)
            {
                // Open mode returns the selected file's path as it is, whatever its extension.
                _strFileName = SelectedPath;
            }
            else
            {
                string strPath = MakePath(tbName.Text);

                // Saving builds a ".template" path from the typed name. Answering No to the
                // replace prompt leaves the dialog open and FileName unchanged. No file is written
                // here; only the path is returned.
                if (File.Exists(strPath) && MessageBox.Show(this, "The template '" + tbName.Text.Trim() + "' already exists. Replace it?",
                        Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                    return;

                _strFileName = strPath;
            }

            // The OK button has no DialogResult of its own, so the dialog closes only when this
            // line is reached.
            DialogResult = DialogResult.OK;
        }

        private void btnRename_Click(object sender, EventArgs e)
        {
            string strPath = MakePath(tbName.Text);

            // The file keeps its own extension under the new name.
            strPath = Path.ChangeExtension(strPath, Path.GetExtension(SelectedPath));

            // For example, typing " Report " with "a.xml" selected gives the target "Report.xml"
            // in the templates folder.
            if (File.Exists(strPath))
            {
                MessageBox.Show(this, "A template named '" + tbName.Text.Trim() + "' already exists.", Text,
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            File.Move(SelectedPath, strPath);
            // The reload selects the renamed file only if a listed path equals strPath exactly.
            LoadTemplates(strPath);
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(this, "Delete the template '" + lbTemplates.SelectedItem + "'?", Text,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                File.Delete(SelectedPath);
                LoadTemplates(null);
            }
        }

        private void LoadTemplates(string strSelect)
        {
            // Creates the folder if it is missing, so that GetFiles does not fail.
            Directory.CreateDirectory(TemplatesHelper.TemplatesPath);

            lbTemplates.BeginUpdate();
            lbTemplates.Items.Clear();
            // Every file in the folder is listed, whatever its extension, and the list is ordered
            // case-insensitively by full path.
            foreach (string strFile in Directory.GetFiles(TemplatesHelper.TemplatesPath).OrderBy(f => f, StringComparer.CurrentCultureIgnoreCase))
            {
                int nIndex = lbTemplates.Items.Add(new TemplateItem(strFile));
                if (strFile == strSelect)
                    lbTemplates.SelectedIndex = nIndex;
            }
            lbTemplates.EndUpdate();

            UpdateGUI();
        }

        private string MakePath(string strName)
        {
            return Path.Combine(TemplatesHelper.TemplatesPath, strName.Trim() + TemplateExtension);
        }

        private bool IsValidName(string strName)
        {
            // The name must be non-blank after trimming and must contain no character that is
            // invalid in file names. The check runs on the untrimmed text, so "a/b" fails.
            return strName.Trim().Length > 0 && strName.IndexOfAny(Path.GetInvalidFileNameChars()) == -1;
        }

        private void UpdateGUI()
        {
            bool bSelected = lbTemplates.SelectedItem != null;

            btnDone.Enabled = _mode == FormMode.TemplateOpen ? bSelected : IsValidName(tbName.Text);
            // Renaming needs a selection, a valid name and a name that differs from the current
            // one ignoring case. With "Report" selected, typing "report " leaves the button
            // disabled.
            btnRename.Enabled = bSelected && IsValidName(tbName.Text)
                && !string.Equals(tbName.Text.Trim(), lbTemplates.SelectedItem.ToString(), StringComparison.CurrentCultureIgnoreCase);
            btnDelete.Enabled = bSelected;
        }

        /// <summary>
        /// A list entry showing the template's name without folder or extension.
        /// </summary>
        private class TemplateItem
        {
            public TemplateItem(string strPath)
            {
                Path = strPath;
            }

            public string Path { get; }

            public override string ToString()
            {
                return System.IO.Path.GetFileNameWithoutExtension(Path);
            }
        }
    }
}
