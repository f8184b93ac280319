/*
 * Passes a stored zoom factor to the target's IGridDisplay. CmdZoomIn and CmdZoomOut set that
 * factor to 1 and -1 in their constructors. The command is On only when the target implements
 * IGridDisplay.
 */
using WelmeLio.Core.DynamicTable.Grid.Interfaces;
using WelmeLio.Core.Forms.CommandStructure;
using WelmeLio.Core.Forms.CommandStructure.Interfaces;

namespace WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdsView
{
    public class CmdZoom : ICommand
    {
        private float _intZoomFactor;

        protected CmdZoom()
        {

        }

        public float ZoomFactor
        {
            get
            {
                return this._intZoomFactor;
            }
            set
            {
                this._intZoomFactor = value;
            }
        }

        /// <summary>
        /// The cast throws for a target that is not an IGridDisplay, the same case in which
        /// GetCommandState reports None.
        /// </summary>
        public bool Execute(ITarget target, object[] aobjParams)
        {
            ((IGridDisplay)target.Control).Zoom(this._intZoomFactor);

            return true;
        }

        public static CommandState GetCommandState(ITarget target)
        {
            if (target.Control is IGridDisplay)
            {
                return CommandState.On;
            }
            return CommandState.None;
        }
    }

    /// <summary>
    /// Differs from CmdZoom only in its constructor, which fixes the factor at 1.
    /// </summary>
    public class CmdZoomIn : CmdZoom
    {
        private CmdZoomIn()
        {
            base.ZoomFactor = 1.0f;
        }
    }

    /// <summary>
    /// Differs from CmdZoom only in its constructor, which fixes the factor at -1.
    /// </summary>
    public class CmdZoomOut : CmdZoom
    {
        private CmdZoomOut()
        {
            base.ZoomFactor = -1.0f;
        }
    }
}
