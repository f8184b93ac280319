using WelmeLio.Core.DynamicTable.Interfaces;
using WelmeLio.Editor.WinGUI.Forms.FillProcess.Actors;

namespace WelmeLio.Editor.WinGUI.Forms.FillProcess.Editors
{
    /// <summary>
    /// Settings for numbering the rows: a start value and a step, counted up or down.
    /// </summary>
    public partial class RowProcEditor_NumberStep : RowProcEditor_Base
    {
        public RowProcEditor_NumberStep()
        {
            InitializeComponent();
        }

        //--------------------------------------------------------------------
        public override IRowProcessor CreateProcessor()
        {
            return new RowProcessor_NumberStep((int)nudStart.Value, (int)nudStep.Value, !cbDescending.Checked);
        }
    }
}
