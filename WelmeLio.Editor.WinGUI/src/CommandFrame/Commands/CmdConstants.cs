/*
 * Shared enums for command options: placement relative to a selection, and four directions.
 */
namespace WelmeLio.Editor.WinGUI.CommandFrame.Commands
{
	public static class CmdConstants
	{
		public enum Placement
		{
			BeforeSelection,
			AfterSelection,
			Append
		}

		public enum Direction
		{
			Up,
			Down,
			Left,
			Right
		}
	}
}
