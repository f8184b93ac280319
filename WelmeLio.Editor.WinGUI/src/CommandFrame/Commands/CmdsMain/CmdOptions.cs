using System.Windows.Forms;
using Option = WelmeLio.Editor.WinGUI.Form_Options;

using WelmeLio.Core.Forms.CommandStructure.Interfaces;
using WelmeLio.Core.Forms.CommandStructure.Extension;

namespace WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdsMain
{
	/// <summary>
	/// Command that shows the options dialog at a given page and then applies the changed settings
	/// to every view.
	/// </summary>
	public class CmdOptions: ICommand
	{
		// Familarize the constructor as private only allowing the construtor to make the instance.
		private CmdOptions()
		{
		}

		#region Implementation of ICommand
		// This is the method that is called to execute the event and has the parameters list
		public bool Execute(ITarget target, object[] aobjParams)
		{
			// Cast the control to one we recognise
			Form_Main Main = (Form_Main)target.Control;
			// Page defaults to General when no parameter is given.
			Option.OptionsPage enumPage  = Option.OptionsPage.General;
        
			// Stupidly, options used to hard code the initial page a just not use a parameter
			// for this reason unless you call the options page with a parameter, the settings are setup incorrectly and strange things can happen
			enumPage = aobjParams.GetParameterAt<Option.OptionsPage>(0, Option.OptionsPage.General);

			// create and show the dialog as modal
			using(Option dlgOptions = new Option())
			{
				// force the icon to be the same
				dlgOptions.Icon = Main.Icon;
				// The page must be set before ShowDialog so the dialog opens on it.
				dlgOptions.SetPage(enumPage);

				// show the dialog
				dlgOptions.ShowDialog(Main);

				// update the colours
				Main.AllViewHostsApplyStyle();
				// Styles and settings are reapplied after any close, including Cancel.
				Main.AllViewHostsUpdateSettings();
			}

			// Handle the event
			Main.Activate();
			return true;
		}
        #endregion
    }
}
