/*
 * Sets the current filter's DataRelation to And. Its state is Enabled for any filter view and adds
 * Checked when DataRelation already is And, so it pairs with the Or command in the same way as the
 * column relation commands.
 */
using WelmeLio.Core.DynamicTable.ReportSource;
using WelmeLio.Core.Forms.CommandStructure;
using WelmeLio.Core.Forms.CommandStructure.Interfaces;
using WelmeLio.Editor.WinGUI.ControlsView;

namespace WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdsViewFilter
{
    public class CmdFilterDataAnd : ICommand
    {
#region Constructor

        private CmdFilterDataAnd() { }

#endregion

#region Methods

        /// <summary>
        /// The direct cast expects a filter view target; GetCommandState enables the command only
        /// for one.
        /// </summary>
        public bool Execute(ITarget target, object[] aobjParams)
        {
            ((Control_ViewFilter)(target.Control)).CurrentFilter.DataRelation
                = FilterGroup.Relation.And;
            return true;
        }

#endregion

#region Class Methods

        public static CommandState GetCommandState(ITarget target)
        {
            Control_ViewFilter cview = target.Control as Control_ViewFilter;
            CommandState comState = CommandState.None;

            if (cview != null)
            {
                comState |= CommandState.Enabled;
                // A missing current filter leaves the state Enabled without Checked.
                if (cview.CurrentFilter != null)
                {
                    comState |= (cview.CurrentFilter.DataRelation == FilterGroup.Relation.And)
                        ? CommandState.Checked
                        : CommandState.None;
                }
            }

            return comState;
        }

#endregion
    }

}
