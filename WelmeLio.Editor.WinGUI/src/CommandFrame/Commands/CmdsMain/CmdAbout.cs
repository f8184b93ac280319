using System.Text;

using WelmeLio.Core.Forms.CommandStructure.Interfaces;
using WelmeLio.Core.Forms.CommandStructure.Extension;
using WelmeLio.ApplicationCore.Forms.Dialogs;

namespace WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdsMain
{
	/// <summary>
	/// Command that shows the about dialog with an HTML message and the main form's icon as the
	/// logo.
	/// </summary>
	public class CmdAbout : ICommand
	{
		// Familarize the constructor as private only allowing the construtor to make the instance.
		private CmdAbout()
		{
		}

        // method that is called to execute the event and has the parameters list
		public bool Execute(ITarget target, object[] aobjParams)
		{
			// Cast the control to one we recognise
			Form_Main Main = (Form_Main)target.Control;

			// create and show the dialog as modal
			using(AboutDialog dlgAbout = new AboutDialog())
			{
                StringBuilder builder = new StringBuilder();

                // The <%...%> markers are left unexpanded here; the dialog fills them in when it
                // renders the message.
                builder.Append("<br><p>Thank you for using <%ProductAnchor%>. Feel free to use it as you wish; we hope that it will be useful to you.</p>");
                builder.Append("<p><%ProductAnchor%> has been designed to be simple and efficient to use, but if you have any suggestions or other feedback please feel free to contact us by visiting the <%MakeFeedbackURL('website')%>, or clicking the feedback link.</p>");
                builder.Append("<p>To check for updates please visit <%CompanyAnchor%>.</p>");

				// Setup the about screen properties
                dlgAbout.HTMLMessage = builder.ToString();
                // The logo is made from the form icon, so it always matches the application icon.
                dlgAbout.AboutLogo = Main.Icon.ToBitmap();

				// show the dialog
				dlgAbout.ShowDialog(Main);
			}

			// Handle the event
			Main.Activate();
			return true;
		}
	}
}
