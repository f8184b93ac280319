using System.Windows.Forms;

namespace WelmeLio.Core.Forms.HelpStructure
{
    /// <summary>Shows help for a control and a topic id (empty for the control's own).</summary>
    public delegate void ShowHelpHandler(Control source, string helpId);

    public static class ControlHelpLink
    {
        /// <summary>Calls the handler with the topic when help is asked for on the control (F1).</summary>
        public static void AddHelpLink(Control control, string topic, ShowHelpHandler showHelp)
        {
            control.HelpRequested += (sender, e) =>
            {
                showHelp(control, topic);
                e.Handled = true;
            };
        }
    }
}
