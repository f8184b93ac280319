/*
 * Refreshes the main form's document, optionally with a SeparatorFormat passed as the first
 * parameter, and enables the command only while the document file exists.
 */
using System.Windows.Forms;
using WelmeLio.Core.Forms.CommandStructure;
using WelmeLio.Core.Forms.CommandStructure.Attributes;
using WelmeLio.Core.Forms.CommandStructure.Extension;
using WelmeLio.Core.Forms.CommandStructure.Interfaces;
using Editor.Shared.FormatList;

namespace WelmeLio.Editor.WinGUI.CommandFrame.Commands
{
    [CommandTargets(typeof(Form_Main))]
    public class CmdDocumentRefresh : ICommand
    {
        #region Construct

        private CmdDocumentRefresh() { }

        #endregion

        #region ICommand Members

        public bool Execute(ITarget target, params object[] aobjParams)
        {
            var dfrmMain = (Form_Main)target.Control.FindForm();
            // When no first parameter is supplied, the default null is used and passed on
            // unchanged to Document_Refresh.
            var strFormat = aobjParams.GetParameterAt(0, (SeparatorFormat)null);

            // Action_CheckRefresh runs first: a Cancel result skips the refresh and any other
            // result lets it proceed. Execute returns true either way.
            if (dfrmMain != null && dfrmMain.Action_CheckRefresh() != DialogResult.Cancel)
            {
                dfrmMain.Document_Refresh(strFormat);
            }

            return true;
        }

        #endregion


        #region Methods

        #region State

        public static CommandState GetCommandState(ITarget target)
        {
            var dfrmMain = (Form_Main)target.Control.FindForm();

            if (dfrmMain != null && dfrmMain.DocumentFileExists())
            {
                return CommandState.Enabled;
            }

            return CommandState.Disabled;
        }

        #endregion

        #endregion

    }
}
