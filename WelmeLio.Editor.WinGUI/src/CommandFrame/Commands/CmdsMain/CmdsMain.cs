/*
 * Gathers main-window menu commands. Each receives an ITarget, casts its control (or the form
 * holding it) to Form_Main, and then shows a modal dialog, opens a link or builds a new table. The
 * table-building commands share one rule. If the main form already has a document, the new content
 * goes to a new report created through ExecutionContext.Current; otherwise it is loaded into the
 * current tab. Table content comes from an import wizard's CSV reader, from the runtime's list of
 * text encodings, or from randomly typed columns filled with random rows. Every Execute returns
 * true, whether or not a dialog was accepted.
 */
using System;
using System.Text;
using WelmeLio.Core.Forms.CommandStructure;
using WelmeLio.Core.Forms.CommandStructure.Extension;
using WelmeLio.Core.Forms.CommandStructure.Interfaces;
using WelmeLio.Core.Settings;
using WelmeLio.ApplicationCore.Forms;
using WelmeLio.ApplicationCore.Forms.Dialogs;
using WelmeLio.Core.Forms.Windows;
using WelmeLio.Core.DynamicTable.ReportSource;
using WelmeLio.Editor.WinGUI.Wizards.ImportWizard;
using WelmeLio.Core.DynamicTable.DataOperation.Input;
using WelmeLio.Core.DynamicTable.ReportSource.Views;
using WelmeLio.Core.DynamicTable.Extensions;
using WelmeLio.Editor.WinGUI.Forms;

namespace WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdsMain
{
    #region Check License
    /// <summary>
    /// Shows the license check dialog modally over the main form, with the form's icon, and
    /// disposes it on close. target.Control itself must be a Form_Main here, or the cast throws.
    /// </summary>
    public class CmdCheckLicense : ICommand
    {
        /// <summary>
        /// Private, so the class cannot be created with new from outside itself.
        /// </summary>
        private CmdCheckLicense()
        { // Dummy Default  Constructor
        } // (protected? public?) CmdCheckLicense

        public bool Execute(ITarget target, object[] aobjParams)
        {
            Form_Main fmRoot = (Form_Main)target.Control;

            using (LicenseCheck LicKeyForm = new LicenseCheck())
            {
                LicKeyForm.Icon = fmRoot.Icon;
                LicKeyForm.ManualStart = true;

                LicKeyForm.ShowDialog(fmRoot);
            } // using x

            return true;
        } // - Execute
    } // - Check License
    #endregion

    #region Document New Import
    public class CmdDocumentNewImport : ICommand
    {
        private CmdDocumentNewImport()
        { // Dummy Default  Constructor
        } // (protected? public?) CmdDocumentNewImport

        public bool Execute(ITarget target, object[] aobjParams)
        {
            // The control only needs to sit inside a Form_Main; FindForm walks up to the form that
            // holds it.
            Form_Main fmRoot = (Form_Main)target.Control.FindForm();
            using (FormImportTextWizard frmImportWizard = new FormImportTextWizard())
            {
                // Wizard settings live under the Dialog\Import path of the user settings, while
                // the allowed file types and the cell size limit come from the execution context.
                frmImportWizard.Settings = ExecutionContext.Current.UserSettings.AddPath("Dialog\\Import");
                frmImportWizard.FileFilter = ExecutionContext.Current.AscociatedFiles.MakeOpenFilter(true);
                frmImportWizard.MaxCellSize = ExecutionContext.Current.MaxCellSize;

                // Cancelling leaves everything unchanged; the reader is built only on OK.
                if (frmImportWizard.ShowDialog(fmRoot) == System.Windows.Forms.DialogResult.OK)
                {
                    CSVReader crImport = frmImportWizard.CreateCSVReader();
                    // With a document open, the reader goes to a new report through the execution
                    // context; an empty tab imports it directly, with null as the second argument.
                    if (fmRoot.HaveDocument())
                    { // In a tab already
                        ExecutionContext.Current.NewReportSource(crImport);
                    }
                    else
                    { // Load into this tab
                        fmRoot.Document_Import(crImport, null);
                    } // if x
                } // if x
            } // using x

            return true;
        } // - Execute

        /// <summary>
        /// Finds the main form as the owner of the form that asked for help; if that owner is not a
        /// Form_Main, the request is dropped. cntrlSource must itself be a Form, or the cast
        /// throws.
        /// </summary>
        private void ShowHelp(System.Windows.Forms.Control cntrlSource, string strHelpID)
        {
            Form_Main fmRoot = ((System.Windows.Forms.Form)cntrlSource).Owner as Form_Main;
            if (fmRoot != null)
            {
                fmRoot.Help_Required(cntrlSource);
            } // if x
        } // - ShowHelp
    } // - Import
    #endregion

    #region Document Properties
    /// <summary>
    /// Lets the user view and edit the current document's properties in a modal dialog.
    /// </summary>
    public class CmdDocumentProperties : ICommand
    {
        private CmdDocumentProperties()
        { // Dummy Default  Constructor
        } // (protected? public?) CmdDocumentProperties

