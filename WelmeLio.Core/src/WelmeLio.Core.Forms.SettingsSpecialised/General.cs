/*
 * Stores common user-interface values in a Setting tree and reads them back. A recent-file list
 * lives in its own child node as File1, File2… values. Fonts and colours are single values holding
 * invariant text from their TypeConverters, and reading falls back to a default when that text is
 * missing or cannot be parsed. CreateFont picks a font family by checking an ordered preference
 * list against the installed families.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Text;
using System.Linq;
using WelmeLio.Core.Forms.Collections;
using WelmeLio.Core.Settings;

namespace WelmeLio.Core.Forms.SettingsSpecialised
{
    /// <summary>Reads and writes common values (recent files, fonts, colours) in settings.</summary>
    public static class General
    {
        /// <summary>Fills the list from the node's File1, File2... values.</summary>
        public static void MRUFileListRead(Setting settings, string key, MRUFileList list)
        {
            var node = settings.GotoPath(key);
            // A missing node still yields MaxCount entries, each an empty string, so Load receives
            // a sequence of fixed length.
            list.Load(Enumerable.Range(1, MRUFileList.MaxCount)
                .Select(i => node?.GetValue("File" + i, string.Empty) ?? string.Empty));
        }

        public static void MRUFileListWrite(Setting settings, string key, MRUFileList list)
        {
            var node = settings.AddPath(key);
            // Clearing Children also clears this node's own values, so a shorter list leaves no
            // stale File entries from an earlier, longer one.
            node.Children.Clear();
            var i = 0;
            // Pre-increment names the first file File1, matching the numbering the read side
            // expects.
            foreach (var file in list.Files) node["File" + ++i] = file;
        }

        /// <summary>The stored font, or the system's default font when none (or a bad one) is stored.</summary>
        public static Font FontRead(Setting settings, string key)
        {
            var text = settings.GetValue(key, string.Empty);
            if (text.Length > 0)
            {
                try
                {
                    // A converter result that is not a Font is treated like no stored value.
                    if (new FontConverter().ConvertFromInvariantString(text) is Font font) return font;
                }
                catch (Exception ex) when (ex is ArgumentException || ex is FormatException || ex is NotSupportedException)
                {
                    // An unreadable value counts as none.
                }
            }
            return SystemFonts.DefaultFont;
        }

        public static void FontWrite(Setting settings, string key, Font font) =>
            settings[key] = new FontConverter().ConvertToInvariantString(font);

        public static Color ColorRead(Setting settings, string key, Color defaultColor)
        {
            var text = settings.GetValue(key, string.Empty);
            if (text.Length == 0) return defaultColor;
            try
            {
                return (Color)new ColorConverter().ConvertFromInvariantString(text);
            }
            catch (Exception ex) when (ex is ArgumentException || ex is FormatException || ex is NotSupportedException)
            {
                return defaultColor;
            }
        }

        public static void ColorWrite(Setting settings, string key, Color color) =>
            settings[key] = new ColorConverter().ConvertToInvariantString(color);

        /// <summary>A font of the first installed family of the list, else of the fallback family.</summary>
        public static Font CreateFont(string[] families, float size, FontStyle style, FontFamily fallback)
        {
            using var installed = new InstalledFontCollection();
            // The first name in the list that matches an installed family, ignoring case, wins, so
            // the order of families sets priority.
            var name = families.FirstOrDefault(f => installed.Families.Any(i => string.Equals(i.Name, f, StringComparison.OrdinalIgnoreCase)));
            return name != null ? new Font(name, size, style) : new Font(fallback, size, style);
        }
    }
}
