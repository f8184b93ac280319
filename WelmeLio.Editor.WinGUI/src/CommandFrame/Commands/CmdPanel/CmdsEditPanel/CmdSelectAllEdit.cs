/*
 * Selects or clears all text in the edit panel's current editor when that editor is a TextBox. For
 * any other editor it does nothing but still returns true.
 */
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;
using WelmeLio.Core.Forms.CommandStructure;
using WelmeLio.Core.Forms.CommandStructure.Commands;
using WelmeLio.Core.Forms.CommandStructure.Extension;
using WelmeLio.Core.Forms.CommandStructure.Interfaces;
using WelmeLio.Editor.WinGUI.ControlsPanel;

namespace WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdPanel.CmdsEditPanel
{	
	public class CmdSelectAllEdit : CmdSelectAll
	{
		#region ---------- Constructors ----------

		// This is a static class so we don't want anyone to instantiate
		private CmdSelectAllEdit() {}

		#endregion

		#region ---------- Execute ----------

		public override bool Execute(ITarget target, object[] aobjParams)
		{
			Control_PanelEdit panel;
			bool bSelect;
			TextBox editor;

			panel = (Control_PanelEdit)target.Control;
			
			// Get the parameter (if there was one)
			bSelect = aobjParams.GetParameterAt(0, false);

			// Make sure our internal edit is a text box
			editor = panel.CurrentEditor as TextBox;
			
			if (editor != null)
			{
				// When no first parameter is given, bSelect takes the false default passed to
				// GetParameterAt. A call without arguments therefore deselects rather than
				// selects.
				if (bSelect)
				{
					editor.SelectAll();
				}
				else
				{
					// DeselectAll keeps the text and only sets the selection length to zero.
					editor.DeselectAll();
				}
			}

			return true;
		}
		#endregion

		#region ---------- Static ----------

		[SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1#", Justification = "Really! "), SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope", MessageId = "editor", Justification = "Shut up it very silly!")]
		public static CommandState GetCommandState(ITarget target)
		{
			Control_PanelEdit panel;

			panel = (Control_PanelEdit) target.Control;

			TextBox editor = panel.CurrentEditor as TextBox;
 
			// The state depends only on the editor being a TextBox, not on whether it holds any
			// text. Any other editor gives Disabled rather than Hidden.
			if (editor is { })
			{
				return CommandState.Enabled;
			}

			return CommandState.Disabled;
		}

		#endregion

	}
}
