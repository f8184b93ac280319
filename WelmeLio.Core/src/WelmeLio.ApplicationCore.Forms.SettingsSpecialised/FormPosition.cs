using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using WelmeLio.Core.Settings;

namespace WelmeLio.ApplicationCore.Forms.SettingsSpecialised
{
    /// <summary>Keeps a window's bounds and state in a settings node.</summary>
    public class FormPosition
    {
        private readonly Setting _node;

        public FormPosition(Setting node) => _node = node;

        /// <summary>Puts the window where it was, if that place is still on a screen.</summary>
        public void SettingsToForm(Form form)
        {
            var width = _node.GetValue("Width", 0);
            var height = _node.GetValue("Height", 0);
            if (width <= 0 || height <= 0) return;

            var bounds = new Rectangle(_node.GetValue("Left", 0), _node.GetValue("Top", 0), width, height);
            if (!Screen.AllScreens.Any(s => s.WorkingArea.IntersectsWith(bounds))) return;

            form.StartPosition = FormStartPosition.Manual;
            form.Bounds = bounds;
            if (_node.GetValue("State", FormWindowState.Normal) == FormWindowState.Maximized)
                form.WindowState = FormWindowState.Maximized;
        }

        /// <summary>Stores the window's normal bounds and whether it is maximised.</summary>
        public void FormToSettings(Form form)
        {
            var bounds = form.WindowState == FormWindowState.Normal ? form.Bounds : form.RestoreBounds;
            _node["Left"] = bounds.Left;
            _node["Top"] = bounds.Top;
            _node["Width"] = bounds.Width;
            _node["Height"] = bounds.Height;
            _node["State"] = form.WindowState == FormWindowState.Maximized ? FormWindowState.Maximized : FormWindowState.Normal;
        }
    }
}
