/*
 * Final wizard page for text exports, where the user picks the output file encoding and whether to
 * add an empty line at the end of the file. The constructor fills the encoding drop-down.
 * OnInitialise loads the last-used choices from the user settings node "Dialog\\Export", and
 * OnDestroy writes them back under the same keys. GetPreviousPage steps back to the fixed-width or
 * separated config page, depending on the wizard's chosen target. GetNextPage returns null, so no
 * page follows this one.
 */
using WelmeLio.Core.Text.TextFile;
using WelmeLio.ApplicationCore.Common;
using WelmeLio.Core.Forms.Dialogs.Wizard;
using WelmeLio.Core.Forms.Collections;
using WelmeLio.Core.Settings;

namespace WelmeLio.Editor.WinGUI.Wizards.ExportWizard
{
    public partial class Page31ConfigFile : System.Windows.Forms.UserControl, IWizardPage
    {
        public Page31ConfigFile()
        {
            InitializeComponent();
            InitialiseEncodings();
            // Detaches itself when the control is disposed.
            Disposed += new System.EventHandler(this.Page22ConfigFixed_Disposed);
        }

        void Page22ConfigFixed_Disposed(object sender, System.EventArgs e)
        {
            Disposed -= new System.EventHandler(this.Page22ConfigFixed_Disposed);
        }


        #region File - Encoding
        public TextFileEncoding.EncodingSupported FileEncoding
        {
            // Casts the selected ListEntry's Value back to the enum, so an item built by
            // InitialiseEncodings must be selected when this is read.
            get { return (TextFileEncoding.EncodingSupported)((ListEntry)cbEncoding.SelectedItem).Value; }
            set { cbEncoding.SelectedItem = value; }
        }
        #endregion
        #region File - AppendpendExtraLine
        public bool AppendExtraLine
        {
            get { return cbEmptyLine.Checked; }
            set { cbEmptyLine.Checked = value; }
        }
        #endregion
        #region IWizardPage Members

        public int PageID
        {
            get { return 31; }
        }
        public bool Persist
        {
            get { return false; }
        }
        public System.Type GetPreviousPage()
        {
            // WizardForm is null unless the page sits in a FormExportWizard. With the
            // TextFixedWidth target the previous page is Page22ConfigFixed; any other target goes
            // back to Page21ConfigSeparated.
            if (WizardForm.DestinationPage.Target == FormExportWizard.ExportTarget.TextFixedWidth)
                return typeof(Page22ConfigFixed);
            else
                return typeof(Page21ConfigSeparated);
        }
        public bool CanProceed()
        {
            return true;
        }
        public System.Type GetNextPage()
        {
            return null;
        }
        public string GetTitle()
        {
            return "Final Step - Select File Options";
        }
        public string MakeProse()
        {
            return "Change any file options (if needed) below.";
        }
        public void OnInitialise()
        {
            // Reaches the user settings through the current execution context and opens the
            // "Dialog\\Export" node. A missing key falls back to UTF8WithoutBOM and to no empty
            // line.
            Setting export = ((Setting)((ExecutionContextCommon)ExecutionContext.Current).UserSettings).AddPath("Dialog\\Export");
            FileEncoding = export.GetValue<TextFileEncoding.EncodingSupported>("TextEncoding", TextFileEncoding.EncodingSupported.UTF8WithoutBOM);
            cbEmptyLine.Checked = export.GetValue<bool>("IncludeEmptyLine", false);
        }
        public void OnShow()
        {
        }
        public void OnHide()
        {
        }
        public void OnDestroy()
        {
            Setting export = ((Setting)((ExecutionContextCommon)ExecutionContext.Current).UserSettings).AddPath("Dialog\\Export");
            // Uses the same keys as OnInitialise, so the next export starts with these choices.
            export["TextEncoding"] = FileEncoding;
            export["IncludeEmptyLine"] = cbEmptyLine.Checked;
        }

        #endregion

        private void Page22ConfigFixed_Load(object sender, System.EventArgs e)
        {

        }
        private FormExportWizard WizardForm { get { return ParentForm as FormExportWizard; } }
        /// <summary>
        /// Initialises the output encodings
        /// </summary>
        private void InitialiseEncodings()
        {
            // The order of these entries sets the drop-down order. Each entry's Value holds the
            // enum that the FileEncoding getter reads back.
            ListEntryCollection entries = new ListEntryCollection();
            entries.Add(new ListEntry("ANSI", TextFileEncoding.EncodingSupported.ANSI));
            entries.Add(new ListEntry("Utf-8 (without BOM)", TextFileEncoding.EncodingSupported.UTF8WithoutBOM));
            entries.Add(new ListEntry("Utf-7", TextFileEncoding.EncodingSupported.UTF7));
            entries.Add(new ListEntry("Utf-8", TextFileEncoding.EncodingSupported.UTF8));
            entries.Add(new ListEntry("Utf-16 (little-endian)", TextFileEncoding.EncodingSupported.UTF16LE));
            entries.Add(new ListEntry("Utf-16 (big-endian)", TextFileEncoding.EncodingSupported.UTF16BE));
            entries.Add(new ListEntry("Utf-32 (little-endian)", TextFileEncoding.EncodingSupported.UTF32LE));
            entries.Add(new ListEntry("Utf-32 (big-endian)", TextFileEncoding.EncodingSupported.UTF32BE));
            cbEncoding.DataSource = entries;
        }
    }
}
