/*
 * Base user control for a panel with a header bar holding a title and a close button. Assigning
 * ViewHost moves the panel's commands from the old host's main form broker to the new one's,
 * between the OnHostViewChanging and OnHostViewChanged hooks. Subclasses override these hooks and
 * the command methods, and clicking the close button raises CloseClicked.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using WelmeLio.Core.Forms.Controls;
using WelmeLio.Core.Forms;
using WelmeLio.Core.Forms.CommandStructure;
using WelmeLio.Editor.WinGUI.ControlsView;

namespace WelmeLio.Editor.WinGUI.ControlsPanel
{
    public partial class Control_Panel : UserControl
    {
        private Control_ViewHost _viewHost;

        public delegate void InitialisePanelDelegate<T>(T panelInit) where T : Control_Panel;

        public Control_Panel()
        {
            InitializeComponent();
        }

        public Control_ViewHost ViewHost
        {
            get { return _viewHost; }
            set
            {
                // Reassigning the same host does nothing, so the hooks don't fire and commands
                // aren't registered twice.
                if (!Equals(_viewHost, value))
                {
                    OnHostViewChanging();

                    // Commands are removed through the old host's form before the field changes;
                    // if that host is not on a Form_Main at that point, nothing is removed.
                    if (_viewHost != null)
                    {
                        var pForm = _viewHost.FindForm() as Form_Main;
                        if (pForm != null)
                            RemoveCommands(pForm.CommandBroker);
                    }

                    _viewHost = value;

                    if (_viewHost != null)
                    {
                        // Commands are added only when the new host already sits on a Form_Main.
                        var pForm = _viewHost.FindForm() as Form_Main;
                        if (pForm != null)
                            InitializeCommands(pForm.CommandBroker);
                    }

                    OnHostViewChanged();
                }
            }
        }

        public Control_View ReportView
        {
            get
            {
                // Returns null while no host is assigned.
                if (_viewHost != null)
                    return _viewHost.ReportView;

                return null;
            }
        }

        private event EventHandler _eventCloseClicked;
        public event EventHandler CloseClicked
        {
            add { _eventCloseClicked += value; }
            remove { _eventCloseClicked -= value; }
        }

        /// <summary>
        /// Handlers receive this panel as the sender.
        /// </summary>
        protected internal virtual void OnCloseClicked()
        {
            if (_eventCloseClicked != null)
                _eventCloseClicked(this, EventArgs.Empty);
        }

        protected virtual void OnHostViewChanging() { }

        protected virtual void OnHostViewChanged() { }

        /// <summary>
        /// Subclasses must override this, because the base version throws.
        /// </summary>
        protected internal virtual Target CreateCommandTarget()
        {
            throw new NotImplementedException("This needs to be overridden");
        }

        protected virtual void InitializeCommands(CommandBroker commandBroker) { }

        protected virtual void RemoveCommands(CommandBroker commandBroker) { }

        protected Form_Main MainForm
        {
            get { return FindForm() as Form_Main; }
        }

        protected void UpdateTitle(string strTitle)
        {
            lblTitle.Text = strTitle;
        }

        private void Control_EditPanel_Load(object sender, EventArgs e)
        {
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            OnCloseClicked();
        }
    }
}
