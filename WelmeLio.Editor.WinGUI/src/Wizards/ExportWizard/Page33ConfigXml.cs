/*
 * Final wizard page for XML exports, where the user picks one of four ways to write cell data
 * using radio buttons. DataCellFormat maps the buttons to and from ExportProcessorXML.CellFormat.
 * CreateProcessor builds an ExportProcessorXML for the given storage using that format. The format
 * is loaded from the user settings key "XmlEncoding" in OnInitialise and saved back in OnDestroy.
 */
using WelmeLio.ApplicationCore.Common;
using WelmeLio.Core.Forms.Dialogs.Wizard;
using WelmeLio.Core.Settings;
using WelmeLio.Core.DynamicTable.DataOperation.Interfaces;

namespace WelmeLio.Editor.WinGUI.Wizards.ExportWizard
{
    public partial class Page33ConfigXml : System.Windows.Forms.UserControl, IWizardPage
    {
        public Page33ConfigXml()
        {
            InitializeComponent();
            InitialiseEncodings();
            Disposed += new System.EventHandler(this.Page22ConfigFixed_Disposed);
        }

        void Page22ConfigFixed_Disposed(object sender, System.EventArgs e)
        {
            Disposed -= new System.EventHandler(this.Page22ConfigFixed_Disposed);
        }


        public ExportProcessorXML.CellFormat DataCellFormat
        {
            get
            {
                // Checks the buttons in a fixed order. EncodedXml is the fallback, so if none of
                // the other three is checked (even if nothing is checked at all) the result is
                // EncodedXml.
                if (rbCDATADynamic.Checked)
                    return ExportProcessorXML.CellFormat.CDataDynamic;
                if (rbCDATAAlways.Checked)
                    return ExportProcessorXML.CellFormat.CDataAlways;
                if (rbTextDirect.Checked)
                    return ExportProcessorXML.CellFormat.TextPlain;
                return ExportProcessorXML.CellFormat.EncodedXml;
            }
            set
            {
                // Each button is set to whether its format matches the value, so exactly one is
                // checked for the four known formats. Any other value leaves all four unchecked,
                // which the getter then reports as EncodedXml.
                rbXmlEncoding.Checked = (value == ExportProcessorXML.CellFormat.EncodedXml);
                rbCDATADynamic.Checked = (value == ExportProcessorXML.CellFormat.CDataDynamic);
                rbCDATAAlways.Checked = (value == ExportProcessorXML.CellFormat.CDataAlways);
                rbTextDirect.Checked = (value == ExportProcessorXML.CellFormat.TextPlain);
            }
        }

        public IExportProcessor CreateProcessor(IExportTextStorage exportStorage)
        {
            // Reads the current selection when called and copies it into the new processor.
            return new ExportProcessorXML(exportStorage) { DataCellFormat = this.DataCellFormat };
        }

        #region IWizardPage Members

        public int PageID
        {
            get { return 33; }
        }
        public bool Persist
        {
            get { return false; }
        }
        public System.Type GetPreviousPage()
        {
            // Always goes back to the destination page, because no separate XML config page comes
            // before this one.
            return typeof(Page1Destination);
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
            Setting dialog = ((Setting)((ExecutionContextCommon)ExecutionContext.Current).UserSettings).AddPath("Dialog\\Export");
            // Defaults to EncodedXml when no format has been saved yet.
            DataCellFormat = dialog.GetValue<ExportProcessorXML.CellFormat>("XmlEncoding", ExportProcessorXML.CellFormat.EncodedXml);
        }
        public void OnShow()
        {
        }
        public void OnHide()
        {
        }
        public void OnDestroy()
        {
            Setting dialog = ((Setting)((ExecutionContextCommon)ExecutionContext.Current).UserSettings).AddPath("Dialog\\Export");
            // Saved under the same key that OnInitialise reads.
            dialog["XmlEncoding"] = DataCellFormat;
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
            // Each radio button's Tag holds the format it stands for.
            rbXmlEncoding.Tag = ExportProcessorXML.CellFormat.EncodedXml;
            rbCDATADynamic.Tag = ExportProcessorXML.CellFormat.CDataDynamic;
            rbCDATAAlways.Tag = ExportProcessorXML.CellFormat.CDataAlways;
            rbTextDirect.Tag = ExportProcessorXML.CellFormat.TextPlain;
        }
    }
}
