using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace WelmeLio.Core.Forms.Dialogs.Wizard
{
    /// <summary>The pages a wizard has made, by type; a page is made (and initialised) on first use.</summary>
    public class WizardPageCache
    {
        private readonly Control _host;
        private readonly List<Control> _pages = new();

        internal WizardPageCache(Control host) => _host = host;

        public Control this[Type pageType]
        {
            get
            {
                var page = _pages.Find(p => p.GetType() == pageType);
                if (page != null) return page;

                page = (Control)Activator.CreateInstance(pageType);
                page.Dock = DockStyle.Fill;
                page.Visible = false;
                _pages.Add(page);
                // Added before initialising, so the page can reach its wizard through ParentForm.
                _host.Controls.Add(page);
                ((IWizardPage)page).OnInitialise();
                return page;
            }
        }

        internal IEnumerable<Control> Pages => _pages.ToArray();

        internal void Remove(Control page)
        {
            _pages.Remove(page);
            _host.Controls.Remove(page);
            page.Dispose();
        }
    }
}
