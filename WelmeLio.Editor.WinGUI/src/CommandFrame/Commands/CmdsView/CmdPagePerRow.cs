/*
 * Toggles page-per-row display on the main form. GetCommandState always returns Enabled, plus
 * Checked while PagePerRow_IsShowing is true and Unchecked otherwise.
 */
using WelmeLio.Core.Forms.CommandStructure;
using WelmeLio.Core.Forms.CommandStructure.Attributes;
using WelmeLio.Core.Forms.CommandStructure.Interfaces;

namespace WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdsView
{
    [CommandTargets(typeof(Form_Main))]
    public class CmdPagePerRow : ICommand
    {
        #region Construct

        private CmdPagePerRow() { }

        #endregion


        #region ICommand Members

        public bool Execute(ITarget target, params object[] aobjParams)
        {
            var dfrmMain = (Form_Main)target.Control.FindForm();
            // No state is kept in this command; the toggle lives entirely in the main form, and
            // Execute returns true whatever it does.
            dfrmMain.PagePerRow_Toggle();
            return true;
        }

        #endregion


        #region Methods

        #region State

        public static CommandState GetCommandState(ITarget target)
        {
            var dfrmMain = (Form_Main)target.Control.FindForm();

            return CommandState.Enabled | (dfrmMain.PagePerRow_IsShowing() ? CommandState.Checked : CommandState.Unchecked);
        }

        #endregion

        #endregion

    }
}
