/*
 * Edits the six header and footer sector texts of a PrinterHeaderFooter on the page-setup dialog
 * and shows, beside each, a read-only preview of what GetSectorText returns for it. Assigning
 * HeaderFooter rebuilds the Insert Token menu from the object's resolver and fills the edit boxes.
 * Any edit then copies all six boxes back into the object and refreshes the six previews. The last
 * edit box to get focus is where menu tokens are inserted.
 */
using System;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Windows.Forms;

using WelmeLio.Core.DynamicTable.Grid.ReportOutput;
using WelmeLio.Core.Forms.Controls;
using WelmeLio.Core.Forms.Dialogs.Printing;

namespace WelmeLio.Editor.WinGUI.Forms.Presentation {
    public partial class Form_PrintPageSetup : PageSetupDialogEx {
        /// <summary>
        /// Object being edited; while it is null, the edit boxes, previews and token menu stay
        /// empty.
        /// </summary>
        private PrinterHeaderFooter _headerFooter = null;
        /// <summary>
        /// Stays set after focus moves to the tool strip, so a token click still knows its target;
        /// while it is null the token button is disabled.
        /// </summary>
        private TextBox _textBoxLastFocus = null;
        /// <summary>
        /// True only while DataToControls fills the boxes, so the TextChanged each assignment
        /// raises does not copy a half-filled set of boxes back into _headerFooter.
        /// </summary>
        private bool _bLoading = false;

        public Form_PrintPageSetup() {
            InitializeComponent();
        }

        public PrinterHeaderFooter HeaderFooter {
            get {
                return _headerFooter;
            }
            set {
                // Reassigning an equal object does nothing, so it neither reloads the boxes nor
                // rebuilds the menu.
                if (!Object.Equals(_headerFooter, value)) {
                    _headerFooter = value;
                    OpenAvailableTokens();
                    DataToControls();
                }
            }
        }

        private void Form_PrintPageSetup_Load(object sender, EventArgs e) {
            UpdatePreview();
            UpdateGUI();
        }

        /// <summary>
        /// Clearing the object on close unhooks the token menu handlers and empties the boxes.
        /// </summary>
        private void Form_PrintPageSetup_FormClosing(object sender, FormClosingEventArgs e) {
            HeaderFooter = null;
        }

        /// <summary>
        /// DataToControls alone would not refresh the previews, because UpdatePreview is suppressed
        /// while it runs, hence the explicit UpdatePreview afterwards.
        /// </summary>
        private void tsbRest_Click(object sender, EventArgs e) {
            if (_headerFooter != null) {
                _headerFooter.ApplyStandardConfig();
                DataToControls();
                UpdatePreview();
            }
        }

        /// <summary>
        /// Wraps the item's Tag in &lt;% %&gt;. Example: text "Page " with the caret at 5, no
        /// selection and Tag "N" gives "Page &lt;%N%&gt;" with the caret at 10. With a selection,
        /// the selected characters are replaced and the inserted token is left selected. Setting
        /// Text raises TextChanged, which refreshes the preview.
        /// </summary>
        private void InsertToken_Click(object sender, EventArgs e) {
            if (_textBoxLastFocus != null) {
                String strTag = (sender as ToolStripMenuItem).Tag as String;
                if (!String.IsNullOrEmpty(strTag)) {
                    Int32 iStart = _textBoxLastFocus.SelectionStart;
                    Boolean bNewText = _textBoxLastFocus.SelectionLength > 0;
                    strTag = "<%" + strTag + "%>";
                    String strExisting = bNewText ? _textBoxLastFocus.Text.Remove(iStart, _textBoxLastFocus.SelectionLength) : _textBoxLastFocus.Text;
                    _textBoxLastFocus.Text = strExisting.Insert(iStart, strTag);
                    if (bNewText) {
                        _textBoxLastFocus.SelectionStart = iStart;
                        _textBoxLastFocus.SelectionLength = strTag.Length;
                    }
                    else {
                        _textBoxLastFocus.SelectionStart = iStart + strTag.Length;
                    }
                }
            }
        }

        private void HeaderFooter_Enter(object sender, EventArgs e) {
            _textBoxLastFocus = sender as TextBox;
            UpdateGUI();
        }

        private void HeaderFooter_TextChanged(object sender, EventArgs e) {
            UpdatePreview();
        }

        private void UpdateGUI() {
            tsdbTokens.Enabled = _textBoxLastFocus != null;
        }

