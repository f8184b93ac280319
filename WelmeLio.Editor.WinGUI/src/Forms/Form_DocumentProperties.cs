using System;
using System.Linq;
using System.Windows.Forms;
using Editor.Shared.FormatList;
using WelmeLio.Core.Forms.Collections;
using WelmeLio.Core.Forms.Extensions;
using WelmeLio.Core.Forms.Windows;
using WelmeLio.Core.Text.TextFile;
using WelmeLio.Editor.WinGUI.Code.Document;

namespace WelmeLio.Editor.WinGUI.Forms
{
    /// <summary>
    /// Shows the document's file, and edits how the file is read: separator format, encoding and
    /// header row. Closes with Yes when a change needs the file read again.
    /// </summary>
    public partial class Form_DocumentProperties : Form
    {
        private DocumentFile _document;

        public Form_DocumentProperties()
        {
            InitializeComponent();

            TabOrderManager manTab = new TabOrderManager(this);
            manTab.AddControlAction(ControlExtensions.EnableDoubleBuffering);
            manTab.AddControlAction(ControlExtensions.ReplaceDefaultFont);
            manTab.SetTabOrder(TabOrderManager.TabScheme.AcrossFirst);
        }

        public DocumentFile Document
        {
            set { _document = value; }
        }

        private void Form_DocumentProperties_Load(object sender, EventArgs e)
        {
            tbFile.Text = _document.File.FileExists ? _document.DocumentPath : "(not saved)";

            // The document holds a copy of its format, so the list entry is found by ID; a format
            // since removed from the list is offered as it is.
            cbFormat.Items.AddRange(ExecutionContext.Current.SeparatorFormats.ValidSeparatorFormats().ToArray());
            SeparatorFormat sfCurrent = cbFormat.Items.Cast<SeparatorFormat>().FirstOrDefault(sf => sf.ID == _document.Format.ID);
            if (sfCurrent == null)
                cbFormat.Items.Insert(0, sfCurrent = _document.Format);
            cbFormat.SelectedItem = sfCurrent;

            foreach (TextFileEncoding.EncodingSupported enc in new[] {
                TextFileEncoding.EncodingSupported.ANSI, TextFileEncoding.EncodingSupported.ASCII,
                TextFileEncoding.EncodingSupported.UTF8WithoutBOM, TextFileEncoding.EncodingSupported.UTF7,
                TextFileEncoding.EncodingSupported.UTF8, TextFileEncoding.EncodingSupported.UTF16LE,
                TextFileEncoding.EncodingSupported.UTF16BE, TextFileEncoding.EncodingSupported.UTF32LE,
                TextFileEncoding.EncodingSupported.UTF32BE })
            {
                int nIndex = cbEncoding.Items.Add(new ListEntry(enc));
                if (enc == _document.TextEncoding)
                    cbEncoding.SelectedIndex = nIndex;
            }

            cbHasHeader.Checked = _document.HasHeader;
        }

        private void btnDone_Click(object sender, EventArgs e)
        {
            SeparatorFormat sfFormat = (SeparatorFormat)cbFormat.SelectedItem;
            var encoding = (TextFileEncoding.EncodingSupported)((ListEntry)cbEncoding.SelectedItem).Value;
            bool bChanged = false;

            if (sfFormat.ID != _document.Format.ID)
            {
                _document.UpdateFormat(sfFormat);
                bChanged = true;
            }
            if (encoding != _document.TextEncoding)
            {
                _document.TextEncoding = encoding;
                bChanged = true;
            }
            if (cbHasHeader.Checked != _document.HasHeader)
            {
                _document.HasHeader = cbHasHeader.Checked;
                bChanged = true;
            }

            // Only a document read from a file can be read again with the new settings.
            DialogResult = bChanged && _document.File.FileExists ? DialogResult.Yes : DialogResult.OK;
        }
    }
}