        public bool Execute(ITarget target, object[] aobjParams)
        {
            Form_Main fmRoot = (Form_Main)target.Control;

            using (Form_DocumentProperties frmProps = new Form_DocumentProperties())
            {
                frmProps.Icon = fmRoot.Icon;
                frmProps.Document = fmRoot.Document;
                // The dialog reports a change with DialogResult.Yes, and only then is the document
                // refreshed; any other result leaves the views as they were.
                if (frmProps.ShowDialog(fmRoot) == System.Windows.Forms.DialogResult.Yes)
                {
                    fmRoot.Document_Refresh(null); //Just to let it know document has changed.
                }
            } // using x
            // Focus returns to the main form after the dialog closes, whatever its result.
            fmRoot.Activate();

            return true;
        } // - Execute

        /// <summary>
        /// Enables the command only when the target control is a Form_Main holding a document; a
        /// null control gives Disabled.
        /// </summary>
        public static CommandState GetCommandState(ITarget target)
        {
            Form_Main fmRoot = (Form_Main)target.Control;

            if (fmRoot != null && fmRoot.HaveDocument())
            {
                return CommandState.Enabled;
            } // if x
            return CommandState.Disabled;
        } // - GetCommandState
    } // - Document Properties
    #endregion

    #region Document New Reference
    /// <summary>
    /// Creates a reference table listing the encodings the runtime reports, one row per encoding
    /// with its code page, name, header name and preamble.
    /// </summary>
    public class CmdDocumentNewReference : ICommand
    {
        private CmdDocumentNewReference()
        { // Dummy Default  Constructor
        } // (protected? public?) CmdDocumentNewReference

        public bool Execute(ITarget target, object[] aobjParams)
        {
            Form_Main fmActive = (Form_Main)target.Control.FindForm();
            ColumnCollection csColumns = Encodings_CreateColumns();

            // When a new tab is made, fmActive is replaced by the new form, so the rows and the
            // activation below land in the new document rather than the old one.
            if (fmActive.HaveDocument())
            { // In a tab already
                fmActive = ExecutionContext.Current.NewReportTemplate(csColumns);
            }
            else
            { // Load into this tab
                fmActive.Document_New(csColumns);
            } // if x
            Encodings_AddRows(fmActive.GetCurrentView().DataView);
            fmActive.Activate();

            return true;
        } // - Execute

        /// <summary>
        /// These column names must match the lookups in Encodings_AddRows exactly; the code page is
        /// stored as int and the rest as strings.
        /// </summary>
        private ColumnCollection Encodings_CreateColumns()
        { // - Encodings_CreateColumns
            return new ColumnCollection
            {
                {"Code Page", typeof (int)},
                {"Encoding Name", typeof (string)},
                {"Header Name", typeof (string)},
                {"Preamble", typeof (string)}
            };
        } // - Encodings_CreateColumns

        private void Encodings_AddRows(View rsTarget)
        { // - Encodings_AddRows
            Column colCodePage = rsTarget.Columns["Code Page"];
            Column colEncoding = rsTarget.Columns["Encoding Name"];
            Column colHeaderName = rsTarget.Columns["Header Name"];
            Column colPreamble = rsTarget.Columns["Preamble"];

            // Encoding.GetEncodings returns whatever encodings the running runtime reports, so the
            // row count depends on it.
            foreach (System.Text.EncodingInfo eiEncoding in Encoding.GetEncodings())
            {
                System.Text.Encoding encodeCurrent = eiEncoding.GetEncoding();

                Row rowNew = rsTarget.Source.CreateRow();
                rowNew[colCodePage] = encodeCurrent.CodePage;
                rowNew[colEncoding] = encodeCurrent.EncodingName;
                rowNew[colHeaderName] = encodeCurrent.HeaderName;
                // BitConverter.ToString turns the preamble bytes into hex pairs joined by hyphens;
                // for example, bytes FF and FE become "FF-FE".
                rowNew[colPreamble] = BitConverter.ToString(encodeCurrent.GetPreamble());
                // Each row is created from the view's source before it is added to the view's
                // rows.
                rsTarget.Rows.Add(rowNew);
            } // foreach x
        } // - Encodings_AddRows
    } // CmdDocumentNewReference
    #endregion

    #region Check For Update
    /// <summary>
    /// Shows the update check dialog modally over the main form and disposes it on close.
    /// </summary>
    public class CmdCheckUpdate : ICommand
    {
        private CmdCheckUpdate()
        { // Dummy Default  Constructor
        } // (protected? public?) CmdCheckUpdate

        public bool Execute(ITarget target, object[] aobjParams)
        {
            Form_Main fmRoot = (Form_Main)target.Control;

            using (VersionCheck UpdateKeyForm = new VersionCheck())
            {
                UpdateKeyForm.Icon = fmRoot.Icon;
                UpdateKeyForm.ShowDialog(fmRoot);
            } // using x

            return true;
        } // - Execute
    } // - Check For Update
    #endregion

