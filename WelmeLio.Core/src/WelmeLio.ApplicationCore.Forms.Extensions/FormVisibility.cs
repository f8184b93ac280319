using System.Windows.Forms;
using WelmeLio.ApplicationCore.Common;

namespace WelmeLio.ApplicationCore.Forms.Extensions
{
    public static class FormVisibility
    {
        /// <summary>
        /// Shows the window, restores it when minimised and brings it to the front. In the lite
        /// edition without a licence the window gets its evaluation banner.
        /// </summary>
        public static void MakeFormVisible(this Form form)
        {
            if (ExecutionContextCommon.Current?.IsRole_LiteVisually() == true) FormManger.FormAddBanner(form);

            if (!form.Visible) form.Show();
            if (form.WindowState == FormWindowState.Minimized) form.WindowState = FormWindowState.Normal;
            form.BringToFront();
            form.Activate();
        }
    }
}
