/*
 * Shows a modal go-to-row dialog seeded with the current report view and its current row, and
 * selects the chosen row when the user confirms.
 */
using WelmeLio.Core.Forms.CommandStructure;
using WelmeLio.Core.Forms.CommandStructure.Interfaces;
using WelmeLio.Editor.WinGUI.ControlsView;
using WelmeLio.Editor.WinGUI.Forms.Navigation;
using System.Windows.Forms;

namespace WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdsView
{
    public class CmdGoto : Core.Forms.CommandStructure.Interfaces.ICommand
    {
        private CmdGoto() { }

        public bool Execute(ITarget target, object[] aobjParams)
        {
            // FindForm walks up from the target's control, so the command can be started from any
            // control inside the main form.
            Form_Main root = (Form_Main)target.Control.FindForm();
            using (Form_GotoRow frm = new Form_GotoRow())
            {
                Control_View control = root.GetCurrentHost().ReportView;
                frm.Icon = root.Icon;
                frm.CurrentSource = control;
                frm.CurrentRow = control.CurrentCell.Row;
                // Cancelling leaves the selection unchanged.
                if (frm.ShowDialog(root) == DialogResult.OK)
                {
                    control.SelectRow(frm.CurrentRow);
                }
            }
            root.Activate();
            return true;
        }
    }
}
