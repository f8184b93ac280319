/*
 * Adds a filter to a filter page from a dialog. The first parameter names the page and the second
 * gives a column index, with -1 meaning the last column hit. An empty name means the current host;
 * otherwise the named page is used, or a new page is created when none is found. The dialog is
 * seeded with an Equal filter; OK adds it to the chosen column's filter group and shows the page.
 * Cancel removes empty filter pages, including a page just created, and returns focus to the
 * source view.
 */
using System.Windows.Forms;

using WelmeLio.Core.DynamicTable.ReportSource;
using WelmeLio.Core.Forms.CommandStructure;
using WelmeLio.Core.Forms.CommandStructure.Interfaces;
using WelmeLio.Editor.WinGUI.ControlsView;
using WelmeLio.Editor.WinGUI.Forms.Presentation;

namespace WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdsViewFilter
{
    public class CmdFilterAdd : ICommand
    {
#region Constructor

        private CmdFilterAdd() { }

#endregion

#region Methods

        public bool Execute(ITarget target, object[] aobjParams)
        {
            Form_Main frmMain = (Form_Main) target.Control.FindForm();
            Control_View cviewSource = (Control_View) target.Control;
            string strViewName = (string) aobjParams[0];
            int iColumnIndex = (int) aobjParams[1];
            Control_ViewFilter cviewFilter;
            Control_ViewHost cviewHost;

            // Find or create filter page...
            if (string.IsNullOrEmpty( strViewName ))
                cviewHost = frmMain.GetCurrentHost();
            else
                cviewHost = frmMain.FindFilterPage( strViewName );

            // Both an empty name with no current host and an unknown name end here, so a fresh
            // page is always available to the dialog.
            if (cviewHost == null)
                cviewHost = frmMain.CreateNewFilterPage();

            cviewFilter = cviewHost.ReportView as Control_ViewFilter;
            // A host whose view is not a filter view is skipped, with no dialog shown.
            if (cviewFilter != null)
            {
                using (Form_Filter frmFilter = new Form_Filter())
                {
                    Filter ftrNew = null;
                    Column clmHeader;
                    object vValue = string.Empty;

                    // With -1 the column comes from the last hit, else from the index. The last
                    // hit value seeds the filter only when it lies in that column, with null
                    // mapped to an empty string.
                    if (iColumnIndex == -1)
                    {
                        clmHeader = cviewSource.LastColumnHit;
                    }
                    else
                    {
                        clmHeader = cviewSource.DataView.Columns[iColumnIndex];
                    }
                    // Example: index 3 with LastColumnIndexHit 3 seeds the last hit value; with
                    // LastColumnIndexHit 5 the seed stays an empty string.
                    if (iColumnIndex == -1 || iColumnIndex == cviewSource.LastColumnIndexHit)
                        vValue = cviewSource.LastValueHit ?? string.Empty;

                    frmFilter.CurrentSource = cviewFilter.DataView;
                    if (clmHeader != null)
                        frmFilter.Column = clmHeader;

                    // The column can be changed in the dialog only in the -1 case, so an explicit
                    // index pins the column.
                    frmFilter.ColumnEnabled = (iColumnIndex == -1);
                    frmFilter.FilterEdit = new Filter( Filter.Comparison.Equal, vValue );

                    if (frmFilter.ShowDialog() == DialogResult.OK)
                    {
                        ftrNew = frmFilter.FilterEdit;
                        // The column is read back from the dialog because the user may have
                        // changed it when the column choice was enabled.
                        clmHeader = frmFilter.Column;
                        cviewFilter.CurrentFilter[clmHeader].Add( ftrNew );
                        frmMain.ShowViewHost( cviewHost );
                    }
                    else
                    {
                        // Drops pages left without filters, such as one created above for this
                        // dialog.
                        frmMain.RemoveEmptyFilterPages();
                        frmMain.ActiveControl = cviewSource;
                    }
                }
            }
            
            return true;
        }

#endregion

#region Class Methods

        public static CommandState GetCommandState(ITarget target)
        {
            Control_View cview = target.Control as Control_View;

            // Enabled only for a view that has at least one column.
            if (cview?.DataView != null && cview.DataView.Columns.Count > 0)
                return CommandState.Enabled;
            else
                return CommandState.None;
        }

#endregion
    }

}
