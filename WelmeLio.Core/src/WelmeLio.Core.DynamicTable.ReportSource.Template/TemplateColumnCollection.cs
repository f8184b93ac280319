/*
 * Captures a column layout as a list of entries (name, storage type, format, visibility and width)
 * and moves it between a view's layout, a table's columns and an XML file. FromView and
 * FromColumns keep the live Column with each entry. Entries from LoadTemplate have only names, so
 * ApplyTo and IsDifferentTo match them to layout columns by name. ApplyTo first asks
 * IsDifferentTo, and rebuilds the layout only when something would change, handing the new order
 * to the layout's Apply.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using WelmeLio.Core.DynamicTable.ReportSource.Views;
using WelmeLio.Core.Measurement.Distance.Interface;

namespace WelmeLio.Core.DynamicTable.ReportSource.Template
{
    /// <summary>
    /// A saved column layout: per column its name, type, format, visibility and width (pixels).
    /// Used as a template file and as the undo snapshot of layout edits.
    /// </summary>
    public class TemplateColumnCollection
    {
        /// <summary>
        /// Column is set only for entries taken from live columns, and is null for entries loaded
        /// from a file. A Width of -1 means no width is stored.
        /// </summary>
        private class Entry
        {
            public Column Column;
            public string Name;
            public Column.StorageType Type;
            public string Format;
            public bool Visible = true;
            public int Width = -1;
        }

        private readonly List<Entry> _entries = new List<Entry>();
        /// <summary>
        /// The unit's symbol as text, "px" when none was set.
        /// </summary>
        private string _units = "px";

        /// <summary>The unit the layout was edited in, kept in the file.</summary>
        public IUnit MeasureUnits
        {
            // Only a setter exists, and assigning null puts "px" back.
            set => _units = value?.Symbol ?? "px";
        }

        public static TemplateColumnCollection FromView(ColumnViewCollection layout)
        {
            var template = new TemplateColumnCollection();
            // The width recorded is cv.Width, which comes from the grid's width container while
            // one is attached.
            foreach (var cv in layout) template._entries.Add(Make(cv.Column, cv.Visible, cv.Width));
            return template;
        }

        public static TemplateColumnCollection FromColumns(ColumnCollection columns)
        {
            var template = new TemplateColumnCollection();
            // A width of -1 leaves each column's current width alone when the template is applied.
            foreach (var column in columns) template._entries.Add(Make(column, true, -1));
            return template;
        }

        public static TemplateColumnCollection LoadTemplate(string file)
        {
            var root = XElement.Load(file);
            var template = new TemplateColumnCollection { _units = (string)root.Attribute("Units") ?? "px" };
            foreach (var c in root.Elements("Column"))
            {
                // A missing or unparsable Type attribute leaves type at the enum's default,
                // because the TryParse result is ignored. Missing Visible loads as true and
                // missing Width as -1.
                Enum.TryParse((string)c.Attribute("Type") ?? string.Empty, out Column.StorageType type);
                template._entries.Add(new Entry
                {
                    Name = (string)c.Attribute("Name"),
                    Type = type,
                    Format = (string)c.Attribute("Format"),
                    Visible = (bool?)c.Attribute("Visible") ?? true,
                    Width = (int?)c.Attribute("Width") ?? -1,
                });
            }
            return template;
        }

        public static void SaveTemplate(string file, TemplateColumnCollection template)
        {
            var root = new XElement("Template", new XAttribute("Units", template._units));
            foreach (var e in template._entries)
            {
                // Format is left out when it is null, so it loads back as null. A null name is
                // written empty and ToColumns later discards it.
                root.Add(new XElement("Column",
                    new XAttribute("Name", e.Name ?? string.Empty),
                    new XAttribute("Type", e.Type),
                    e.Format == null ? null : new XAttribute("Format", e.Format),
                    new XAttribute("Visible", e.Visible),
                    new XAttribute("Width", e.Width)));
            }
            root.Save(file);
        }

        /// <summary>New columns from the template; entries without a name are left out and counted in discarded.</summary>
        public ColumnCollection ToColumns(ref int discarded)
        {
            var columns = new ColumnCollection();
            foreach (var e in _entries)
            {
                // Example: entries named "A", null and "B" give two columns, and discarded goes up
                // by 1.
                if (string.IsNullOrEmpty(e.Name))
                {
                    discarded++;
                    continue;
                }
                // Add returns the new column, and its Format is then set from the entry.
                columns.Add(e.Name, e.Type).Format = e.Format;
            }
            return columns;
        }

        /// <summary>
        /// Lays the view's columns out as the template says (matching by column, else by name);
        /// columns the template lacks follow, unchanged. True when the layout changed.
        /// </summary>
        public bool ApplyTo(ColumnViewCollection layout)
        {
            // Returning early when nothing would change also avoids the Reset that layout.Apply
            // raises.
            if (!IsDifferentTo(layout)) return false;
            var remaining = layout.ToList();
            var result = new List<ColumnView>();
            foreach (var e in _entries)
            {
                // A match by Column comes first, and a name match is tried only for entries
                // without a Column, so a live entry never takes another column by name. Searching
                // only the remaining views means that, with duplicate names, each entry takes the
                // next unused view.
                var cv = remaining.FirstOrDefault(v => v.Column == e.Column) ?? remaining.FirstOrDefault(v => e.Column == null && v.Column.Name == e.Name);
                if (cv == null) continue;
                remaining.Remove(cv);
                // Owner is cleared so that setting Visible here raises no per-column events and no
                // rebuild. Width goes to OwnWidth, and layout.Apply later restores Owner, pushes
                // OwnWidth to any container and raises a single Reset.
                cv.Owner = null;
                cv.Visible = e.Visible;
                if (e.Width >= 0) cv.OwnWidth = e.Width;
                result.Add(cv);
            }
            // Columns the template does not mention keep their relative order after the matched
            // ones.
            result.AddRange(remaining);
            layout.Apply(result);
            return true;
        }

        /// <summary>True when applying the template would change the layout.</summary>
        public bool IsDifferentTo(ColumnViewCollection layout)
        {
            var views = layout.ToList();
            var index = 0;
            foreach (var e in _entries)
            {
                // Uses the same matching rule as ApplyTo, but over the full list. Example:
                // template [A, B] and layout [C, A, B] give A at position 1 while index is 0, so
                // the result is true.
                var position = views.FindIndex(v => v.Column == e.Column || (e.Column == null && v.Column.Name == e.Name));
                if (position < 0) continue;
                var cv = views[position];
                // index advances only for matched entries, and width is compared only when the
                // entry stores one.
                if (position != index++ || cv.Visible != e.Visible || (e.Width >= 0 && cv.Width != e.Width)) return true;
            }
            return false;
        }

        private static Entry Make(Column column, bool visible, int width) => new Entry
        {
            Column = column,
            Name = column.Name,
            Type = column.ColumnType,
            Format = column.Format,
            Visible = visible,
            Width = width,
        };
    }
}
