/*
 * Collects the options for merging rows: columns to merge, the key columns that identify rows, all
 * or selected rows, case matching and a separator. The caller sets Columns, and optionally
 * KeyColumns and SelectedRows, before showing the dialog, then reads the properties once it
 * returns OK. On load, stored separator settings replace the designer values, and the Merge button
 * saves them again. Row scope, case matching and key columns are not stored.
 */
using WelmeLio.ApplicationCore.Forms;
using WelmeLio.Core.DynamicTable.Interfaces;
using WelmeLio.Core.DynamicTable.ReportSource;
using System;
using System.Windows.Forms;
using WelmeLio.Editor.WinGUI.Controls;
using static WelmeLio.Core.Forms.Extensions.ControlExtensions;
using WelmeLio.Core.Forms.Windows;

namespace WelmeLio.Editor.WinGUI
{
    public partial class Form_RowMerge : Form
    {
        public Form_RowMerge()
        {
            InitializeComponent();

            var taborder = new TabOrderManager(this);
            taborder.AddControlAction(EnableDoubleBuffering);
            taborder.AddControlAction(ReplaceDefaultFont);
            taborder.SetTabOrder(TabOrderManager.TabScheme.AcrossFirst);
        }

        /// <summary>
        /// Columns and KeyColumns pass straight through to the column picker, where the designer
        /// starts KeyColumns as an empty array.
        /// </summary>
        public IColumnCollection Columns { get => control_ColumnSelect.Columns; set => control_ColumnSelect.Columns = value; }
        /// <summary>
        /// False means the All rows button is chosen, which the designer checks by default.
        /// </summary>
        public bool SelectedRows { get => rbRowsSelected.Checked; set => rbRowsSelected.Checked = value; }
        public Column[] KeyColumns { get => control_ColumnSelect.SelectedColumns; set => control_ColumnSelect.SelectedColumns = value; }
        public string Separator => tbSperator.Text;
        public bool MatchCase => chkMatchCase.Checked;

        private void Form_RowMerge_Load(object sender, EventArgs e)
        {
            Settings_Load();
            UpdateGUI();
        }

        private void Form_RowMerge_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        private void btnDone_Click(object sender, EventArgs e)
        {
            // Merge carries DialogResult OK, so the form closes after this save; Cancel closes
            // without saving.
            Settings_Save();
        }

        private void control_ColumnSelect_SelectionChanged(object sender, EventArgs e)
        {
            UpdateGUI();
        }

        private void tbSperator_TextChanged(object sender, EventArgs e)
        {
            UpdateGUI();
        }

        private void UpdateGUI()
        {
            var columnsSelected = control_ColumnSelect.SelectedColumnCount;
        }

        private void ShowHelp(Control cntrlSource, string strHelpID)
        {
            if (Owner is Form_Main main)
                main.Help_Required(this);
        }

        private void Settings_Load()
        {
            // Load and save must use the same path and key names, or stored values are never found
            // again.
            var settings = ExecutionContext.Current.UserSettings.AddPath(@"Dialog\RowMerge");

            // Load runs after the designer values are set, so stored settings replace them. The
            // fallbacks match the designer's "," and Characters kind.
            tbSperator.SeparatorText = settings.GetValue<string>("Separator", ",");
            tbSperator.SeparatorClass = settings.GetValue<Control_Separator.Class>("SeparatorClass", Control_Separator.Class.Characters);
        }

        private void Settings_Save()
        {
            var settings = ExecutionContext.Current.UserSettings.AddPath(@"Dialog\RowMerge");

            settings["Separator"] = tbSperator.SeparatorText;
            settings["SeparatorClass"] = tbSperator.SeparatorClass;
        }
    }
}
