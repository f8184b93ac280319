/*
 * Builds the about box in code: a logo, a bold title and a link label. Setting HTMLMessage expands
 * the product, company and feedback markers into anchors taken from the application settings. It
 * then turns the HTML into plain text and makes each anchor a clickable range that opens its
 * address.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using WelmeLio.ApplicationCore.Common;
using WelmeLio.Core.Forms.Controls.DocumentPreview;
using WelmeLio.Core.Forms.Windows;

namespace WelmeLio.ApplicationCore.Forms.Dialogs
{
    /// <summary>
    /// The about box: logo, product, version and a message in simple HTML. The markers
    /// &lt;%ProductAnchor%&gt;, &lt;%CompanyAnchor%&gt; and &lt;%MakeFeedbackURL('text')%&gt; become
    /// the product name, the company name and the text, each a link when the web address is set
    /// under "Application\Web" (ProductSite, CompanySite, FeedbackSite) in the application settings.
    /// </summary>
    public class AboutDialog : Form
    {
        private readonly PictureBox _logo = new() { Dock = DockStyle.Left, Width = 80, SizeMode = PictureBoxSizeMode.CenterImage };
        // No padding: Mono clips a padded LinkLabel's text.
        private readonly LinkLabel _message = new() { Dock = DockStyle.Fill };
        private readonly Label _title = new() { Dock = DockStyle.Top, Height = 44, Padding = new Padding(8), Font = new Font(SystemFonts.DefaultFont.FontFamily, 12f, FontStyle.Bold) };

        public AboutDialog()
        {
            var context = ExecutionContextCommon.Current;
            Text = "About " + context?.ProductName;
            // IsRole_LiteVisually is reached through ?., so its result is a nullable bool.
            // Comparing it with true adds " Lite" only when a context exists and reports an
            // evaluation copy. With no context, the null names concatenate as empty text.
            _title.Text = context?.ProductName + " " + context?.ProductVersion + (context?.IsRole_LiteVisually() == true ? " Lite" : string.Empty);
            ClientSize = new Size(520, 300);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = ShowInTaskbar = false;

            _message.LinkClicked += (s, e) => Functions.OpenURL((string)e.Link.LinkData);
            var ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
            buttons.Controls.Add(ok);
            // Docking lays out controls from the last one added back to the first. So the buttons
            // take the bottom, the logo the left, the title the top of what remains, and the
            // message fills the rest.
            Controls.Add(_message);
            Controls.Add(_title);
            Controls.Add(_logo);
            Controls.Add(buttons);
            AcceptButton = CancelButton = ok;
        }

        public Image AboutLogo
        {
            get => _logo.Image;
            set => _logo.Image = value;
        }

        public string HTMLMessage
        {
            set
            {
                var links = new List<HtmlText.Link>();
                _message.Text = HtmlText.ToPlainText(ExpandMarkers(value ?? string.Empty), links);
                // Earlier ranges are dropped first, so a later message keeps no links from an
                // earlier one. Each Href becomes the LinkData that the click handler opens.
                _message.Links.Clear();
                foreach (var link in links) _message.Links.Add(link.Start, link.Length, link.Href);
            }
        }

        private static string ExpandMarkers(string html)
        {
            var context = ExecutionContextCommon.Current;
            html = html.Replace("<%ProductAnchor%>", Anchor(context?.ProductName, "ProductSite"));
            html = html.Replace("<%CompanyAnchor%>", Anchor(context?.CompanyName, "CompanySite"));
            // For example, <%MakeFeedbackURL('Send feedback')%> becomes an anchor around "Send
            // feedback". The text cannot contain a single quote.
            return System.Text.RegularExpressions.Regex.Replace(html, @"<%MakeFeedbackURL\('(?<text>[^']*)'\)%>",
                m => Anchor(m.Groups["text"].Value, "FeedbackSite"));
        }

        private static string Anchor(string text, string siteSetting)
        {
            var site = ExecutionContextCommon.Current?.GetAppSetting(@"Application\Web", siteSetting, string.Empty);
            // With an empty setting or no context, the text comes back without a link.
            return string.IsNullOrEmpty(site) ? text : "<a href=\"" + site + "\">" + text + "</a>";
        }
    }
}
