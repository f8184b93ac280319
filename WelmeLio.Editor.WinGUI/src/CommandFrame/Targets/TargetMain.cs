/*
 * Registers the commands offered by the main window's target, adding each command type to the
 * Target base inside the constructor. Every type here is passed alone to Add, with no second,
 * target-specific type.
 */
using System.Windows.Forms;
using WelmeLio.Core.Forms.CommandStructure;
using WelmeLio.Core.Forms.CommandStructure.Interfaces;
using WelmeLio.Core.Forms.CommandStructure.Commands;
using WelmeLio.Editor.WinGUI;
using WelmeLio.Editor.WinGUI.CommandFrame;
using WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdsMain;
using WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdsView;

// MAIN
namespace WelmeLio.Editor.WinGUI.CommandFrame.Targets
{
	/// <summary>
	/// Built around one control that is handed to the Target base; its command list is fixed and,
	/// unlike TargetView, does not depend on any constructor flag.
	/// </summary>
	public class TargetMain : Target
	{
		// =============================================================================
		// This defines which commands are listed in the target.

		public TargetMain(Control cntTarget)
			: base(cntTarget)
		{
			Add(typeof(CmdDocumentOpen));
			Add(typeof(CmdDocumentNew));
			Add(typeof(CmdDocumentNewClipboard));
			Add(typeof(CmdDocumentNewImport));
			Add(typeof(CmdDocumentNewTemplate));
			Add(typeof(CmdDocumentProperties));
			Add(typeof(CmdImportFile));
			Add(typeof(CmdExit));
			Add(typeof(CmdOptions));
			Add(typeof(CmdSeperators));
			Add(typeof(Commands.CmdsView.CmdManageTemplates));
			Add(typeof(CmdHelp));
			Add(typeof(CmdCheckUpdate));
			Add(typeof(CmdCheckLicense));
			Add(typeof(CmdLicenses));
			Add(typeof(CmdProductDownload));
			Add(typeof(CmdAbout));
		}
	}
}
