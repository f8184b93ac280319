/*
 * Command that has the current execution context's file separator list check for an update and
 * then show the file extensions; it always reports success to the command frame.
 */
using System.Windows.Forms;

using WelmeLio.Core.Architecture.Media;
using WelmeLio.Core.Architecture.Logging;
using WelmeLio.Core.Forms;
using WelmeLio.Core.Forms.CommandStructure.Interfaces;
using WelmeLio.Windows.API.COMInterface;

namespace WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdsMain
{
	public class CmdFileAssociations : ICommand
	{
		private CmdFileAssociations()
		{
			// Do not instantiate
		} // CmdFileAssociations()


		#region ICommand
		public bool Execute(ITarget target, object[] aobjParams)
		{
			// The check runs first so that the extensions shown come from an up-to-date separator
			// list.
			ExecutionContext.Current.FileSeparators.CheckForUpdate();
			ExecutionContext.Current.ShowFileExtensions();
			return true;
		} // Execute()
		#endregion

	} // CmdFileAssociations
} // WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdsMain
