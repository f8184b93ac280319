/*
 * Lets the user choose where the import text comes from (a file path or the clipboard) and whether
 * its columns are separated or fixed width, then tells the hosting wizard which configuration page
 * comes next. The wizard drives it through the page interface. OnInitialise restores the layout
 * choice from user settings under Dialog\Import, and OnDestroy writes it back. OnShow and the
 * radio-button events enable the file controls and ask the wizard to re-evaluate its state. OnHide
 * refreshes the wizard's preview buffer. Proceeding needs clipboard text when the clipboard is
 * chosen, and otherwise an existing file.
 */
using System;
using System.IO;
using System.Windows.Forms;
using WelmeLio.Core.Forms.Dialogs.Wizard;

namespace WelmeLio.Editor.WinGUI.Wizards.ImportWizard
{
    /// <summary>
    /// First import page: where the text comes from (a file or the clipboard) and how its
    /// columns are divided (separators or fixed widths).
    /// </summary>
    public partial class Page1Source : UserControl, IWizardPage
    {
        /// <summary>
        /// Handed unchanged to the browse dialog as its filter, and null until a caller sets
        /// FileFilter.
        /// </summary>
        private string _strFileFilter;

        public Page1Source()
        {
            InitializeComponent();
        }

        public string FileName
        {
            get { return tbFileName.Text; }
            set { tbFileName.Text = value; }
        }

        /// <summary>
        /// Filter of the browse dialog.
        /// </summary>
        public string FileFilter
        {
            get { return _strFileFilter; }
            set { _strFileFilter = value; }
        }

        public bool FixedWidth
        {
            get { return rbFixedWidth.Checked; }
        }

        /// <summary>
        /// True when the text is read from the clipboard rather than a file.
        /// </summary>
        public bool Clipboard
        {
            get { return rbClipboard.Checked; }
            // Both buttons are set, so reading Clipboard back gives value, and once UpdateGUI runs
            // the path box is enabled exactly when value is false.
            set
            {
                rbClipboard.Checked = value;
                rbFile.Checked = !value;
            }
        }

        #region IWizardPage Members

        public int PageID
        {
            get { return 1; }
        }

        public bool Persist
        {
            get { return true; }
        }

        public Type GetPreviousPage()
        {
            return null;
        }

        /// <summary>
        /// The clipboard and the file system are read afresh on every call, so the answer can
        /// change between calls. A path naming a folder fails because File.Exists is false for
        /// directories.
        /// </summary>
        public bool CanProceed()
        {
            if (Clipboard)
                return System.Windows.Forms.Clipboard.ContainsText();

            return File.Exists(FileName);
        }

        public Type GetNextPage()
        {
            // Any state other than fixed width leads to the separated page; rbSeparated itself is
            // not read.
            return FixedWidth ? typeof(Page22ConfigFixed) : typeof(Page21ConfigSeparated);
        }

        public string GetTitle()
        {
            return "Step One - Select the Source";
        }

        public string MakeProse()
        {
            return "Choose the text to import and how its columns are divided.";
        }

        public void OnInitialise()
        {
            // The same Dialog\Import path is read here and written in OnDestroy. With no saved
            // value, FixedWidth is false, so a first run selects separated columns.
            var setting = ExecutionContext.Current.UserSettings.AddPath("Dialog\\Import");
            rbFixedWidth.Checked = setting.GetValue<bool>("FixedWidth", false);
            // Set as the complement so that exactly one layout button is checked.
            rbSeparated.Checked = !rbFixedWidth.Checked;
        }

        public void OnShow()
        {
            UpdateGUI();
        }

        public void OnHide()
        {
            // The following pages preview the source through the wizard's buffer.
            WizardForm.UpdatePreviewBuffer();
        }

        public void OnDestroy()
        {
            var setting = ExecutionContext.Current.UserSettings.AddPath("Dialog\\Import");
            setting["FixedWidth"] = rbFixedWidth.Checked;
        }

        #endregion

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dlgOpen = new OpenFileDialog())
            {
                dlgOpen.Filter = _strFileFilter;
                // An existing file is preselected, and a folder path opens the dialog in that
                // folder; any other text leaves the dialog's defaults.
                if (File.Exists(FileName))
                    dlgOpen.FileName = FileName;
                else if (Directory.Exists(FileName))
                    dlgOpen.InitialDirectory = FileName;

                // Cancelling keeps whatever name was already typed.
                if (dlgOpen.ShowDialog(this) == DialogResult.OK)
                    FileName = dlgOpen.FileName;
            }
        }

        private void Source_Changed(object sender, EventArgs e)
        {
            UpdateGUI();
        }

        private void UpdateGUI()
        {
            // The path box and browse button are usable only while the file source is selected.
            tbFileName.Enabled = btnBrowse.Enabled = rbFile.Checked;

            // WizardForm is null when the parent form is missing or is not the import wizard; then
            // only the controls are updated.
            if (WizardForm != null)
                WizardForm.UpdateState();
        }

        private FormImportTextWizard WizardForm
        {
            // The as cast gives null instead of throwing when the parent is some other form.
            get { return ParentForm as FormImportTextWizard; }
        }
    }
}
