/*
 * Duplicate-to command fixed to Direction.Up, which the base class turns into duplicating toward
 * below and moving the selection down.
 */
using WelmeLio.ApplicationCore.Forms;

using WelmeLio.Core.DynamicTable.Grid.Interfaces;
using WelmeLio.Core.DynamicTable.ReportSource.Views;
using WelmeLio.Core.Forms.CommandStructure;
using WelmeLio.Core.Forms.CommandStructure.Interfaces;
using Shared;

namespace WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdsView.CellCommands
{
	/// <summary>
	/// Duplicates Cells To Below to an insert position
	/// </summary>
	public class CmdCellDupToUp : CmdCellDupTo
	{
		#region Construction
		private CmdCellDupToUp()
		{
			// Set here so the base Execute, which reads the direction, always uses Up.
			DupTo = Direction.Up;
		}
		#endregion
		
		#region CmdState
		public static CommandState GetCommandState(ITarget target)
		{
			ICellSelectionContainer ctrlSelect = target.Control as ICellSelectionContainer;
			if(ctrlSelect != null)
			{
				if(ctrlSelect.DataSource is View)
				{
 					// Same test that Execute applies: a cell-selection control over a View with a
 					// single cell or block selected; anything else is Disabled.
 					if(ctrlSelect.Selection.IsSingle() || ctrlSelect.Selection.IsBlock())
					{
						return CommandState.Enabled;
					}
				}
			}
			return CommandState.Disabled;
		}
		#endregion
	}
}
