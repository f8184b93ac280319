using System;
using System.Drawing;
using System.Net;
using System.Windows.Forms;
using WelmeLio.ApplicationCore.Common;

namespace WelmeLio.ApplicationCore.Forms.Dialogs
{
    /// <summary>Lists the registered licence keys; a new key is registered only when the licence server accepts it.</summary>
    public class LicenseManageDialog : Form
    {
        private readonly ExecutionContextCommon _context = ExecutionContextCommon.Current;
        private readonly Label _edition = new() { Dock = DockStyle.Top, Height = 40, Padding = new Padding(6) };
        private readonly ListView _keys = new() { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, HideSelection = false };
        private readonly TextBox _newKey = new() { Width = 260 };
        private readonly Button _add = new() { Text = "Add" };
        private readonly Button _remove = new() { Text = "Remove" };
        private readonly Label _status = new() { Dock = DockStyle.Bottom, Height = 36, Padding = new Padding(6) };

        public LicenseManageDialog()
        {
            Text = "Manage Licences";
            ClientSize = new Size(520, 320);
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = ShowInTaskbar = false;

            _keys.Columns.Add("Licence key", 320);
            _keys.Columns.Add("State", 150);
            var entry = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34 };
            entry.Controls.Add(new Label { Text = "New key:", AutoSize = true, Padding = new Padding(0, 6, 0, 0) });
            entry.Controls.Add(_newKey);
            entry.Controls.Add(_add);
            entry.Controls.Add(_remove);
            var close = new Button { Text = "Close", DialogResult = DialogResult.OK };
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
            buttons.Controls.Add(close);

            Controls.Add(_keys);
            Controls.Add(_edition);
            Controls.Add(entry);
            Controls.Add(_status);
            Controls.Add(buttons);
            CancelButton = close;

            _add.Click += Add_Click;
            _remove.Click += Remove_Click;
            _newKey.TextChanged += (s, e) => UpdateButtons();
            _keys.SelectedIndexChanged += (s, e) => UpdateButtons();
            RefreshList();
        }

        private void Add_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            try
            {
                var reply = _context.AddLicense(_newKey.Text);
                _status.Text = reply.Accepted
                    ? "The key was accepted."
                    : "The licence server refused the key" + (string.IsNullOrEmpty(reply.Message) ? "." : ": " + reply.Message);
                if (reply.Accepted) _newKey.Clear();
            }
            catch (WebException ex)
            {
                _status.Text = "The licence server at " + LicenseText.LicenseServer(_context) + " could not be reached: " + ex.Message;
            }
            finally
            {
                Cursor = Cursors.Default;
            }
            RefreshList();
        }

        private void Remove_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem item in _keys.SelectedItems) _context.RemoveLicense(item.Text);
            _status.Text = "The key was removed.";
            RefreshList();
        }

        private void RefreshList()
        {
            _edition.Text = LicenseText.DescribeEdition(_context);
            _keys.Items.Clear();
            foreach (var key in _context.LicenseKeys)
            {
                var active = false;
                foreach (var license in _context.Licenses) active |= license.Key == key;
                _keys.Items.Add(new ListViewItem(new[] { key, active ? "Active" : "Not confirmed" }));
            }
            UpdateButtons();
        }

        private void UpdateButtons()
        {
            _add.Enabled = _newKey.Text.Trim().Length > 0;
            _remove.Enabled = _keys.SelectedItems.Count > 0;
        }
    }
}
