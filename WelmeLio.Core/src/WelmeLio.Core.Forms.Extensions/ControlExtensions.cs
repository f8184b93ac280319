using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using WelmeLio.Core.Forms.Collections;

namespace WelmeLio.Core.Forms.Extensions
{
    public static class ControlExtensions
    {
        private static readonly PropertyInfo DoubleBufferedProperty =
            typeof(Control).GetProperty("DoubleBuffered", BindingFlags.Instance | BindingFlags.NonPublic);

        private static readonly string[] DefaultFontFamilies = { "Microsoft Sans Serif", "MS Sans Serif" };

        /// <summary>Turns on the control's (protected) double buffering.</summary>
        public static void EnableDoubleBuffering(Control control) => DoubleBufferedProperty?.SetValue(control, true, null);

        /// <summary>Replaces the old Windows Forms default font by the system's dialog font, keeping size and style.</summary>
        public static void ReplaceDefaultFont(Control control)
        {
            var font = control.Font;
            if (!DefaultFontFamilies.Contains(font.Name, StringComparer.OrdinalIgnoreCase)) return;
            var system = SystemFonts.MessageBoxFont ?? SystemFonts.DefaultFont;
            if (string.Equals(system.Name, font.Name, StringComparison.OrdinalIgnoreCase)) return;
            control.Font = new Font(system.FontFamily, font.Size, font.Style, font.Unit);
        }

        /// <summary>Sets the control's (protected) double buffering.</summary>
        public static void DoubleBuffered(this Control control, bool enabled) => DoubleBufferedProperty?.SetValue(control, enabled, null);

        public static void MakeAllDoubleBuffered(this Control control) => ForAll(control, EnableDoubleBuffering);

        public static void ReplaceAllDefaultFonts(this Control control) => ForAll(control, ReplaceDefaultFont);

        /// <summary>The nearest container of the given type, or null.</summary>
        public static T FindParentOfType<T>(this Control control) where T : Control
        {
            for (var parent = control?.Parent; parent != null; parent = parent.Parent)
                if (parent is T found) return found;
            return null;
        }

        /// <summary>The first child of the given type, searching the whole tree when recursive; or null.</summary>
        public static T FindControlOfType<T>(this Control control, bool recursive) where T : Control
        {
            foreach (Control child in control.Controls)
            {
                if (child is T found) return found;
                if (recursive && child.FindControlOfType<T>(true) is T deep) return deep;
            }
            return null;
        }

        /// <summary>The innermost visible control under the mouse pointer, or the control itself.</summary>
        public static Control GetControlUnderMouse(this Control control)
        {
            var current = control;
            while (true)
            {
                var child = current.GetChildAtPoint(current.PointToClient(Control.MousePosition), GetChildAtPointSkip.Invisible);
                if (child == null) return current;
                current = child;
            }
        }

        /// <summary>The innermost active control of the form, following nested containers.</summary>
        public static Control GetActiveControl(this Form form)
        {
            Control active = form;
            while (active is ContainerControl container && container.ActiveControl != null) active = container.ActiveControl;
            return active;
        }

        public static bool HasVScrollBar(this DataGridView grid) =>
            grid.Controls.OfType<VScrollBar>().Any(bar => bar.Visible);

        /// <summary>Sets the value, kept within the control's minimum and maximum.</summary>
        public static void SetValueChecked(this NumericUpDown control, decimal value) =>
            control.Value = Math.Max(control.Minimum, Math.Min(control.Maximum, value));

        public static int MeasureStringWidth(this Graphics graphics, string text, Font font) =>
            (int)Math.Ceiling(graphics.MeasureString(text ?? string.Empty, font).Width);

        public static int MeasureMaxStringWidth(this Graphics graphics, IEnumerable<string> texts, Font font) =>
            texts.Select(t => graphics.MeasureStringWidth(t, font)).DefaultIfEmpty(0).Max();

        /// <summary>Fills the menu with the recent files, numbered, each item's Tag holding its path.</summary>
        public static void UpdateMRUFiles(this ToolStripMenuItem menu, MRUFileList files, EventHandler click)
        {
            foreach (ToolStripItem item in menu.DropDownItems) item.Click -= click;
            menu.DropDownItems.Clear();
            for (var i = 0; i < files.Count; i++)
            {
                var item = new ToolStripMenuItem((i < 9 ? "&" : string.Empty) + (i + 1) + " " + files[i]) { Tag = files[i] };
                item.Click += click;
                menu.DropDownItems.Add(item);
            }
            menu.Enabled = files.Count > 0;
        }

        private static void ForAll(Control control, Action<Control> action)
        {
            action(control);
            foreach (Control child in control.Controls) ForAll(child, action);
        }
    }
}
