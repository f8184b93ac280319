/*
 * Toggles the main form's quick-find page. Execute closes the page when it is showing and shows it
 * otherwise. GetCommandState always reports Enabled and marks the command Checked while the page
 * is showing.
 */
using WelmeLio.Core.Forms.CommandStructure;
using WelmeLio.Core.Forms.CommandStructure.Attributes;
using WelmeLio.Core.Forms.CommandStructure.Interfaces;

namespace WelmeLio.Editor.WinGUI.CommandFrame.Commands
{
    [CommandTargets(typeof(Form_Main))]
    public class CmdQuickFind : ICommand
    {
        #region Construct

        private CmdQuickFind() { }

        #endregion


        #region ICommand Members

        public bool Execute(ITarget target, params object[] aobjParams)
        {
            var dfrmMain = (Form_Main)target.Control.FindForm();

            if (dfrmMain.QuickFindPage_Showing())
            {
                dfrmMain.QuickFindPage_Close();
            }
            else
            {
                dfrmMain.QuickFindPage_Show();
            }

            return true;
        }

        #endregion


        #region Methods

        #region State

        public static CommandState GetCommandState(ITarget target)
        {
            var dfrmMain = (Form_Main)target.Control.FindForm();

            // The flags are combined with bitwise OR: Enabled is always set, plus Checked or
            // Unchecked depending on whether the page is showing.
            return CommandState.Enabled | (dfrmMain.QuickFindPage_Showing() ? CommandState.Checked : CommandState.Unchecked);
        }

        #endregion

        #endregion

    }
}
