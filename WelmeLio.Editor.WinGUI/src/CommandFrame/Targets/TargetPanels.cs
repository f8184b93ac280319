/*
 * Defines four Target subclasses, for the toolbox, summary and edit panels and the start page.
 * Each constructor passes its control to the base and then registers a fixed set of command types.
 * Some registrations pass two types. The first, such as CmdCancel or CmdCopy, recurs across
 * targets, while the second differs per target: CmdCancel goes with CmdClosePanel on the toolbox
 * and summary panels, and with CmdCancelEdit on the edit panel.
 */
using System.Windows.Forms;
using WelmeLio.Core.Forms.CommandStructure;
using WelmeLio.Core.Forms.CommandStructure.Interfaces;
using WelmeLio.Core.Forms.CommandStructure.Commands;
using WelmeLio.Editor.WinGUI;
using WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdPanel.CmdsToolBoxPanel;
using WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdPanel.CmdsSummaryPanel;
using WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdPanel.CmdsEditPanel;
using WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdPanel;

// TOOLBOX
namespace WelmeLio.Editor.WinGUI.CommandFrame.Targets
{
	public class TargetToolBoxPanel : Target
	{
		public TargetToolBoxPanel(Control cntTarget)
			: base(cntTarget)
		{
			// Explicitly define available Commands
			Add(typeof(CmdMovePrev));
			Add(typeof(CmdMoveNext));
			Add(typeof(CmdComitEditToolBox));
			// Cancel on the toolbox panel is paired with CmdClosePanel, the same pairing the
			// summary panel uses.
			Add(typeof(CmdCancel), typeof(CmdClosePanel));
		}
	}
}

// SUMMARY
namespace WelmeLio.Editor.WinGUI.CommandFrame.Targets
{
	public class TargetSummaryPanel : Target
	{
		public TargetSummaryPanel(Control cntTarget)
			: base(cntTarget)
		{
			// Explicitly define available Commands
			Add(typeof(WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdsView.CmdCopyView));
			// Both copy commands are written with their full namespace because CmdsView is not
			// among this file's using directives.
			Add(typeof(WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdsView.CmdCopyHTML));
			Add(typeof(CmdFilterShow));
			Add(typeof(CmdCancel), typeof(CmdClosePanel));
		}
	}
}
// START PAGE
namespace WelmeLio.Editor.WinGUI.CommandFrame.Targets
{
	/// <summary>
	/// The start page offers only commands that open or create documents, including
	/// CmdDocumentNewRandom, which TargetMain does not register. None of them is paired with a
	/// second type.
	/// </summary>
	public class TargetStartPage : Target
	{
		public TargetStartPage(Control cntTarget)
			: base(cntTarget)
		{
			// Explicitly define available Commands
			Add(typeof(WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdsMain.CmdDocumentOpen));
			Add(typeof(WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdsMain.CmdDocumentNewImport));
			Add(typeof(WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdsMain.CmdDocumentNewClipboard));
			Add(typeof(WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdsMain.CmdDocumentNewTemplate));
			Add(typeof(WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdsMain.CmdDocumentNew));
			Add(typeof(WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdsMain.CmdDocumentNewRandom));
		}
	}
}
// EDIT
namespace WelmeLio.Editor.WinGUI.CommandFrame.Targets
{
	public class TargetEditPanel : Target
	{
		public TargetEditPanel(Control cntTarget)
			: base(cntTarget)
		{
			// Explicitly define available Commands
			Add(typeof(CmdSelectAll), typeof(CmdSelectAllEdit));
			Add(typeof(CmdCut), typeof(CmdCutEdit));
			Add(typeof(CmdCopy), typeof(CmdCopyEdit));
			Add(typeof(CmdPaste), typeof(CmdPasteEdit));
			Add(typeof(CmdDelete), typeof(CmdDeleteEdit));
			Add(typeof(CmdMoveSelUp));
			Add(typeof(CmdMoveSelDown));
			Add(typeof(CmdMoveSelLeft));
			Add(typeof(CmdMoveSelRight));
			Add(typeof(CmdComitEditEditPanel));
			Add(typeof(CmdCancel), typeof(CmdCancelEdit));
		}
	}
}
