using System;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace WelmeLio.Core.Forms.Dialogs.Search
{
    /// <summary>The find and replace window; its buttons are handled by the SearchableInstance that owns it.</summary>
    public class SearchReplace : Form
    {
        /// <summary>
        /// Where a search looks: the current selection or the whole report.
        /// </summary>
        public enum Scope
        {
            InSelection,
            EntireReport
        }

        private readonly TextBox _findWhat = new() { Width = 240 };
        private readonly TextBox _replaceWith = new() { Width = 240 };
        private readonly CheckBox _matchCase = new() { Text = "Match case", AutoSize = true };
        private readonly CheckBox _wholeWord = new() { Text = "Whole words", AutoSize = true };
        private readonly RadioButton _up = new() { Text = "Up", AutoSize = true };
        private readonly RadioButton _down = new() { Text = "Down", AutoSize = true, Checked = true };
        private readonly RadioButton _selection = new() { Text = "Selection", AutoSize = true };
        private readonly RadioButton _all = new() { Text = "Whole report", AutoSize = true, Checked = true };

        /// <summary>
        /// Internal so the owning SearchableInstance can attach the click handlers. UpdateButtons
        /// enables the three action buttons only while FindWhat is not empty.
        /// </summary>
        internal readonly Button FindNextButton = new() { Text = "Find Next" };
        internal readonly Button ReplaceButton = new() { Text = "Replace" };
        internal readonly Button ReplaceAllButton = new() { Text = "Replace All" };

        public SearchReplace()
        {
            Text = "Find and Replace";
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;

            var layout = new TableLayoutPanel { AutoSize = true, ColumnCount = 2, Padding = new Padding(8), Dock = DockStyle.Fill };
            layout.Controls.Add(new Label { Text = "Find what:", AutoSize = true, Anchor = AnchorStyles.Left });
            layout.Controls.Add(_findWhat);
            layout.Controls.Add(new Label { Text = "Replace with:", AutoSize = true, Anchor = AnchorStyles.Left });
            layout.Controls.Add(_replaceWith);
            layout.Controls.Add(Group("Direction", _up, _down));
            layout.Controls.Add(Group("Search in", _selection, _all));
            // A null title gives a bare flow panel with no group box.
            layout.Controls.Add(Group(null, _matchCase, _wholeWord));
            var buttons = new FlowLayoutPanel { AutoSize = true };
            var close = new Button { Text = "Close" };
            close.Click += (s, e) => Close();
            buttons.Controls.AddRange(new Control[] { FindNextButton, ReplaceButton, ReplaceAllButton, close });
            layout.Controls.Add(buttons);
            Controls.Add(layout);
            // Enter presses Find Next and Escape closes.
            AcceptButton = FindNextButton;
            CancelButton = close;

            _findWhat.TextChanged += (s, e) => UpdateButtons();
            UpdateButtons();
        }

        public string FindWhat
        {
            get => _findWhat.Text;
            set => _findWhat.Text = value;
        }

        public string ReplaceWith
        {
            get => _replaceWith.Text;
            set => _replaceWith.Text = value;
        }

        public Scope SearchScope
        {
            // Only _selection decides. Any other state reads as EntireReport.
            get => _selection.Checked ? Scope.InSelection : Scope.EntireReport;
            set
            {
                // Both buttons are set explicitly. A value outside the enum leaves neither
                // checked, and the getter then reads EntireReport.
                _selection.Checked = value == Scope.InSelection;
                _all.Checked = value == Scope.EntireReport;
            }
        }

        /// <summary>
        /// Up searches toward the start and Down, the default, toward the end.
        /// </summary>
        public TextSearch.Direction SearchDirection => _up.Checked ? TextSearch.Direction.Start : TextSearch.Direction.End;

        /// <summary>The text to find as a pattern, with the case and whole word choices.</summary>
        public Regex GetSearchRegex()
        {
            // Escaping makes the text match literally: "a.b" finds "a.b" but not "axb".
            var pattern = Regex.Escape(FindWhat);
            // \b needs a word character on one side of it. A search text that begins or ends with
            // a non-word character, such as "(x", matches only where a word character adjoins that
            // end.
            if (_wholeWord.Checked) pattern = @"\b" + pattern + @"\b";
            return new Regex(pattern, _matchCase.Checked ? RegexOptions.None : RegexOptions.IgnoreCase);
        }

        /// <summary>
        /// An empty FindWhat disables all three action buttons together.
        /// </summary>
        private void UpdateButtons() =>
            FindNextButton.Enabled = ReplaceButton.Enabled = ReplaceAllButton.Enabled = FindWhat.Length > 0;

        /// <summary>
        /// Lays the controls out in a row, framed in a titled group box unless the title is null.
        /// </summary>
        private static Control Group(string title, params Control[] controls)
        {
            var flow = new FlowLayoutPanel { AutoSize = true, Dock = DockStyle.Fill };
            flow.Controls.AddRange(controls);
            if (title == null) return flow;
            var group = new GroupBox { Text = title, AutoSize = true, Dock = DockStyle.Fill };
            group.Controls.Add(flow);
            return group;
        }
    }
}
