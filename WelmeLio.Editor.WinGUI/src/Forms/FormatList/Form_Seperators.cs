using System;
using System.Windows.Forms;
using WelmeLio.Core.Forms.Extensions;
using WelmeLio.Core.Forms.Windows;

namespace WelmeLio.Editor.WinGUI.Forms.FormatList
{
    /// <summary>
    /// Edits the list of separator formats. The work is done on a copy, which replaces the
    /// program's list and is saved on OK.
    /// </summary>
    public partial class Form_Seperators : Form
    {
        public Form_Seperators()
        {
            InitializeComponent();

            TabOrderManager manTab = new TabOrderManager(this);
            manTab.AddControlAction(ControlExtensions.EnableDoubleBuffering);
            manTab.AddControlAction(ControlExtensions.ReplaceDefaultFont);
            manTab.SetTabOrder(TabOrderManager.TabScheme.AcrossFirst);
        }

        private void Form_Seperators_Load(object sender, EventArgs e)
        {
            control_EditSeparatorFormats.ExternalFormats = ExecutionContext.Current.SeparatorFormats;
        }

        private void btnDone_Click(object sender, EventArgs e)
        {
            control_EditSeparatorFormats.ApplyChanges();
            ExecutionContext.Current.SaveSeparatorFormats();
        }
    }
}
