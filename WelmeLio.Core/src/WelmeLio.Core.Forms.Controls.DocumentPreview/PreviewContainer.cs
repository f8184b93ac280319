/*
 * Holds three child views that fill the control: a read-only text box, a scrolling panel with an
 * auto-sized LinkLabel, and a picture box. Show makes exactly one of them visible at a time.
 * ShowContent fills the text box, or for HTML converts the content through HtmlText.ToPlainText
 * and turns the returned ranges into LinkLabel links. OpenLink decides whether the string names an
 * existing file or an http/https address, then picks a view or passes the item to Functions.
 * Loaded pictures are copied, and the shown image is disposed along with the control.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using WelmeLio.Core.Forms.Windows;

namespace WelmeLio.Core.Forms.Controls.DocumentPreview
{
    /// <summary>
    /// Shows a piece of content: plain text, simple HTML (as text with working links), a picture
    /// file, the start of a text file, or a web address to open. With UseSystemPreview a linked
    /// file or address is handed to the program the system opens it with instead.
    /// </summary>
    public class PreviewContainer : UserControl
    {
        /// <summary>
        /// At most 1,048,576 characters (1 &lt;&lt; 20) of a text file are read and shown; the rest
        /// is cut off.
        /// </summary>
        private const int MaxFileChars = 1 << 20;
        private static readonly string[] ImageExtensions = { ".png", ".jpg", ".jpeg", ".gif", ".bmp", ".ico", ".tif", ".tiff" };

        private readonly TextBox _text = new() { Dock = DockStyle.Fill, Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, BorderStyle = BorderStyle.None };
        private readonly Panel _htmlPanel = new() { Dock = DockStyle.Fill, AutoScroll = true, BackColor = SystemColors.Window };
        private readonly LinkLabel _html = new() { AutoSize = true, Location = new Point(4, 4) };
        private readonly PictureBox _picture = new() { Dock = DockStyle.Fill, SizeMode = PictureBoxSizeMode.Zoom, BackColor = SystemColors.Window };

        public PreviewContainer()
        {
            // Each link's data is the href string that ShowContent stored for it.
            _html.LinkClicked += (s, e) => Functions.OpenURL((string)e.Link.LinkData);
            _htmlPanel.Controls.Add(_html);
            // Capping the label's width at the panel's client width minus the 4-pixel margin on
            // each side (never below 50) makes the auto-sized label wrap. A 300-pixel panel gives
            // a 292-pixel label. A height of 0 leaves the height free, and the panel scrolls when
            // the text is taller.
            _htmlPanel.Resize += (s, e) => _html.MaximumSize = new Size(Math.Max(50, _htmlPanel.ClientSize.Width - 8), 0);
            Controls.Add(_text);
            Controls.Add(_htmlPanel);
            Controls.Add(_picture);
            // Starts with the empty text box as the only visible view.
            ShowEmpty();
        }

        /// <summary>When true, OpenLink hands the file or address to the system's program.</summary>
        public bool UseSystemPreview { get; set; }

        /// <summary>Shows the file or web address the text names.</summary>
        public void OpenLink(string link)
        {
            link = (link ?? string.Empty).Trim();
            var isFile = File.Exists(link);
            // Only absolute http and https addresses count as web. A string that is also an
            // existing file is handled as a file first in the branches below.
            var isWeb = Uri.TryCreate(link, UriKind.Absolute, out var uri) && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps);

            // With UseSystemPreview set, the item goes to Functions.OpenFile, and this control
            // only shows the link as text.
            if (UseSystemPreview && (isFile || isWeb))
            {
                Functions.OpenFile(link);
                ShowContent(link, ContentDisplayType.Text);
            }
            else if (isFile && ImageExtensions.Contains(Path.GetExtension(link).ToLowerInvariant()))
            {
                // The picture case is chosen by file extension alone, compared in lower case.
                using (var stream = File.OpenRead(link)) ShowPicture(Image.FromStream(stream));
            }
            else if (isFile)
            {
                // Reads with the system's default encoding unless a byte order mark names another,
                // and keeps only the characters ReadBlock returned, up to MaxFileChars.
                using var reader = new StreamReader(link, Encoding.Default, true);
                var buffer = new char[MaxFileChars];
                ShowContent(new string(buffer, 0, reader.ReadBlock(buffer, 0, buffer.Length)), ContentDisplayType.Text);
            }
            else if (isWeb)
            {
                var encoded = System.Net.WebUtility.HtmlEncode(link);
                // The address is HTML-encoded for both the href and the link text. ToPlainText
                // decodes both again, so the label shows the original address as one link.
                ShowContent("<a href=\"" + encoded + "\">" + encoded + "</a>", ContentDisplayType.HTML);
            }
            else
            {
                ShowContent("'" + link + "' is neither a file nor a web address.", ContentDisplayType.Text);
            }
        }

        public void ShowContent(string content, ContentDisplayType type)
        {
            if (type == ContentDisplayType.HTML)
            {
                var links = new List<HtmlText.Link>();
                _html.Text = HtmlText.ToPlainText(content, links);
                _html.Links.Clear();
                foreach (var link in links) _html.Links.Add(link.Start, link.Length, link.Href);
                Show(_htmlPanel);
            }
            else
            {
                // Line endings are first made LF and then all made CRLF, so the text box breaks at
                // each one without doubling: "a\r\nb\nc" becomes "a\r\nb\r\nc".
                _text.Text = (content ?? string.Empty).Replace("\r\n", "\n").Replace("\n", "\r\n");
                Show(_text);
            }
        }

        public void ShowEmpty()
        {
            _text.Text = string.Empty;
            Show(_text);
        }

        private void ShowPicture(Image image)
        {
            // The stream is closed after loading, so the picture keeps its own copy.
            var old = _picture.Image;
            // The new image is set before the old one is disposed, and the loaded image is freed
            // as soon as it has been copied.
            _picture.Image = new Bitmap(image);
            image.Dispose();
            old?.Dispose();
            Show(_picture);
        }

        private void Show(Control visible)
        {
            foreach (Control control in Controls) control.Visible = control == visible;
        }

        protected override void Dispose(bool disposing)
        {
            // The picture box's image was created by ShowPicture, so it is freed here together
            // with the control.
            if (disposing) _picture.Image?.Dispose();
            base.Dispose(disposing);
        }
    }
}
