/*
 * Edits one existing filter, passed as the first parameter, on the current host's filter view. The
 * dialog opens with that filter's column locked. After the dialog, Cancel changes nothing, OK
 * replaces the old filter with the edited one, and any other result removes it. Events on the
 * filter group are held across the remove and add so both happen before they are released.
 */
using System.Windows.Forms;
using WelmeLio.Core.DynamicTable.ReportSource;
using WelmeLio.Core.DynamicTable.ReportSource.Views;
using WelmeLio.Core.Forms.CommandStructure;
using WelmeLio.Core.Forms.CommandStructure.Interfaces;
using WelmeLio.Editor.WinGUI.ControlsView;
using WelmeLio.Editor.WinGUI.Forms.Presentation;

namespace WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdsViewFilter
{
    public class CmdFilterEdit : ICommand
    {
#region Constructor

        private CmdFilterEdit() { }

#endregion

#region Methods

        public bool Execute(ITarget target, object[] aobjParams)
        {
            Form_Main frmMain = (Form_Main) target.Control.FindForm();
            Control_ViewFilter cviewFilter = (Control_ViewFilter) target.Control;
            Filter ftrEdit = (Filter)aobjParams[0];

            // The view is taken again from the current host, replacing the one cast from the
            // target, and a non-filter view skips the edit.
            cviewFilter = frmMain.GetCurrentHost().ReportView as Control_ViewFilter;

            if (cviewFilter != null)
            {
                Column clmCurrent;
                DialogResult dlResult;
                ViewFilter vFilter = (ViewFilter)(cviewFilter.DataView);

                using (Form_Filter editFilter = new Form_Filter())
                {
                    // The column comes from the filter's owning group, and the dialog keeps it
                    // fixed with ColumnEnabled false.
                    clmCurrent = ftrEdit.Owner.Column;

                    editFilter.CurrentSource = cviewFilter.DataView;
                    editFilter.Column = clmCurrent;
                    editFilter.ColumnEnabled = false;
                    editFilter.FilterEdit = ftrEdit;

                    dlResult = editFilter.ShowDialog();
                    // Every non-Cancel result removes the old filter; only OK adds the edited one
                    // back, so another result such as Abort leaves it removed.
                    if (dlResult != DialogResult.Cancel)
                    {
                        vFilter.Filter.HoldEvents = true;

                        vFilter.Filter[clmCurrent].Remove( ftrEdit );
                        if (dlResult == DialogResult.OK)
                        {
                            vFilter.Filter[clmCurrent].Add( editFilter.FilterEdit );
                        }
                        // Events are released only after both the remove and the optional add have
                        // run.
                        vFilter.Filter.HoldEvents = false;
                    }
                }
            }

            return true;
        }

#endregion
    }

}
