/*
 * Opens a modal go-to-row dialog over the main form, seeded with the current host's report view
 * and its current row. On OK, the chosen row is selected in that view, and the main form is
 * activated again afterwards.
 */
using WelmeLio.Core.Forms.CommandStructure.Attributes;
using WelmeLio.Core.Forms.CommandStructure.Interfaces;
using WelmeLio.Editor.WinGUI.Forms.Navigation;

namespace WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdsView
{
    [CommandTargets(typeof(Form_Main))]
    public class CmdGotoRow : ICommand
    {
        #region Construct

        private CmdGotoRow() { }

        #endregion


        #region ICommand Members

        public bool Execute(ITarget target, params object[] aobjParams)
        {
            var dfrmMain = (Form_Main)target.Control.FindForm();

            using (var frmGotoRow = new Form_GotoRow())
            {
                var cvCurrent = dfrmMain.GetCurrentHost().ReportView;

                frmGotoRow.Icon = dfrmMain.Icon;
                frmGotoRow.CurrentSource = cvCurrent;
                frmGotoRow.CurrentRow = cvCurrent.CurrentCell.Row;

                if (frmGotoRow.ShowDialog(dfrmMain) == System.Windows.Forms.DialogResult.OK)
                {
                    cvCurrent.SelectRow(frmGotoRow.CurrentRow);
                }
            }

            // Activate runs after the dialog has been disposed, whatever its result, so focus goes
            // back to the main form.
            dfrmMain.Activate();

            return true;
        }

        #endregion

    }
}
