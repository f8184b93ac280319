/*
 * Toggles the auto-height mode of the target's view control on each call, with an optional boolean
 * first parameter choosing which pair of modes is swapped.
 */
using WelmeLio.Core.DynamicTable.GUI.EditorGrid;
using WelmeLio.Core.Forms.CommandStructure.Extension;
using WelmeLio.Core.Forms.CommandStructure.Interfaces;
using WelmeLio.Editor.WinGUI.ControlsView;

namespace WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdsView
{
    public class CmdAutoHeight : ICommand
    {
        CmdAutoHeight ()
        {
        }

        public bool Execute ( ITarget target , object [ ] aobjParams )
        {
            Control_View cv = (Control_View) (object) target.Control;

            bool bWithTitle = aobjParams.GetParameterAt<bool> ( 0 , false );

            if (bWithTitle)
            {
                // With the flag set, None becomes Full, and any other mode (Full or Average)
                // becomes None.
                cv.AutoHeightMode = cv.AutoHeightMode == EditorGridView.AutoHeight.None
                                        ? EditorGridView.AutoHeight.Full
                                        : EditorGridView.AutoHeight.None;
                return true;
            }

            // Without the flag, Average becomes Full and any other mode becomes Average, so a view
            // starting at None goes to Average first.
            cv.AutoHeightMode = cv.AutoHeightMode == EditorGridView.AutoHeight.Average
                                    ? EditorGridView.AutoHeight.Full
                                    : EditorGridView.AutoHeight.Average;

            return true;
        }
    }
}
