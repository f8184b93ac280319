/*
 * Shows the template manager dialog modally in its templates-manage mode. The dialog is owned by
 * the form that holds the target control and takes that form's icon; once the dialog is disposed,
 * the owner form is reactivated and the command returns true.
 */
using System.Windows.Forms;

using WelmeLio.Core.Forms.CommandStructure;
using WelmeLio.Core.Forms.CommandStructure.Interfaces;
using WelmeLio.Core.Forms.Dialogs;

using WelmeLio.Editor.WinGUI.Forms;
using WelmeLio.Editor.WinGUI.Forms.Presentation;

using WelmeLio.Core.DynamicTable.Grid.Interfaces;

namespace WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdsView
{
    public class CmdManageTemplates : ICommand
    {
        private CmdManageTemplates() : base() { }

        public bool Execute(ITarget target, object[] aobjParams)
        {
            Form frmOwner = Shared.FindForm(target.Control);

            using (Form_TemplateManage frmTM = new Form_TemplateManage())
            {
                frmTM.Mode = Form_TemplateManage.FormMode.TemplatesManage;
                frmTM.Icon = frmOwner.Icon;
                frmTM.ShowDialog(frmOwner);
            }

            frmOwner.Activate();

            return true;
        }
    }
}
