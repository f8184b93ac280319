using WelmeLio.Core.Forms.CommandStructure.Interfaces;
using WelmeLio.Core.Forms.CommandStructure.Commands;
using WelmeLio.Editor.WinGUI.ControlsPanel;

namespace WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdPanel
{
	/// <summary>
	/// Cancel command that closes the panel within its view host.
	/// </summary>
	public class CmdClosePanel : CmdCancel
	{
		/// <summary>
		/// Familarize the constructor as private only allowing the construtor to make the instance.
		/// </summary>
		private CmdClosePanel()
		{
		}

		#region Implementation of ICommand
		// This is the method that is called to execute the event and has the parameters list
		override public bool Execute(ITarget target, object[] aobjParams)
		{
            ((Control_Panel)target.Control).ViewHost.ClosePanel();

			// Always reports success.
			return true;
		}
		#endregion
	}

}
