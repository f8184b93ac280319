using WelmeLio.Core.Forms.CommandStructure.Interfaces;
using WelmeLio.Core.Forms.CommandStructure.Extension;

namespace WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdsMain
{
	/// <summary>
	/// Command that closes the main form; anything done on closing is left to the form's close
	/// handling.
	/// </summary>
	public class CmdExit : ICommand
	{
		// Familarize the constructor as private only allowing the construtor to make the instance.
		private CmdExit()
		{
		}


		///////////////////////////////////////////////////////////////
		//
		//			Implementation of ICommand
		//
		///////////////////////////////////////////////////////////////
		#region Implementation of ICommand
		// This is the method that is called to execute the event and has the parameters list
		public bool Execute(ITarget target, object[] aobjParams)
		{			
			// Call the method fire the event
            ((Form_Main)target.Control).Close();
			// Returns true once Close has been called, even if the close is cancelled later.
			return true;
		}
		#endregion
	}
}
