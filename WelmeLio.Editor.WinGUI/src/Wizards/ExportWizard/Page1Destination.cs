/*
 * Lets the user choose an export format and, for text formats, whether the output goes to a named
 * file or to the clipboard. The choice lives only in the radio buttons, and the Target and Storage
 * properties map them to and from the wizard's enums. OnInitialise restores the last choices from
 * user settings, and OnDestroy writes them back under the same path. Each option change or file
 * name edit runs UpdateGUI, which greys out unused controls and asks the parent wizard form to
 * refresh.
 */
using System;
using System.IO;
using System.Windows.Forms;
using WelmeLio.Core.Forms.Dialogs.Wizard;
using WelmeLio.Core.Settings;

namespace WelmeLio.Editor.WinGUI.Wizards.ExportWizard
{
    /// <summary>
    /// First export page: the output format, and whether it goes to a file or the clipboard.
    /// Excel receives the data directly, so it has no storage choice.
    /// </summary>
    public partial class Page1Destination : UserControl, IWizardPage
    {
        public Page1Destination()
        {
            InitializeComponent();
        }

        public string FileName
        {
            get { return tbFileName.Text; }
            set { tbFileName.Text = value; }
        }

        public FormExportWizard.ExportTarget Target
        {
            // The buttons are checked in a fixed order with TextSeparated as the fallback, so a
            // page with no button checked still reports separated text.
            get
            {
                if (rbExcel.Checked) return FormExportWizard.ExportTarget.AppExcel;
                if (rbFixedWidth.Checked) return FormExportWizard.ExportTarget.TextFixedWidth;
                if (rbHtml.Checked) return FormExportWizard.ExportTarget.TextHTML;
                if (rbXml.Checked) return FormExportWizard.ExportTarget.TextXML;
                return FormExportWizard.ExportTarget.TextSeparated;
            }
            // Every button is assigned, so a value that matches none of the five leaves all of
            // them unchecked, and the getter then reads that as TextSeparated.
            private set
            {
                rbExcel.Checked = value == FormExportWizard.ExportTarget.AppExcel;
                rbSeparated.Checked = value == FormExportWizard.ExportTarget.TextSeparated;
                rbFixedWidth.Checked = value == FormExportWizard.ExportTarget.TextFixedWidth;
                rbHtml.Checked = value == FormExportWizard.ExportTarget.TextHTML;
                rbXml.Checked = value == FormExportWizard.ExportTarget.TextXML;
            }
        }

        public FormExportWizard.ExportStorage Storage
        {
            get { return rbClipboard.Checked ? FormExportWizard.ExportStorage.Clipboard : FormExportWizard.ExportStorage.File; }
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

        public bool CanProceed()
        {
            // Excel and clipboard output need no file name, so they pass at once.
            if (Target == FormExportWizard.ExportTarget.AppExcel || Storage == FormExportWizard.ExportStorage.Clipboard)
                return true;

            // A file needs a valid name in a folder that exists.
            if (FileName.IndexOfAny(Path.GetInvalidPathChars()) != -1 || Path.GetFileName(FileName).Length == 0)
                return false;
            // An empty folder part, as in a bare "report.csv", passes and leaves the path
            // relative. "C:\out\report.csv" passes only if C:\out exists. "C:\out\" has already
            // failed above, because its file name part is empty.
            string strFolder = Path.GetDirectoryName(FileName);
            return string.IsNullOrEmpty(strFolder) || Directory.Exists(strFolder);
        }

        public Type GetNextPage()
        {
            // Excel falls to the default and gets no next page; each text format goes to its own
            // settings page.
            switch (Target)
            {
                case FormExportWizard.ExportTarget.TextSeparated: return typeof(Page21ConfigSeparated);
                case FormExportWizard.ExportTarget.TextFixedWidth: return typeof(Page22ConfigFixed);
                case FormExportWizard.ExportTarget.TextHTML: return typeof(Page32ConfigHtml);
                case FormExportWizard.ExportTarget.TextXML: return typeof(Page33ConfigXml);
                default: return null;
            }
        }

        public string GetTitle()
        {
            return "Step One - Select the Destination";
        }

        public string MakeProse()
        {
            return "Choose the format to export to and where the output goes.";
        }

        public void OnInitialise()
        {
            Setting export = ExecutionContext.Current.UserSettings.AddPath("Dialog\\Export");

            // Enabling Excel before the saved target is applied lets the check below turn a saved
            // Excel choice on a machine without Excel into separated text.
            rbExcel.Enabled = ExecutionContext.Current.ExcelInstalled;
            Target = export.GetValue<FormExportWizard.ExportTarget>("Target", FormExportWizard.ExportTarget.TextSeparated);
            if (!rbExcel.Enabled && rbExcel.Checked)
                Target = FormExportWizard.ExportTarget.TextSeparated;

            // Only a saved Clipboard value selects the clipboard. Any other value, or none, leaves
            // File checked, and exactly one of the two ends up set.
            rbClipboard.Checked = export.GetValue<FormExportWizard.ExportStorage>("Storage", FormExportWizard.ExportStorage.File) == FormExportWizard.ExportStorage.Clipboard;
            rbFile.Checked = !rbClipboard.Checked;
        }

        public void OnShow()
        {
            UpdateGUI();
        }

        public void OnHide()
        {
        }

        public void OnDestroy()
        {
            Setting export = ExecutionContext.Current.UserSettings.AddPath("Dialog\\Export");
            export["Target"] = Target;
            export["Storage"] = Storage;
        }

        #endregion

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog dlgSave = new SaveFileDialog())
            {
                switch (Target)
                {
                    case FormExportWizard.ExportTarget.TextHTML: dlgSave.Filter = "HTML files (*.html)|*.html;*.htm|All files (*.*)|*.*"; break;
                    case FormExportWizard.ExportTarget.TextXML: dlgSave.Filter = "XML files (*.xml)|*.xml|All files (*.*)|*.*"; break;
                    default: dlgSave.Filter = WizardForm.CSVFileFilter; dlgSave.FilterIndex = WizardForm.CSVFileIndex; break;
                }

                // If the box holds an existing folder, the dialog opens there; otherwise its text
                // becomes the suggested file name. Cancelling leaves the box unchanged.
                if (Directory.Exists(FileName))
                    dlgSave.InitialDirectory = FileName;
                else
                    dlgSave.FileName = FileName;

                if (dlgSave.ShowDialog(this) == DialogResult.OK)
                    FileName = dlgSave.FileName;
            }
        }

        /// <summary>
        /// Wired to each option button's CheckedChanged and to the file box's TextChanged, so it
        /// runs on every toggle and keystroke.
        /// </summary>
        private void Destination_Changed(object sender, EventArgs e)
        {
            UpdateGUI();
        }

        private void UpdateGUI()
        {
            bool bExcel = rbExcel.Checked;

            gbStorage.Enabled = !bExcel;
            // The file box and Browse are usable only for a non-Excel file export, which is the
            // same case in which CanProceed checks the file name.
            tbFileName.Enabled = btnBrowse.Enabled = !bExcel && rbFile.Checked;

            // WizardForm is null while the page is not hosted in a FormExportWizard, and the
            // refresh is skipped then.
            if (WizardForm != null)
                WizardForm.UpdateState();
        }

        private FormExportWizard WizardForm
        {
            get { return ParentForm as FormExportWizard; }
        }
    }
}
