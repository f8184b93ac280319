/*
 * Abstract base for the toolbox next and previous search commands; it holds a flag that each
 * subclass reads before it steps its cell iterator.
 */
using WelmeLio.Core.Forms.CommandStructure.Interfaces;

namespace WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdPanel.CmdsToolBoxPanel
{
	public abstract class CmdMove : ICommand
	{
        private bool _bIncludeCurrent;


		#region Methods

        public abstract bool Execute(ITarget target, object[] aobjParams);
		
		#endregion
		#region Properties

        /// <summary>
        /// When false, the search first steps off the current cell, so it begins testing at the
        /// neighbouring cell.
        /// </summary>
        public bool IncludeCurrent
        {
            get { return _bIncludeCurrent; }
            set { _bIncludeCurrent = value; }
        }
		#endregion
	}
}
