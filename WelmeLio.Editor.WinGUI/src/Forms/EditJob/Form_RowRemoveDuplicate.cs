namespace WelmeLio.Editor.WinGUI.Forms.EditJob
{
    /// <summary>
    /// Asks for the key columns that make rows duplicates, and whether text case counts.
    /// </summary>
    public partial class Form_RowRemoveDuplicate : Form_ColumnSelect
    {
        public Form_RowRemoveDuplicate()
        {
            InitializeComponent();
        }

        public bool MatchCase
        {
            get { return cbMatchCase.Checked; }
        }
    }
}
