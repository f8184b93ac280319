/*
 * Find-next command for grids backed by a ViewTable. It takes a GridSearchInstance as the first
 * parameter; when that instance's target has a ViewTable data source, it asks the instance to find
 * the next match and returns true, and otherwise returns false.
 */
using System.Windows.Forms;

using WelmeLio.Core.Forms.CommandStructure.Commands;
using WelmeLio.Core.Forms.CommandStructure.Extension;
using WelmeLio.Core.Forms.CommandStructure.Interfaces;

using WelmeLio.Editor.WinGUI.Forms;

using WelmeLio.Core.DynamicTable.ReportSource.Views;
using WelmeLio.Core.DynamicTable.ReportSource;

namespace WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdsView
{
    public class CmdFindNextView : CmdFindNext
    {
        public override bool Execute(ITarget target, object[] aobjParams)
        {
            GridSearchInstance objGSI = aobjParams.GetParameterAt<GridSearchInstance>(0, null);
			if (objGSI != null && objGSI.Target.DataSource as ViewTable != null)
            {
                objGSI.OnFindNext();
                return true;
            }

            return false;
        }
    }
}
