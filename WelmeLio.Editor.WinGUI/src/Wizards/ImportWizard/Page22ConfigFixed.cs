#region Using Directivess

using System;
using System.ComponentModel;
using System.Windows.Forms;
using WelmeLio.Core.Forms.Dialogs.Wizard;
using WelmeLio.Core.Text.TabularParser.Parser;

#endregion //Using Directives

namespace WelmeLio.Editor.WinGUI.Wizards.ImportWizard
{
	public partial class Page22ConfigFixed : UserControl, IWizardPage
	{
        public Page22ConfigFixed()
		{
            InitializeComponent();
        }

        /// <summary>
        /// This returns the markers held by the column control, as set on this page.
        /// </summary>
        public WelmeLio.Core.Text.TabularParser.Parser.FixedWidthColumnCollection ColumnWidths
        {
            get
            {
                return this.fixedWidthColumnControl.ColumnWidths;
            }
        }

        public int PageID
        {
            get
            {
                return 22;
            }
        }

        /// <summary>
        /// Whether the page is kept between visits
        /// </summary>
        public bool Persist
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Returns the previous page that would be shown
        /// </summary>
        /// <returns></returns>
        public Type GetPreviousPage()
        {
            // Always returns the same page
            return typeof(Page1Source);
        }

        /// <summary>
        /// Returns if we can proceed to the next page from this one. This could always return true
        /// </summary>
        /// <returns></returns>
        public bool CanProceed()
        {
            return true;
        }

        public Type GetNextPage()
        {
            return typeof(Page3Mappings);
        }

        /// <summary>
        /// Returns the title of this page, which will be displayed on the dialog
        /// </summary>
        /// <returns></returns>
		public string GetTitle()
		{
            return "Step Two - Set the Column Division Markers";
		}

        /// <summary>
        /// Returns the prose to be shown at the top of the page. Typically this will just explain what actions must
        /// be taken on this page
        /// </summary>
        /// <returns></returns>
		public string MakeProse()
		{
			return "Mark the column divisions in the text to be imported by clicking their locations below.";
		}

        /// <summary>
        /// Called after the page has been created (not instantiated). Something like constructor code that you want to
        /// execute before the page is initially shown to the user should go here
        /// </summary>
        public void OnInitialise()
        {
        }

        /// <summary>
        /// Called every time the wizard navigates to this page (moves forward or backward to this page) so
        /// one-off code can be placed here that must execute when the page initially becomes visible
        /// </summary>
        public void OnShow()
        {
            // The preview lines are reloaded on each visit because OnHide clears them.
            fixedWidthColumnControl.UpdateLines(WizardForm.CreateBufferLineReader());
            // Auto-detection runs only on the first visit. Because Persist is true, the page
            // instance is kept, so markers the user set survive going back and forward.
            if (!_bAutoDetectDone)
            {
                fixedWidthColumnControl.AutoDetectColumns(WizardForm.CreateBufferTextReader());
                _bAutoDetectDone = true;
            }

            // OnShow runs on every visit, so this subscription must be matched by the removal in
            // OnHide, or each return to the page adds another handler. Removing with a new
            // delegate works because delegates for the same target and method compare equal.
            WizardForm.PreviewBufferChanged += new EventHandler(WizardForm_PreviewBufferChanged);
        }

        /// <summary>
        /// Called every time the wizard navigates off this page, so temporary changes that occur which don't get
        /// persisted can be cleaned up or saved when the page is hidden from view
        /// </summary>
        public void OnHide()
        {
            WizardForm.PreviewBufferChanged -= new EventHandler(WizardForm_PreviewBufferChanged);

            // The preview lines are dropped while the page is hidden. OnShow reloads them from the
            // buffer.
            fixedWidthColumnControl.ClearLines();
        }

        /// <summary>
        /// Called just before the page is destroyed. Take this opportunity to release any expensive resources
        /// </summary>
		public void OnDestroy()
		{

		}

        private void llblAutoDetect_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // This runs whatever the state of _bAutoDetectDone, so the user can re-detect at any
            // time.
            fixedWidthColumnControl.AutoDetectColumns(WizardForm.CreateBufferTextReader());
        }

        private void llblClear_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            fixedWidthColumnControl.ClearColumns();
        }

        void WizardForm_PreviewBufferChanged(object sender, EventArgs e)
        {
            fixedWidthColumnControl.UpdateLines(WizardForm.CreateBufferLineReader());
        }

        private FormImportTextWizard WizardForm
        {
            get
            {
                // This is null unless the page is hosted in a FormImportTextWizard, so every
                // member that uses it needs that parent.
                return this.ParentForm as FormImportTextWizard;
            }
        }

        private bool _bAutoDetectDone = false;
	}
}
