using System;
using System.Windows.Forms;
using WelmeLio.ApplicationCore.Common;
using WelmeLio.Core.Text.TabularParser;
using WelmeLio.Core.Architecture.Threading.Background;
using WelmeLio.Core.DynamicTable.DataOperation.Input;
using WelmeLio.Core.DynamicTable.ReportSource;
using WelmeLio.Core.Forms.Collections;
using WelmeLio.Core.Forms.Dialogs.Wizard;
using Table = WelmeLio.Core.DynamicTable.ReportSource.Table;

namespace WelmeLio.Editor.WinGUI.Wizards.ImportWizard
{
    /// <written>2013-02-09</written>
    /// <seealso cref="UserControl" />
    /// <seealso cref="IWizardPage" />
    public partial class Page21ConfigSeparated : UserControl, IWizardPage
    {
        #region Fields

        private TokenSet _tokenSet;

        private Table _tblDocument;

        #endregion

        #region Constructors

        public Page21ConfigSeparated()
        {
            InitializeComponent();

        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the tokens.
        /// </summary>
        /// <value>The tokens.</value>
        public TokenSet Tokens
        {
            get
            {
                // Reads the combo boxes first, so callers get what is currently on screen.
                ControlsToTokenSet();
                return _tokenSet;
            }
            set
            {
                _tokenSet = value;
                // A null value is replaced with the CSV defaults by TokenSetToControls.
                TokenSetToControls();
            }
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Handles the Load event of the Page21ConfigSeparated control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        /// <written>2013-02-12</written>
        private void Page21ConfigSeparated_Load(object sender, EventArgs e)
        {
            GUIInitialise();
            // Overwrites the combo text with _tokenSet, or with CSV defaults when none was
            // assigned.
            TokenSetToControls();
        }

        /// <summary>
        /// Handles the TextUpdate event of the ComboBox control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        /// <written>2013-02-09</written>
        private void ComboBox_TextUpdate(object sender, EventArgs e)
        {
            Preview_Refresh();
        }

        /// <summary>
        /// Handles the SelectionChangeCommitted event of the ComboBox control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        /// <written>2013-02-24</written>
        private void ComboBox_SelectionChangeCommitted(object sender, EventArgs e)
        {
            var cb = sender as ComboBox;
            var entry = cb.SelectedItem as ListEntry;
            if (entry != null)
            {
                // The "None" entries carry a null value, so picking one clears the text to an
                // empty string.
                string result = string.Empty;
                if (!string.IsNullOrEmpty((string) entry.Value))
                {
                    result = (string) entry.Value;
                }
                // Setting Text inside SelectionChangeCommitted is overwritten when the combo box
                // finishes committing the item and shows its display name, such as "Comma (,)".
                // Posting the update lets the raw value replace that name afterwards.
                this.BeginInvoke(new SetComboText(UpdateComboText), cb, result);
            }
        }

        /// <summary>
        /// Updates the combo text.
        /// </summary>
        /// <param name="cbTarget">The cb target.</param>
        /// <param name="strValue">The string value.</param>
        /// <written>2013-02-24</written>
        private void UpdateComboText(ComboBox cbTarget, string strValue)
        {
            cbTarget.Text = strValue;
            Preview_Refresh();
        }

        /// <summary>
        /// Handles the PreviewBufferChanged event of the WizardForm control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        /// <written>2013-02-24</written>
        void WizardForm_PreviewBufferChanged(object sender, EventArgs e)
        {
            Preview_Refresh();
        }

        #endregion

        #region Control Properties

        /// <summary>
        /// Gets the wizard form.
        /// </summary>
        /// <value>
        /// The wizard form.
        /// </value>
        /// <written>2013-02-10</written>
        private FormImportTextWizard WizardForm
        {
            // Null when the page is not hosted in a FormImportTextWizard. OnShow, OnHide and the
            // refresh dereference it.
            get { return this.ParentForm as FormImportTextWizard; }
        }

        #endregion

        #region Subroutines

        /// <summary>
        /// Refreshes the preview.
        /// </summary>
        /// <written>2013-02-09</written>
        void Preview_Refresh()
        {
            // _tblDocument exists only between OnShow and OnHide, so refreshes requested while the
            // page is hidden do nothing.
            if (_tblDocument != null)
            {
                // dispose of previously used preview tablular data.
                var viewCurrentlyPresented = editorGrid.DataSource;
                // Keeps _tokenSet in step with the combo text before the buffer is re-parsed.
                ControlsToTokenSet();
                // Detach the grid before disposing the old view so the grid never holds a disposed
                // data source.
                editorGrid.DataSource = null;
                if (viewCurrentlyPresented != null)
                {
                    viewCurrentlyPresented.Dispose();
                }
                // The same table is refilled on every refresh. OnShow creates it and OnHide
                // disposes it.
                _tblDocument.Clear();
 
                // reload tabular data
                using (var reader = WizardForm.CreateBufferCSVReader())
                {
                    var fileInput = new ImportFile(_tblDocument, reader);
                    // The import runs synchronously here on the UI thread, with no progress
                    // reporting.
                    fileInput.ExecuteTask(Monitor.Empty);
                    fileInput.TransferResult(true);
                }
                editorGrid.DataSource = _tblDocument.CreateSimpleView();
                editorGrid.AutoWidthColumns();

            }
        }

        /// <summary>
        /// Fills the separator combo boxes with their entries.
        /// </summary>
        /// <written>2013-02-21</written>
        void GUIInitialise()
        {
            cbFieldSeparate.Items.Add(new ListEntry("None", null));
            cbFieldSeparate.Items.Add(new ListEntry("Tab", "Tab"));
            cbFieldSeparate.Items.Add(new ListEntry("Comma (,)", ","));
            cbFieldSeparate.Items.Add(new ListEntry("Semicolon (;)", ";"));
            cbFieldSeparate.Items.Add(new ListEntry("Colon (:)", ":"));
            cbFieldSeparate.Items.Add(new ListEntry("Pipe (|)", "|"));

            // The open and close lists run in parallel. Each close entry holds the partner of the
            // open entry in the same position, for example "(" and ")".
            cbFieldOpen.Items.Add(new ListEntry("None", null));
            cbFieldOpen.Items.Add(new ListEntry("Quote (\"-\")", "\""));
            cbFieldOpen.Items.Add(new ListEntry("Single Quote ('-')", "'"));
            cbFieldOpen.Items.Add(new ListEntry("Bracket ((-))", "("));
            cbFieldOpen.Items.Add(new ListEntry("Square Braket ([-])", "["));
            cbFieldOpen.Items.Add(new ListEntry("Curly Braket ({-})", "{"));

            cbFieldClose.Items.Add(new ListEntry("None", null));
            cbFieldClose.Items.Add(new ListEntry("Quote (\"-\")", "\""));
            cbFieldClose.Items.Add(new ListEntry("Single Quote ('-')", "'"));
            cbFieldClose.Items.Add(new ListEntry("Bracket ((-))", ")"));
            cbFieldClose.Items.Add(new ListEntry("Square Braket ([-])", "]"));
            cbFieldClose.Items.Add(new ListEntry("Curly Braket ({-})", "}"));

        }

        /// <summary>
        /// Copies the combo box values into the token set.
        /// </summary>
        /// <written>2013-02-12</written>
        void ControlsToTokenSet()
        {
            // Only the three separator characters come from the controls. Other members keep their
            // CreateCSV values.
            if (_tokenSet == null)
            {
                _tokenSet = TokenSet.CreateCSV();
            }
            // The combo text holds the encoded value, for example "Tab" or ",", not the display
            // name. DecodeChar must accept everything EncodeChar produces.
            _tokenSet.FieldOpen = TokenSet.DecodeChar(cbFieldOpen.Text);
            _tokenSet.FieldClose = TokenSet.DecodeChar(cbFieldClose.Text);
            _tokenSet.FieldSeparate = TokenSet.DecodeChar(cbFieldSeparate.Text);
        }

        /// <summary>
        /// Copies the token set values into the combo boxes.
        /// </summary>
        /// <written>2013-02-24</written>
        void TokenSetToControls()
        {
            if (_tokenSet == null)
            {
                _tokenSet = TokenSet.CreateCSV();
            }
            cbFieldOpen.Text = TokenSet.EncodeChar(_tokenSet.FieldOpen);
            cbFieldClose.Text = TokenSet.EncodeChar(_tokenSet.FieldClose);
            cbFieldSeparate.Text = TokenSet.EncodeChar(_tokenSet.FieldSeparate);
        }

        #endregion

        private delegate void SetComboText(ComboBox cbTarget, string strValue);

        #region IWizardPage Members

        /// <summary>
        /// Gets the page identity.
        /// </summary>
        /// <value>The page identity.</value>
        public int PageID
        {
            get { return 21; }
        }

        ///<summary>
        ///Gets whether the page is kept alive between visits.
        ///</summary>
        public bool Persist
        {
            // The page instance survives Back and Next, so combo state carries over and OnShow and
            // OnHide must stay paired.
            get { return true; }
        }

        ///<summary>
        ///Returns type of previous control to activate when 'Back' button is pressed.
        ///</summary>
        ///<returns>Type of previous control to activate.</returns>
        public Type GetPreviousPage()
        {
            return typeof(Page1Source);
        }

        /// <summary>
        /// Determines whether the user can proceed.
        /// </summary>
        /// <returns>True if the user can proceed to the next page</returns>
        public bool CanProceed()
        {
            // No validation is done, so any separator, including an empty one, is accepted.
            return true;
        }

        /// <summary>
        /// Gets the next page.
        /// </summary>
        /// <returns></returns>
        /// <written>2013-02-09</written>
        public Type GetNextPage()
        {
            return typeof(Page3Mappings);
        }

        ///<summary>
        ///Returns control's title. For some wizards, this may be the name of the the current subtask.
        ///</summary>
        ///<returns>The title of the control.</returns>
        public string GetTitle()
        {
            return "Step Two - Configure the Source Separators";
        }

        ///<summary>
        ///Returns control's description.
        ///</summary>
        ///<returns>The description of the control.</returns>
        public string MakeProse()
        {
            return "Review the separator used to parse the source text until the preview below is formated well.";
        }

        ///<summary>
        ///To be called when data stored in other controls may need to be loaded into this control.
        ///</summary>
        public void OnInitialise()
        {
            // The path and key names must match OnDestroy. When nothing is saved yet, the defaults
            // are a double quote for open and close and a comma as separator.
            var setting = ExecutionContext.Current.UserSettings.AddPath("Dialog\\Import");
            
            cbFieldOpen.Text = setting.GetValue<string>("FieldOpen", "\"");
            cbFieldClose.Text = setting.GetValue<string>("FieldClose", "\"");
            cbFieldSeparate.Text = setting.GetValue<string>("FieldSeparate", ",");
        }

        ///<summary>
        ///To be called when this control has succeeded OnInitialise and has become visible.
        ///</summary>
        public void OnShow()
        {
            // A new table is needed on each show because OnHide disposed the previous one.
            _tblDocument = new Table();
            Preview_Refresh();

            // Subscribe only after the table exists, so the first event finds something to refill.
            // OnHide removes both handlers. Because the page persists, skipping that would add a
            // second handler on the next visit.
            WizardForm.PreviewBufferChanged += WizardForm_PreviewBufferChanged;
            WizardForm.HeaderChanged += WizardForm_PreviewBufferChanged;
        }

        ///<summary>
        ///To be called when this control is no longer visible.
        ///</summary>
        public void OnHide()
        {
            WizardForm.HeaderChanged -= WizardForm_PreviewBufferChanged;
            WizardForm.PreviewBufferChanged -= WizardForm_PreviewBufferChanged;

            // Unbind before disposing the table so the grid does not keep using it.
            editorGrid.DataSource = null;
            if (_tblDocument != null)
            {
                _tblDocument.Dispose();
                _tblDocument = null;
            }
        }

        public void OnDestroy()
        {
            var setting = ExecutionContext.Current.UserSettings.AddPath("Dialog\\Import");

            // The raw combo text is stored, which is the same form OnInitialise writes back.
            setting["FieldOpen"] = cbFieldOpen.Text;
            setting["FieldClose"] = cbFieldClose.Text;
            setting["FieldSeparate"] = cbFieldSeparate.Text;
        }

        #endregion

    }
}
