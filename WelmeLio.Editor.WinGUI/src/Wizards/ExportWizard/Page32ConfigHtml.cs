/*
 * Holds the single HTML option for the last step of an HTML export. The option is loaded from user
 * settings when the page is initialised and saved back when it is destroyed. CreateProcessor
 * builds the HTML export processor with the current checkbox state.
 */
using WelmeLio.Core.Forms.Dialogs.Wizard;
using WelmeLio.Core.Settings;
using WelmeLio.Core.DynamicTable.DataOperation.Interfaces;
using WelmeLio.Core.DynamicTable.DataOperation.Output;

namespace WelmeLio.Editor.WinGUI.Wizards.ExportWizard
{
    public partial class Page32ConfigHtml : System.Windows.Forms.UserControl, IWizardPage
    {
        public Page32ConfigHtml()
        {
            InitializeComponent();
        }

        public IExportProcessor CreateProcessor(IExportTextStorage exportStorage)
        {
            // The option is read once here, so later changes on the page do not reach this
            // processor.
            return new ExportProcessorHTML(exportStorage) { DisplayDataFormat = cbDisplayFormat.Checked };
        }

        #region IWizardPage Members

        public int PageID
        {
            get { return 32; }
        }
        public bool Persist
        {
            get { return false; }
        }
        public System.Type GetPreviousPage()
        {
            // Back always returns to the destination page, which is the page that sends HTML
            // exports here.
            return typeof(Page1Destination);
        }
        public bool CanProceed()
        {
            return true;
        }
        /// <summary>
        /// No page follows, so this is the last step for HTML output.
        /// </summary>
        public System.Type GetNextPage()
        {
            return null;
        }
        public string GetTitle()
        {
            return "Final Step - Select HTML Options";
        }
        public string MakeProse()
        {
            return "Change any HTML options (if needed) below.";
        }
        public void OnInitialise()
        {
            Setting dialog = ExecutionContext.Current.UserSettings.AddPath("Dialog\\Export");
            // When no value has been saved, the box is checked, which matches its designer
            // default.
            cbDisplayFormat.Checked = dialog.GetValue<bool>("HtmlDisplayFormat", true);
        }
        public void OnShow()
        {
        }
        public void OnHide()
        {
        }
        public void OnDestroy()
        {
            Setting dialog = ExecutionContext.Current.UserSettings.AddPath("Dialog\\Export");
            dialog["HtmlDisplayFormat"] = cbDisplayFormat.Checked;
        }

        #endregion
    }
}
