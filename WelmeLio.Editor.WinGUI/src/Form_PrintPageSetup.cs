/*
 * Edits the six header and footer sector texts of a PrinterHeaderFooter on the print-details tab,
 * with read-only boxes beside them showing each sector's resolved text. Assigning HeaderFooter
 * rebuilds the token drop-down from the resolver's token names and copies the sector strings into
 * the edit boxes. Each edit writes all six boxes back to the object and refreshes the preview. The
 * _bLoading flag, set only inside DataToControls, keeps the TextChanged handlers from writing
 * half-filled boxes back while the object is being copied in. Closing the form assigns null, which
 * empties the boxes and the token menu.
 */
using System.Windows.Forms;
using WelmeLio.Core.DynamicTable.GUI.ReportOutput;

namespace WelmeLio.Editor.WinGUI
{
    public partial class Form_PrintPageSetup : WelmeLio.Core.Forms.Dialogs.Printing.PageSetupDialogEx
    {
        #region construction and destruction

        public Form_PrintPageSetup()
        {
            this.InitializeComponent();
        }

        #endregion construction and destruction

        #region properties

        public PrinterHeaderFooter HeaderFooter
        {
            get
            {
                return _headerFooter;
            }
            set
            {
                // Reassigning an equal object is a no-op, so the token menu and boxes are not
                // rebuilt.
                if (!object.Equals(_headerFooter, value))
                {
                    _headerFooter = value;

                    OpenAvailableTokens();

                    // The boxes are filled with _bLoading set, so the preview boxes keep their old
                    // text until Load, Reset or a later edit calls UpdatePreview.
                    DataToControls();
                }
            }
        }

        private PrinterHeaderFooter _headerFooter;

        private TextBox _textBoxLastFocus;

        #endregion properties

        #region event-handler

        private void Form_PrintPageSetup_Load(object sender, System.EventArgs e)
        {
            // Until an edit box has been entered, _textBoxLastFocus is null and UpdateGUI leaves
            // the token button disabled.
            this.UpdatePreview();

            this.UpdateGUI();
        }

        private void Form_PrintPageSetup_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.HeaderFooter = null;
        }

        private void tsbRest_Click(object sender, System.EventArgs e)
        {
            if (_headerFooter != null)
            {
                // Reloading the boxes is suppressed from updating the preview, so the preview is
                // refreshed explicitly afterwards.
                _headerFooter.ApplyStandardConfig();

                this.DataToControls();
                this.UpdatePreview();
            }
        }

        /// <summary>
        /// Writes into the last edit box the user entered, since the menu click itself takes focus
        /// away from it. Setting Text fires TextChanged, which refreshes the preview.
        /// </summary>
        private void InsertToken_Click(object sender, System.EventArgs e)
        {
            if (_textBoxLastFocus != null)
            {
                ToolStripMenuItem senderTSMI = sender as ToolStripMenuItem;

                string strToken = senderTSMI.Tag as string;
                if (!string.IsNullOrEmpty(strToken))
                {
                    int iSelectionStart = _textBoxLastFocus.SelectionStart;
                    bool bSelectionLength = (_textBoxLastFocus.SelectionLength > 0);

                    strToken = "<%" + strToken + "%>";
                    // A selection is replaced by the wrapped token. For example, text "abcdef"
                    // with SelectionStart 2 and SelectionLength 2 becomes "abef", then "ab<%X%>ef"
                    // for tag "X".
                    string strTotal = bSelectionLength ? _textBoxLastFocus.Text.Remove(iSelectionStart, _textBoxLastFocus.SelectionLength) : _textBoxLastFocus.Text;

                    _textBoxLastFocus.Text = strTotal.Insert(iSelectionStart, strToken);

                    // Only when a selection was replaced is the inserted token selected again,
                    // here 2 to 7.
                    if (bSelectionLength)
                    {
                        _textBoxLastFocus.SelectionStart = iSelectionStart;
                        _textBoxLastFocus.SelectionLength = strToken.Length;
                    }
                }
            }
        }

        private void HeaderFooter_Enter(object sender, System.EventArgs e)
        {
            // The field keeps this box after focus leaves, so later token inserts still target it.
            _textBoxLastFocus = sender as TextBox;

            this.UpdateGUI();
        }

        private void HeaderFooter_TextChanged(object sender, System.EventArgs e)
        {
            this.UpdatePreview();
        }

        #endregion event-handler

        #region functions

        private void UpdateGUI()
        {
            tsdbTokens.Enabled = (null != _textBoxLastFocus);
        }

