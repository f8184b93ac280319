/*
 * Removes every filter on one column from a filter page, then clears filter pages left empty. The
 * first parameter names the page, or empty for the current host, and the second indexes the filter
 * view's columns.
 */
using WelmeLio.Core.Forms.CommandStructure.Interfaces;
using WelmeLio.Editor.WinGUI.ControlsView;

namespace WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdsViewFilter
{
    public class CmdFilterRemove : ICommand
    {
#region Constructor

        private CmdFilterRemove() { }

#endregion

#region Methods

        public bool Execute(ITarget target, object[] aobjParams)
        {
            Form_Main frmMain = (Form_Main) target.Control.FindForm();
            Control_ViewFilter cviewFilter;
            string strViewName = (string) aobjParams[0];
            int iColumnIndex = (int) aobjParams[1];
            Control_ViewHost cviewHost;

            // No page is created here: a missing page yields no host at all.
            if (string.IsNullOrEmpty( strViewName ))
                cviewHost = frmMain.GetCurrentHost();
            else
                cviewHost = frmMain.FindFilterPage( strViewName );

            cviewFilter = cviewHost.ReportView as Control_ViewFilter; // Could be null in some cases
            if (cviewFilter != null)
            {
                var colCollect = cviewFilter.DataView.Columns;
                // The index selects from the filter view's own columns; removing the column's
                // filters may leave the page empty, which the next call clears.
                cviewFilter.CurrentFilter.Remove( colCollect[iColumnIndex] );
                frmMain.RemoveEmptyFilterPages();
            }

            return true;
        }

#endregion
    }
}
