using System;
using System.Windows.Forms;

namespace WelmeLio.Editor.Extensions
{
    /// <summary>Lists the extensions and edits the selected one's association and separators.</summary>
    internal class Form_Extensions : Form
    {
        private readonly ExtensionSeparatorCollection _extensions;

        private readonly ListBox lstExtensions = new() { Dock = DockStyle.Left, Width = 120, IntegralHeight = false };
        private readonly TextBox txtNew = new() { Width = 60 };
        private readonly CheckBox chkAscociateFile = new() { Text = "Associate file", AutoSize = true };
        private readonly TextBox txtFieldOpen = new() { Width = 60 };
        private readonly TextBox txtFieldClose = new() { Width = 60 };
        private readonly TextBox txtFieldSeparate = new() { Width = 60 };
        private readonly CheckBox chkAlwaysSurround = new() { Text = "Always surround", AutoSize = true };
        private readonly CheckBox chkHasHeader = new() { Text = "Has header", AutoSize = true };
        private readonly TableLayoutPanel pnlFields = new() { Dock = DockStyle.Fill, ColumnCount = 2, Padding = new Padding(8) };

        private bool _bShowing;

        public Form_Extensions(ExtensionSeparatorCollection extensions)
        {
            _extensions = extensions;

            Text = "File Extensions";
            ClientSize = new System.Drawing.Size(480, 260);
            StartPosition = FormStartPosition.CenterScreen;

            pnlFields.Controls.Add(chkAscociateFile, 1, 0);
            AddField("Field open:", txtFieldOpen, 1);
            AddField("Field close:", txtFieldClose, 2);
            AddField("Field separate:", txtFieldSeparate, 3);
            pnlFields.Controls.Add(chkAlwaysSurround, 1, 4);
            pnlFields.Controls.Add(chkHasHeader, 1, 5);

            var pnlButtons = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true };
            pnlButtons.Controls.Add(txtNew);
            pnlButtons.Controls.Add(MakeButton("Add", (s, e) => AddExtension()));
            pnlButtons.Controls.Add(MakeButton("Delete", (s, e) => DeleteExtension()));
            pnlButtons.Controls.Add(MakeButton("Reset", (s, e) => { _extensions.Reset(); ShowList(null); }));
            var btnSave = MakeButton("Save", (s, e) => { _extensions.Save(); Close(); });
            var btnCancel = MakeButton("Cancel", (s, e) => Close());
            pnlButtons.Controls.Add(btnSave);
            pnlButtons.Controls.Add(btnCancel);
            CancelButton = btnCancel;

            Controls.Add(pnlFields);
            Controls.Add(lstExtensions);
            Controls.Add(pnlButtons);

            lstExtensions.SelectedIndexChanged += (s, e) => ShowSelected();
            foreach (var control in new Control[] { chkAscociateFile, txtFieldOpen, txtFieldClose, txtFieldSeparate, chkAlwaysSurround, chkHasHeader })
            {
                if (control is CheckBox check) check.CheckedChanged += (s, e) => StoreSelected();
                else control.TextChanged += (s, e) => StoreSelected();
            }

            ShowList(null);
        }

        private ExtensionSeparator Selected => lstExtensions.SelectedItem as ExtensionSeparator;

        private void AddField(string label, Control control, int row)
        {
            pnlFields.Controls.Add(new Label { Text = label, AutoSize = true, Anchor = AnchorStyles.Left }, 0, row);
            pnlFields.Controls.Add(control, 1, row);
        }

        private static Button MakeButton(string text, EventHandler click)
        {
            var button = new Button { Text = text, AutoSize = true };
            button.Click += click;
            return button;
        }

        private void AddExtension()
        {
            if (ExtensionSeparator.CleanExtension(txtNew.Text).Length == 0) return;
            var added = _extensions.AddNew(txtNew.Text);
            txtNew.Clear();
            ShowList(added);
        }

        private void DeleteExtension()
        {
            if (Selected == null) return;
            _extensions.Delete(Selected.Extension);
            ShowList(null);
        }

        private void ShowList(ExtensionSeparator select)
        {
            lstExtensions.BeginUpdate();
            lstExtensions.Items.Clear();
            foreach (var extension in _extensions) lstExtensions.Items.Add(extension);
            lstExtensions.EndUpdate();
            if (select != null) lstExtensions.SelectedItem = select;
            else if (lstExtensions.Items.Count > 0) lstExtensions.SelectedIndex = 0;
            ShowSelected();
        }

        private void ShowSelected()
        {
            var item = Selected;
            _bShowing = true;
            pnlFields.Enabled = item != null;
            chkAscociateFile.Checked = item?.AscociateFile ?? false;
            txtFieldOpen.Text = item?.FieldOpen ?? string.Empty;
            txtFieldClose.Text = item?.FieldClose ?? string.Empty;
            txtFieldSeparate.Text = item?.FieldSeparate ?? string.Empty;
            chkAlwaysSurround.Checked = item?.AlwaysSurround ?? false;
            chkHasHeader.Checked = item?.HasHeader ?? false;
            _bShowing = false;
        }

        private void StoreSelected()
        {
            var item = Selected;
            if (_bShowing || item == null) return;
            item.AscociateFile = chkAscociateFile.Checked;
            item.FieldOpen = txtFieldOpen.Text;
            item.FieldClose = txtFieldClose.Text;
            item.FieldSeparate = txtFieldSeparate.Text;
            item.AlwaysSurround = chkAlwaysSurround.Checked;
            item.HasHeader = chkHasHeader.Checked;
        }
    }
}
