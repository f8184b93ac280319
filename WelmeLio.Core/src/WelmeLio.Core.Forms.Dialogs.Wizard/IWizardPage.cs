using System;

namespace WelmeLio.Core.Forms.Dialogs.Wizard
{
    /// <summary>
    /// A page of a WizardDialogBase (a UserControl). The wizard calls OnInitialise when it
    /// creates the page, OnShow and OnHide as the page comes and goes, and OnDestroy when the
    /// wizard closes or, for a page that does not persist, when the user goes back from it.
    /// </summary>
    public interface IWizardPage
    {
        int PageID { get; }

        /// <summary>False: the page is dropped when the user goes back from it, and made anew later.</summary>
        bool Persist { get; }

        /// <summary>The page Back leads to, or null on the first page.</summary>
        Type GetPreviousPage();

        /// <summary>The page Next leads to, or null on the last page (then Finish applies).</summary>
        Type GetNextPage();

        bool CanProceed();

        string GetTitle();

        /// <summary>The short explanation shown under the title.</summary>
        string MakeProse();

        void OnInitialise();

        void OnShow();

        void OnHide();

        void OnDestroy();
    }
}