        /// <summary>
        /// Clears the old items first, so repeated assignments don't stack items or handlers; each
        /// item's Tag carries the token name read by InsertToken_Click.
        /// </summary>
        private void OpenAvailableTokens() {
            CloseAvailableTokens();
            if (_headerFooter != null) {
                foreach (String strTag in _headerFooter.Resolver.ListTokenNames(null)) {
                    ToolStripMenuItem ts = new ToolStripMenuItem(strTag);
                    ts.Tag = strTag;
                    ts.Click += InsertToken_Click;
                    tsdbTokens.DropDownItems.Add(ts);
                }
            }
        }

        /// <summary>
        /// Handlers are removed before the items are dropped; the cast relies on the dropdown
        /// holding only items OpenAvailableTokens added.
        /// </summary>
        private void CloseAvailableTokens() {
            foreach (Object obj in tsdbTokens.DropDownItems) {
                (obj as ToolStripMenuItem).Click -= InsertToken_Click;
            }
            tsdbTokens.DropDownItems.Clear();
        }

        /// <summary>
        /// Copies the boxes into the object before reading the previews, so each preview reflects
        /// the current edits.
        /// </summary>
        private void UpdatePreview() {
            if (_bLoading) {
                return;
            }
            if (_headerFooter != null) {
                ControlsToData();
                tbHeadLeftPrev.Text = _headerFooter.GetSectorText(PrinterHeaderFooter.PageSector.HeaderLeft);
                tbHeadMiddlePrev.Text = _headerFooter.GetSectorText(PrinterHeaderFooter.PageSector.HeaderMiddle);
                tbHeadRightPrev.Text = _headerFooter.GetSectorText(PrinterHeaderFooter.PageSector.HeaderRight);
                tbFootLeftPrev.Text = _headerFooter.GetSectorText(PrinterHeaderFooter.PageSector.FooterLeft);
                tbFootMiddlePrev.Text = _headerFooter.GetSectorText(PrinterHeaderFooter.PageSector.FooterMiddle);
                tbFootRightPrev.Text = _headerFooter.GetSectorText(PrinterHeaderFooter.PageSector.FooterRight);
            }
            else {
                tbHeadLeftPrev.Text = String.Empty;
                tbHeadMiddlePrev.Text = String.Empty;
                tbHeadRightPrev.Text = String.Empty;
                tbFootLeftPrev.Text = String.Empty;
                tbFootMiddlePrev.Text = String.Empty;
                tbFootRightPrev.Text = String.Empty;
            }
        }

        private void DataToControls() {
            _bLoading = true;
            if (_headerFooter != null) {
                tbHeadLeft.Text = _headerFooter[PrinterHeaderFooter.PageSector.HeaderLeft];
                tbHeadMiddle.Text = _headerFooter[PrinterHeaderFooter.PageSector.HeaderMiddle];
                tbHeadRight.Text = _headerFooter[PrinterHeaderFooter.PageSector.HeaderRight];
                tbFootLeft.Text = _headerFooter[PrinterHeaderFooter.PageSector.FooterLeft];
                tbFootMiddle.Text = _headerFooter[PrinterHeaderFooter.PageSector.FooterMiddle];
                tbFootRight.Text = _headerFooter[PrinterHeaderFooter.PageSector.FooterRight];
            }
            else {
                tbHeadLeft.Text = String.Empty;
                tbHeadMiddle.Text = String.Empty;
                tbHeadRight.Text = String.Empty;
                tbFootLeft.Text = String.Empty;
                tbFootMiddle.Text = String.Empty;
                tbFootRight.Text = String.Empty;
            }
            _bLoading = false;
        }

        /// <summary>
        /// Writes all six sectors on every call, whichever box changed.
        /// </summary>
        private void ControlsToData() {
            if (_headerFooter != null) {
                _headerFooter[PrinterHeaderFooter.PageSector.HeaderLeft] = tbHeadLeft.Text;
                _headerFooter[PrinterHeaderFooter.PageSector.HeaderMiddle] = tbHeadMiddle.Text;
                _headerFooter[PrinterHeaderFooter.PageSector.HeaderRight] = tbHeadRight.Text;
                _headerFooter[PrinterHeaderFooter.PageSector.FooterLeft] = tbFootLeft.Text;
                _headerFooter[PrinterHeaderFooter.PageSector.FooterMiddle] = tbFootMiddle.Text;
                _headerFooter[PrinterHeaderFooter.PageSector.FooterRight] = tbFootRight.Text;
            }
        }
    }
}
