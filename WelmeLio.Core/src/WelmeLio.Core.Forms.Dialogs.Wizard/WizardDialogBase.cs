using System;
using System.Drawing;
using System.Windows.Forms;
using WelmeLio.Core.Settings;

namespace WelmeLio.Core.Forms.Dialogs.Wizard
{
    /// <summary>
    /// A wizard: a header with the page's title and explanation, the current page, and Back,
    /// Next, Finish and Cancel. Finish closes with OK. The pages stay available (PageCache) after
    /// the dialog closes, until it is disposed.
    /// </summary>
    public abstract class WizardDialogBase : Form
    {
        protected Panel panelHeader;
        private readonly Label _title = new() { AutoSize = true, Location = new Point(10, 8), MaximumSize = new Size(430, 0) };
        private readonly Label _prose = new() { Location = new Point(20, 30), Width = 420 };
        private readonly Panel _pageHost = new() { Dock = DockStyle.Fill, Padding = new Padding(6) };
        private readonly Button _back = new() { Text = "< Back" };
        private readonly Button _next = new() { Text = "Next >" };
        private readonly Button _finish = new() { Text = "Finish" };
        private readonly Button _cancel = new() { Text = "Cancel", DialogResult = DialogResult.Cancel };
        /// <summary>
        /// The page shown in _pageHost. It is cast to IWizardPage without a check, so every page
        /// must implement it.
        /// </summary>
        private Control _current;
        /// <summary>
        /// Makes OnFormClosed run the pages' OnHide and OnDestroy at most once per instance.
        /// </summary>
        private bool _destroyed;

        protected WizardDialogBase()
        {
            panelHeader = new Panel
            {
                Dock = DockStyle.Top,
                Height = 64,
                AutoSize = true,
                AutoSizeMode = AutoSizeMode.GrowOnly,
                BackColor = SystemColors.Window
            };
            _title.Font = new Font(Font, FontStyle.Bold);
            panelHeader.Controls.Add(_title);
            panelHeader.Controls.Add(_prose);

            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 38, FlowDirection = FlowDirection.RightToLeft, Padding = new Padding(4) };
            // The flow runs right to left, so the buttons are added in reverse to read Back, Next,
            // Finish, Cancel.
            buttons.Controls.AddRange(new Control[] { _cancel, _finish, _next, _back });

            // The fill-docked page host is added first. The header and buttons, added later, dock
            // first and the page fills the rest.
            Controls.Add(_pageHost);
            Controls.Add(panelHeader);
            Controls.Add(buttons);
            // Escape presses Cancel, whose DialogResult closes the dialog with Cancel.
            CancelButton = _cancel;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = ShowInTaskbar = false;
            PageCache = new WizardPageCache(_pageHost);

            _back.Click += (s, e) => GoBack();
            _next.Click += (s, e) => GoNext();
            _finish.Click += (s, e) => Finish();
        }

        /// <summary>The wizard's pages by type.</summary>
        protected WizardPageCache PageCache { get; }

        /// <summary>Where the wizard keeps its window size.</summary>
        public Setting Settings { get; set; }

        /// <summary>
        /// The type of the first page. Pages are looked up in PageCache by type.
        /// </summary>
        protected abstract Type GetFirstPage();

        /// <summary>Enables the buttons and refreshes the header for the current page's state.</summary>
        protected void UpdateButtons()
        {
            var page = _current as IWizardPage;
            // Back needs a previous page. Next needs a next page and CanProceed. Finish needs no
            // next page and CanProceed, so Next and Finish are never enabled together.
            _back.Enabled = page?.GetPreviousPage() != null;
            _next.Enabled = page != null && page.GetNextPage() != null && page.CanProceed();
            _finish.Enabled = page != null && page.GetNextPage() == null && page.CanProceed();
            _title.Text = page?.GetTitle() ?? string.Empty;
            _prose.Text = page?.MakeProse() ?? string.Empty;
            // Sized here as Mono's auto-size does not wrap the text to a maximum width.
            _prose.Height = TextRenderer.MeasureText(_prose.Text, _prose.Font, new Size(_prose.Width, 0), TextFormatFlags.WordBreak).Height;
            // Enter presses Finish on the last page and Next on the others.
            AcceptButton = _finish.Enabled ? _finish : _next;
            // Mono's auto-size leaves anchored contents out, so the header is held at least as tall as them all.
            foreach (Control control in panelHeader.Controls)
                if (control.Visible && control.Bottom + 6 > panelHeader.MinimumSize.Height) panelHeader.MinimumSize = new Size(0, control.Bottom + 6);
        }

        protected override void OnLoad(EventArgs e)
        {
            // The stored size is applied only when both values are positive. The 0 default means
            // none was saved.
            var width = Settings?.GetValue("Width", 0) ?? 0;
            var height = Settings?.GetValue("Height", 0) ?? 0;
            if (width > 0 && height > 0) Size = new Size(width, height);

            // Load handlers run before the first page is shown.
            base.OnLoad(e);
            ShowPage(GetFirstPage());
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // The size is saved only in the Normal state, so a maximized or minimized size is not
            // stored.
            if (Settings != null && WindowState == FormWindowState.Normal)
            {
                Settings["Width"] = Width;
                Settings["Height"] = Height;
            }

            if (!_destroyed)
            {
                _destroyed = true;
                (_current as IWizardPage)?.OnHide();
                // The current page is hidden first, then every cached page, the current one
                // included, is destroyed.
                foreach (var page in PageCache.Pages) ((IWizardPage)page).OnDestroy();
            }
            base.OnFormClosed(e);
        }

        private void ShowPage(Type pageType)
        {
            // A null type keeps the current page.
            if (pageType == null) return;
            if (_current != null)
            {
                ((IWizardPage)_current).OnHide();
                _current.Visible = false;
            }

            _current = PageCache[pageType];
            _current.Visible = true;
            ((IWizardPage)_current).OnShow();
            UpdateButtons();
        }

        private void GoBack()
        {
            var page = (IWizardPage)_current;
            var previous = page.GetPreviousPage();
            if (previous == null) return;

            // A page that does not persist is hidden, destroyed and removed from the cache when
            // the user leaves it backwards. _current is cleared first so that ShowPage does not
            // call OnHide on it a second time.
            if (!page.Persist)
            {
                var leaving = _current;
                page.OnHide();
                page.OnDestroy();
                _current = null;
                PageCache.Remove(leaving);
            }
            ShowPage(previous);
        }

        private void GoNext()
        {
            var page = (IWizardPage)_current;
            // Next moves only when the page allows it. A null next page leaves the wizard where it
            // is.
            if (page.CanProceed()) ShowPage(page.GetNextPage());
        }

        private void Finish()
        {
            // The dialog closes with OK only when the current page allows it.
            if (((IWizardPage)_current).CanProceed()) DialogResult = DialogResult.OK;
        }
    }
}
