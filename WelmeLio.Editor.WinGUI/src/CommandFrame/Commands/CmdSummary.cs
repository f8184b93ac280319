/*
 * Toggles the summary panel on the host of a Control_View. If the host reports SummaryViewVisible,
 * Execute closes the panel; otherwise it opens a Control_PanelSummary. GetCommandState is always
 * Enabled and adds Checked while the summary is visible.
 */
using WelmeLio.Core.Forms.CommandStructure;
using WelmeLio.Core.Forms.CommandStructure.Attributes;
using WelmeLio.Core.Forms.CommandStructure.Interfaces;
using WelmeLio.Editor.WinGUI.ControlsPanel;
using WelmeLio.Editor.WinGUI.ControlsView;

namespace WelmeLio.Editor.WinGUI.CommandFrame.Commands
{
    [CommandTargets(typeof(Control_View))]
    public class CmdSummary : ICommand
    {
        #region Construct

        private CmdSummary() { }

        #endregion


        #region ICommand Members

        public bool Execute(ITarget target, params object[] aobjParams)
        {
            var cvSource = (Control_View)target.Control;

            if (cvSource.Host.SummaryViewVisible)
            {
                cvSource.Host.ClosePanel();
            }
            else
            {
                // The panel type comes from the generic argument, and the null argument is passed
                // to ShowPanel as is.
                cvSource.Host.ShowPanel<Control_PanelSummary>(null);
            }

            return true;
        }

        #endregion


        #region Methods

        #region State

        public static CommandState GetCommandState(ITarget target)
        {
            var cvSource = (Control_View)target.Control;

            // The Checked or Unchecked flag is taken from the same SummaryViewVisible value that
            // Execute tests, so the state matches what the next Execute will do.
            return CommandState.Enabled | (cvSource.Host.SummaryViewVisible ? CommandState.Checked : CommandState.Unchecked);
        }

        #endregion

        #endregion

    }
}
