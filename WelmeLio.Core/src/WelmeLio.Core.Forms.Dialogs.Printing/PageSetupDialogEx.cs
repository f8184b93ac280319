using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using WelmeLio.Core.Forms.Printing;

namespace WelmeLio.Core.Forms.Dialogs.Printing
{
    /// <summary>
    /// Page setup for a print document: paper, orientation and margins in the unit of Measures on
    /// the first tab; a second tab (tabPagePrintDetails) is for the derived dialog. OK writes the
    /// choices to the document's default page settings.
    /// </summary>
    public class PageSetupDialogEx : Form
    {
        protected TabPage tabPagePrintDetails;
        private readonly TabControl _tabs = new() { Dock = DockStyle.Fill };
        private readonly ComboBox _paper = new() { DropDownStyle = ComboBoxStyle.DropDownList, Width = 220 };
        private readonly RadioButton _portrait = new() { Text = "Portrait", AutoSize = true };
        private readonly RadioButton _landscape = new() { Text = "Landscape", AutoSize = true };
        private readonly ComboBox _units = new() { DropDownStyle = ComboBoxStyle.DropDownList, Width = 120 };
        private readonly NumericUpDown[] _margins = Enumerable.Range(0, 4).Select(_ => new NumericUpDown { DecimalPlaces = 2, Maximum = 10000, Width = 80 }).ToArray();
        private PaperMeasure _measures = new();

        public PageSetupDialogEx()
        {
            Text = "Page Setup";
            ClientSize = new Size(484, 426);
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = ShowInTaskbar = false;

            var layout = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, Padding = new Padding(8), AutoScroll = true };
            layout.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            layout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            var orientation = new FlowLayoutPanel { AutoSize = true };
            orientation.Controls.Add(_portrait);
            orientation.Controls.Add(_landscape);
            _units.Items.AddRange(new object[] { "Millimetres", "Inches" });
            AddRow(layout, "Paper:", _paper);
            AddRow(layout, "Orientation:", orientation);
            AddRow(layout, "Units:", _units);
            string[] names = { "Left margin:", "Right margin:", "Top margin:", "Bottom margin:" };
            for (var i = 0; i < 4; i++) AddRow(layout, names[i], _margins[i]);
            // An empty last row takes the height left over, so the rows above keep their own.
            layout.RowCount = layout.Controls.Count / 2 + 1;

            var pagePaper = new TabPage("Page");
            pagePaper.Controls.Add(layout);
            tabPagePrintDetails = new TabPage("Details") { Padding = new Padding(6) };
            _tabs.TabPages.Add(pagePaper);
            _tabs.TabPages.Add(tabPagePrintDetails);

            var ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
            var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
            buttons.Controls.Add(cancel);
            buttons.Controls.Add(ok);
            Controls.Add(_tabs);
            Controls.Add(buttons);
            AcceptButton = ok;
            CancelButton = cancel;

            _units.SelectedIndexChanged += Units_SelectedIndexChanged;
        }

        public PrintDocument Document { get; set; }

        /// <summary>The unit the margins are shown in; OK stores the unit chosen.</summary>
        public PaperMeasure Measures
        {
            get => _measures;
            set => _measures = value ?? new PaperMeasure();
        }

        protected override void OnLoad(EventArgs e)
        {
            if (Document != null)
            {
                var page = Document.DefaultPageSettings;
                foreach (PaperSize size in Document.PrinterSettings.PaperSizes) _paper.Items.Add(new PaperItem(size));
                _paper.SelectedItem = _paper.Items.Cast<PaperItem>().FirstOrDefault(p => p.Size.PaperName == page.PaperSize?.PaperName);
                _portrait.Checked = !page.Landscape;
                _landscape.Checked = page.Landscape;
                _units.SelectedIndex = (int)_measures.Units;
                ShowMargins(page.Margins);
            }
            base.OnLoad(e);
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (DialogResult == DialogResult.OK && Document != null)
            {
                var page = Document.DefaultPageSettings;
                if (_paper.SelectedItem is PaperItem paper) page.PaperSize = paper.Size;
                page.Landscape = _landscape.Checked;
                page.Margins = ReadMargins();
            }
            base.OnFormClosing(e);
        }

        private void Units_SelectedIndexChanged(object sender, EventArgs e)
        {
            var margins = ReadMargins();
            _measures.Units = (PaperMeasure.Unit)_units.SelectedIndex;
            ShowMargins(margins);
        }

        private void ShowMargins(Margins margins)
        {
            int[] values = { margins.Left, margins.Right, margins.Top, margins.Bottom };
            for (var i = 0; i < 4; i++) _margins[i].Value = Math.Min(_margins[i].Maximum, _measures.FromHundredthsOfInch(values[i]));
        }

        private Margins ReadMargins() => new(
            _measures.ToHundredthsOfInch(_margins[0].Value), _measures.ToHundredthsOfInch(_margins[1].Value),
            _measures.ToHundredthsOfInch(_margins[2].Value), _measures.ToHundredthsOfInch(_margins[3].Value));

        private static void AddRow(TableLayoutPanel layout, string label, Control control)
        {
            layout.Controls.Add(new Label { Text = label, AutoSize = true, Anchor = AnchorStyles.Left });
            layout.Controls.Add(control);
        }

        private sealed class PaperItem
        {
            public PaperItem(PaperSize size) => Size = size;

            public PaperSize Size { get; }

            public override string ToString() => Size.PaperName;
        }
    }
}
