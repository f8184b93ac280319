using System.Windows.Forms;

namespace WelmeLio.Windows.API.Helper
{
    public static class ControlHelper
    {
        /// <summary>Stops the control laying out and painting until ResumeDrawing.</summary>
        public static void SuspendDrawing(Control control) => control.SuspendLayout();

        /// <summary>Lays out and paints the control again with its changes.</summary>
        public static void ResumeDrawing(Control control)
        {
            control.ResumeLayout(true);
            control.Refresh();
        }

        /// <summary>The control that has the keyboard focus in the active window, or null.</summary>
        public static Control GetCurrentFocus()
        {
            Control current = Form.ActiveForm;
            while (current is ContainerControl container && container.ActiveControl != null) current = container.ActiveControl;
            return current;
        }
    }
}