    #region Licenses
    /// <summary>
    /// Opens the license management dialog, then reactivates the main form.
    /// </summary>
    public class CmdLicenses : ICommand
    {
        private CmdLicenses()
        { // Dummy Default  Constructor
        } // (protected? public?) CmdLicenses

        public bool Execute(ITarget target, object[] aobjParams)
        {
            Form_Main fmRoot = (Form_Main)target.Control;
            
            using(LicenseManageDialog license = new LicenseManageDialog())
            {
                license.ShowDialog(fmRoot);
            }

            fmRoot.Activate();

            return true;
        } // - Execute
    } // - Licenses
    #endregion

    #region Product Download
    public class CmdProductDownload : ICommand
    {
        private CmdProductDownload() { } // Dummy Default  Constructor

        public bool Execute(ITarget target, object[] aobjParams)
        {
            Form_Main fmRoot = (Form_Main)target.Control;

            // Without a primary license no link is opened and the form is just reactivated. With
            // one, the link for "Download" is built from the license and opened.
            var license = ExecutionContextForm.Current.PrimaryLicense;
            if (license != null)
                Functions.OpenURL(license.MakeProductLink("Download"));
            fmRoot.Activate();

            return true;
        } // - Execute
    } // CmdProductDownload
    #endregion

    #region Document New
    /// <summary>
    /// Builds a test table of randomly typed columns and, optionally, random rows, with the sizes
    /// chosen in a dialog.
    /// </summary>
    public class CmdDocumentNewRandom : ICommand
    {
        /// <summary>
        /// Starting values for the size dialog are 0 rows and 5 columns unless the properties are
        /// set first. The dialog's answers are not stored back here, so each run starts from these
        /// values.
        /// </summary>
        private int _intRows = 0;
        private int _intColumns = 5;

        private CmdDocumentNewRandom()
        { // Dummy Default  Constructor
        } // (protected? public?) CmdDocumentNewRandom

        public int Columns
        {
            get { return _intColumns; }
            set { _intColumns = value; }
        } // - Columns

        public int Rows
        {
            get { return _intRows; }
            set { _intRows = value; }
        } // - Rows

        public bool Execute(ITarget target, object[] aobjParams)
        {
            Form_Main fmActive = (Form_Main)target.Control.FindForm();

            using (Form_GetTableSize frmTableSize = new Form_GetTableSize())
            {
                frmTableSize.Icon = fmActive.Icon;
                frmTableSize.ColumnCount = _intColumns;
                frmTableSize.RowCount = _intRows;

                if (frmTableSize.ShowDialog(fmActive) == System.Windows.Forms.DialogResult.OK)
                {
                    ColumnCollection csColumns;

                    // The columns are built before the target form is chosen, so the same column
                    // set feeds either a new template tab or the current one.
                    csColumns = CreateRandomColumns(frmTableSize.ColumnCount);
                    if (fmActive.HaveDocument())
                    { // In a tab already
                        fmActive = ExecutionContext.Current.NewReportTemplate(csColumns);
                    }
                    else
                    { // Load into this tab
                        fmActive.Document_New(csColumns);
                    } // if x
                    // A row count of zero skips the insert and leaves only the columns.
                    if (frmTableSize.RowCount > 0)
                    {
                        fmActive.GetCurrentView().DataView.RowsInsertRandom(frmTableSize.RowCount);
                    }
                } // if x
            } // using x
            fmActive.Activate();

            return true;
        } // - Execute

        /// <summary>
        /// Makes intCount columns, each named after its random storage type and its 1-based
        /// position padded to two digits; for example, the third column of type X is named "X
        /// Column 03". A count of zero or less gives an empty collection.
        /// </summary>
        private ColumnCollection CreateRandomColumns(int intCount)
        {
            ColumnCollection csColumns = new ColumnCollection();
            // The seed is the current tick count truncated to int, so two calls within the same
            // tick produce the same column types.
            Random rNumber = new Random((int)DateTime.Now.Ticks);

            for (int intC = 0; intC < intCount; intC++)
            {
                Column.StorageType csColumnType;
                String strColumnName;

                try
                {
                    // NextDouble is at least 0 and below 1, so multiplying by 9 and truncating
                    // gives an integer from 0 to 8, which is cast to a storage type; for example,
                    // 0.5 gives 4.
                    csColumnType = (Column.StorageType)(int)(rNumber.NextDouble() * 9);
                }
                catch (Exception)
                {
                    // If the conversion throws, the column falls back to String storage.
                    csColumnType = Column.StorageType.String;
                }

                strColumnName = String.Format("{0} Column {1:00}", csColumnType.ToString(), intC + 1);
                csColumns.Add(strColumnName, csColumnType);
            } // for x
            return csColumns;
        } // - CreateRandomColumns
    } // CmdDocumentNewRandom
    #endregion
} //ns//
