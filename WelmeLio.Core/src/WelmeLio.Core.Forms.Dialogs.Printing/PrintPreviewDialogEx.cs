using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace WelmeLio.Core.Forms.Dialogs.Printing
{
    /// <summary>A print preview whose Page Setup button can be answered by the caller (ShowPageSetup).</summary>
    public class PrintPreviewDialogEx : Form
    {
        /// <summary>
        /// Zoom factors offered after "Whole page". Combo item i maps to Zooms[i - 1], so the combo
        /// and this array must stay in the same order.
        /// </summary>
        private static readonly double[] Zooms = { 0.25, 0.5, 0.75, 1.0, 1.5, 2.0 };

        private readonly PrintPreviewControl _preview = new() { Dock = DockStyle.Fill, AutoZoom = true };
        private readonly ToolStripLabel _page = new();

        public PrintPreviewDialogEx()
        {
            Text = "Print Preview";
            ClientSize = new Size(800, 600);
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;

            var zoom = new ToolStripComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
            zoom.Items.Add("Whole page");
            // Labels are whole percentages: 0.25 gives "25%" and 1.5 gives "150%".
            foreach (var z in Zooms) zoom.Items.Add((int)(z * 100) + "%");
            zoom.SelectedIndex = 0;
            zoom.SelectedIndexChanged += (s, e) =>
            {
                // Index 0 is "Whole page". Every other index is offset by one into Zooms.
                if (zoom.SelectedIndex == 0) _preview.AutoZoom = true;
                else _preview.Zoom = Zooms[zoom.SelectedIndex - 1];
            };

            var tools = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden };
            tools.Items.Add(new ToolStripButton("Print...", null, (s, e) => Print()));
            tools.Items.Add(new ToolStripButton("Page Setup...", null, (s, e) => PageSetup()));
            tools.Items.Add(new ToolStripSeparator());
            tools.Items.Add(zoom);
            tools.Items.Add(new ToolStripSeparator());
            tools.Items.Add(new ToolStripButton("<", null, (s, e) => MovePage(-1)) { ToolTipText = "Previous page" });
            tools.Items.Add(_page);
            tools.Items.Add(new ToolStripButton(">", null, (s, e) => MovePage(1)) { ToolTipText = "Next page" });
            tools.Items.Add(new ToolStripSeparator());
            tools.Items.Add(new ToolStripButton("Close", null, (s, e) => Close()));

            // The fill-docked preview is added before the toolbar. The toolbar, added last, docks
            // first and the preview fills what is left.
            Controls.Add(_preview);
            Controls.Add(tools);
            UpdatePage();
        }

        /// <summary>Raised by the Page Setup button.</summary>
        public event EventHandler<ShowPageSetupEventArgs> ShowPageSetup;

        public PrintDocument Document
        {
            get => _preview.Document;
            set
            {
                _preview.Document = value;
                // A new document starts from its first page.
                _preview.StartPage = 0;
                UpdatePage();
            }
        }

        private void Print()
        {
            using var dialog = new PrintDialog { Document = Document, UseEXDialog = true };
            // Printing happens only when the dialog is confirmed with OK.
            if (dialog.ShowDialog(this) == DialogResult.OK) Document.Print();
        }

        private void PageSetup()
        {
            // A handler may show its own setup and set Shown. Otherwise the standard dialog is
            // shown. The preview is refreshed only when RefreshDocument ends up true, whether the
            // handler set it or the user pressed OK.
            var args = new ShowPageSetupEventArgs(Document);
            ShowPageSetup?.Invoke(this, args);
            if (!args.Shown)
            {
                using var dialog = new PageSetupDialog { Document = Document };
                args.RefreshDocument = dialog.ShowDialog(this) == DialogResult.OK;
            }

            if (args.RefreshDocument)
            {
                _preview.InvalidatePreview();
                UpdatePage();
            }
        }

        private void MovePage(int step)
        {
            // StartPage is clamped below at 0.
            _preview.StartPage = Math.Max(0, _preview.StartPage + step);
            UpdatePage();
        }

        /// <summary>
        /// StartPage is zero-based and the label is one-based: StartPage 0 shows "Page 1".
        /// </summary>
        private void UpdatePage() => _page.Text = "Page " + (_preview.StartPage + 1);
    }
}
