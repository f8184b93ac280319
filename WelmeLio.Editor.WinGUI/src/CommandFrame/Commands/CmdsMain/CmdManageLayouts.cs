/*
 * Opens the template manager as a modal dialog in its template-management mode, owned by the main
 * form, and then brings the main form back to the front.
 */
using WelmeLio.Core.Forms.CommandStructure;
using WelmeLio.Editor.WinGUI.Forms.Presentation;
namespace WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdsMain
{
    public class CmdManageLayouts : WelmeLio.Core.Forms.CommandStructure.Interfaces.ICommand
    {
        private CmdManageLayouts() { }

        public bool Execute(Core.Forms.CommandStructure.Interfaces.ITarget target, object[] aobjParams)
        {
            // The target's control must itself be the main form, or this cast throws.
            Form_Main root = (Form_Main)target.Control;
            using (Form_TemplateManage frm = new Form_TemplateManage())
            {
                frm.Mode = Form_TemplateManage.FormMode.TemplatesManage;
                frm.Icon = root.Icon;
                frm.ShowDialog(root);
            }
            root.Activate();
            return true;
        }
    }
}
