using System.Windows.Forms;

using WelmeLio.Core.Forms.CommandStructure.Interfaces;
using WelmeLio.Core.Forms.Extensions;

namespace WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdsMain
{
	/// <summary>
	/// Command that shows context help for whichever control on the main form is active.
	/// </summary>
	public class CmdHelp : ICommand
	{
		// Familarize the constructor as private only allowing the construtor to make the instance.
		private CmdHelp()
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
			// Cast the control to one we recognise
			Form_Main Main = (Form_Main)target.Control;
			// The active control is passed so the help shown matches where the user is working.
			Control cntrlActive = null;


			// get the active control
			cntrlActive = Main.GetActiveControl();


			// Show the context sensitive help
			Main.Help_Required(cntrlActive);

			return true;
		}
				

		#endregion
	}
}
