using System;
using WelmeLio.Core.DynamicTable.ReportSource;

namespace WelmeLio.Editor.WinGUI.Forms.FillProcess.Editors
{
    /// <summary>
    /// Settings panel of the steps that read one source column of the row.
    /// </summary>
    public partial class RowProcEditor_SourceColumn : RowProcEditor_Base
    {
        public RowProcEditor_SourceColumn()
        {
            InitializeComponent();
        }

        //--------------------------------------------------------------------
        protected Column SourceColumn => (Column)cbSourceColumn.SelectedItem;

        //--------------------------------------------------------------------
        protected override void OnLoad(EventArgs e)
        {
            // The view is set before the editor is placed on the dialog, so it is there by now.
            foreach (Column col in ViewCurrent.Columns)
                cbSourceColumn.Items.Add(col);
            if (cbSourceColumn.Items.Count > 0)
                cbSourceColumn.SelectedIndex = 0;

            base.OnLoad(e);
        }
    }
}