        private void OpenAvailableTokens()
        {
            // Old items are unhooked and removed first, so repeated assignments don't stack
            // duplicate menu entries.
            this.CloseAvailableTokens();

            if (_headerFooter != null)
            {
                foreach (string strName in _headerFooter.Resolver.ListTokenNames(null))
                {
                    ToolStripMenuItem tsmi = new ToolStripMenuItem(strName);
                    // The token name rides in Tag so InsertToken_Click can read it back without
                    // parsing the menu text.
                    tsmi.Tag = strName;
                    tsmi.Click += InsertToken_Click;

                    tsdbTokens.DropDownItems.Add(tsmi);
                }
            }
        }

        private void CloseAvailableTokens()
        {
            foreach (ToolStripMenuItem tsmi in tsdbTokens.DropDownItems)
            {
                tsmi.Click -= InsertToken_Click;
            }

            tsdbTokens.DropDownItems.Clear();
        }

        private void UpdatePreview()
        {
            // Skips work while DataToControls is filling boxes one by one; otherwise the first
            // TextChanged would write the still-old remaining boxes back over the object's
            // sectors.
            if (_bLoading)
            {
                return;
            }

            if (_headerFooter != null)
            {
                // Box contents must be pushed into the object before GetSectorText is read, or the
                // preview would show the text from before this edit.
                this.ControlsToData();

                tbHeadLeftPrev.Text = _headerFooter.GetSectorText(PrinterHeaderFooter.PageSector.HeaderLeft);
                tbHeadMiddlePrev.Text = _headerFooter.GetSectorText(PrinterHeaderFooter.PageSector.HeaderMiddle);
                tbHeadRightPrev.Text = _headerFooter.GetSectorText(PrinterHeaderFooter.PageSector.HeaderRight);

                tbFootLeftPrev.Text = _headerFooter.GetSectorText(PrinterHeaderFooter.PageSector.FooterLeft);
                tbFootMiddlePrev.Text = _headerFooter.GetSectorText(PrinterHeaderFooter.PageSector.FooterMiddle);
                tbFootRightPrev.Text = _headerFooter.GetSectorText(PrinterHeaderFooter.PageSector.FooterRight);
            }
            else
            {
                tbHeadLeftPrev.Text = string.Empty;
                tbHeadMiddlePrev.Text = string.Empty;
                tbHeadRightPrev.Text = string.Empty;

                tbFootLeftPrev.Text = string.Empty;
                tbFootMiddlePrev.Text = string.Empty;
                tbFootRightPrev.Text = string.Empty;
            }
        }

        /// <summary>
        /// Sets the boxes from the object; pair it with an explicit UpdatePreview when the preview
        /// must match.
        /// </summary>
        private void DataToControls()
        {
            _bLoading = true;

            if (_headerFooter != null)
            {
                tbHeadLeft.Text = _headerFooter[PrinterHeaderFooter.PageSector.HeaderLeft];
                tbHeadMiddle.Text = _headerFooter[PrinterHeaderFooter.PageSector.HeaderMiddle];
                tbHeadRight.Text = _headerFooter[PrinterHeaderFooter.PageSector.HeaderRight];

                tbFootLeft.Text = _headerFooter[PrinterHeaderFooter.PageSector.FooterLeft];
                tbFootMiddle.Text = _headerFooter[PrinterHeaderFooter.PageSector.FooterMiddle];
                tbFootRight.Text = _headerFooter[PrinterHeaderFooter.PageSector.FooterRight];
            }
            else
            {
                tbHeadLeft.Text = string.Empty;
                tbHeadMiddle.Text = string.Empty;
                tbHeadRight.Text = string.Empty;

                tbFootLeft.Text = string.Empty;
                tbFootMiddle.Text = string.Empty;
                tbFootRight.Text = string.Empty;
            }

            _bLoading = false;
        }

        private void ControlsToData()
        {
            // Copies all six boxes on every call, so a single keystroke rewrites every sector, not
            // just the one edited.
            if (_headerFooter != null)
            {
                _headerFooter[PrinterHeaderFooter.PageSector.HeaderLeft] = tbHeadLeft.Text;
                _headerFooter[PrinterHeaderFooter.PageSector.HeaderMiddle] = tbHeadMiddle.Text;
                _headerFooter[PrinterHeaderFooter.PageSector.HeaderRight] = tbHeadRight.Text;

                _headerFooter[PrinterHeaderFooter.PageSector.FooterLeft] = tbFootLeft.Text;
                _headerFooter[PrinterHeaderFooter.PageSector.FooterMiddle] = tbFootMiddle.Text;
                _headerFooter[PrinterHeaderFooter.PageSector.FooterRight] = tbFootRight.Text;
            }
        }

        #endregion functions
    }
}
