/*
 * A dialog that shows a caller-set message above a column picker, and enables its OK button only
 * while at least one column is picked. Callers set Message and Columns before showing it and read
 * SelectedColumns afterwards. Form_RowRemoveDuplicate derives from it and adds its own checkbox.
 */
using System;
using System.Windows.Forms;
using WelmeLio.Core.DynamicTable.Interfaces;
using WelmeLio.Core.DynamicTable.ReportSource;
using WelmeLio.Core.Forms.Extensions;
using WelmeLio.Core.Forms.Windows;

namespace WelmeLio.Editor.WinGUI.Forms.EditJob
{
    /// <summary>
    /// Asks for a set of columns; the message says what they are used for.
    /// </summary>
    public partial class Form_ColumnSelect : Form
    {
        public Form_ColumnSelect()
        {
            InitializeComponent();

            TabOrderManager manTab = new TabOrderManager(this);
            manTab.AddControlAction(ControlExtensions.EnableDoubleBuffering);
            manTab.AddControlAction(ControlExtensions.ReplaceDefaultFont);
            manTab.SetTabOrder(TabOrderManager.TabScheme.AcrossFirst);
        }

        public string Message
        {
            set { lblMessage.Text = value; }
        }

        public IColumnCollection Columns
        {
            set { control_ColumnSelect.Columns = value; }
        }

        /// <summary>
        /// Passes through the picker's current selection and does not check how the dialog was
        /// closed.
        /// </summary>
        public Column[] SelectedColumns
        {
            get { return control_ColumnSelect.SelectedColumns; }
        }

        private void Form_ColumnSelect_Load(object sender, EventArgs e)
        {
            UpdateGUI();
        }

        private void control_ColumnSelect_SelectionChanged(object sender, EventArgs e)
        {
            UpdateGUI();
        }

        /// <summary>
        /// Runs on load and after each selection change, so OK's enabled state follows the picker.
        /// </summary>
        private void UpdateGUI()
        {
            // OK needs at least one column.
            btnDone.Enabled = control_ColumnSelect.SelectedColumnCount > 0;
        }
    }
}
