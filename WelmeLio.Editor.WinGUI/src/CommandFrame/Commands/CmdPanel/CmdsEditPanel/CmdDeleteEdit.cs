/*
 * Deletes the selected text in the edit panel's current editor. It is enabled only when that
 * editor is an EditorText with a non-empty selection.
 */
using System.Diagnostics.CodeAnalysis;
using WelmeLio.Core.DynamicTable.Grid.Editors;
using WelmeLio.Core.Forms.CommandStructure;
using WelmeLio.Core.Forms.CommandStructure.Commands;
using WelmeLio.Core.Forms.CommandStructure.Interfaces;
using WelmeLio.Editor.WinGUI.ControlsPanel;

namespace WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdPanel.CmdsEditPanel
{
	public class CmdDeleteEdit : CmdDelete
	{
		#region ---------- Constructors ----------

		// This is a static class so we don't want anyone to instantiate
		private CmdDeleteEdit() {}

		#endregion

		#region ---------- Execute ----------

		public override bool Execute(ITarget target, params object[] aobjParams)
		{
			Control_PanelEdit panelEdit;

			panelEdit = (Control_PanelEdit) target.Control;

			// Only an EditorText is changed: replacing its selection with an empty string removes
			// the selected text. Any other editor is left untouched.
			if (panelEdit.CurrentEditor is EditorText editor)
			{
				editor.SelectedText = string.Empty;
			}

			// Execute returns false even after deleting, while the other edit panel commands here
			// return true.
			return false;
		}

		/// <summary>
		/// Undo and Redo are both empty, so a deletion made by this command is not reverted through
		/// them.
		/// </summary>
		public override void Undo()
		{
		}

		public override void Redo()
		{
		}

		#endregion

		#region ---------- Queries ----------

		[SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1#", Justification = "Really! target checked before execution "), SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope", MessageId = "editor", Justification = "What are they go on about!?")]
		public static CommandState GetCommandState(ITarget target)
		{
			Control_PanelEdit panelEdit;
				
			panelEdit = (Control_PanelEdit) target.Control;

			// Returns Disabled rather than Hidden when the editor is not an EditorText or its
			// selection is empty.
			if (panelEdit.CurrentEditor is EditorText editor && editor.SelectionLength > 0)
			{
				return CommandState.Enabled;
			}
			else
			{
				return CommandState.Disabled;
			}
		}
			
		#endregion

	}
}
