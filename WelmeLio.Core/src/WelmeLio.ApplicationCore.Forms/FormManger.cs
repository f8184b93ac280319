using System.Linq;
using System.Windows.Forms;
using WelmeLio.ApplicationCore.Forms.Controls;

namespace WelmeLio.ApplicationCore.Forms
{
    /// <summary>Helpers for the program's windows.</summary>
    public static class FormManger
    {
        /// <summary>The evaluation banner of a window, or null when it has none.</summary>
        public static EvaluationBanner FormFindBanner(Form form) => form.Controls.OfType<EvaluationBanner>().FirstOrDefault();

        /// <summary>Gives the window an evaluation banner if it has none, just above its filling content.</summary>
        internal static void FormAddBanner(Form form)
        {
            if (FormFindBanner(form) != null) return;

            var banner = new EvaluationBanner();
            form.Controls.Add(banner);
            // Docking runs from the last child to the first: the banner goes just before the
            // filling control so it sits below the menus and tool bars.
            banner.BringToFront();
            foreach (var fill in form.Controls.Cast<Control>().Where(c => c.Dock == DockStyle.Fill).ToList())
                fill.BringToFront();
        }
    }
}
