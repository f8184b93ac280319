/*
 * Runs the text import wizard in clipboard mode and inserts the parsed rows into the selected
 * control's View, starting at a row set by the placement the user picks. The insert runs inside
 * one capture on the view's source, and Undo and Redo reverse that capture and swap it between the
 * two fields.
 */
using System.Windows.Forms;

using WelmeLio.ApplicationCore.Common;
using WelmeLio.ApplicationCore.Forms;

using WelmeLio.Core.DynamicTable.DataOperation.Input;
using WelmeLio.Editor.WinGUI.Wizards.ImportWizard;
using WelmeLio.Core.DynamicTable.Grid.Interfaces;
using WelmeLio.Core.DynamicTable.ReportSource.Capture;
using WelmeLio.Core.DynamicTable.ReportSource.Views;
using WelmeLio.Core.DynamicTable.GUI.Constant;
using WelmeLio.Core.DynamicTable.Extensions;
using WelmeLio.Core.Forms.CommandStructure;
using WelmeLio.Core.Forms.CommandStructure.Interfaces;
using WelmeLio.Core.Settings;
using WelmeLio.Editor.WinGUI.ControlsView;

using View = WelmeLio.Core.DynamicTable.ReportSource.Views.View;

namespace WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdsViewEdit
{
	/// <summary>
	/// Inserts
	/// </summary>
	public class CmdPasteSpecial : ICommandUndo
	{
		#region Fields
		private EditCapture _ecUndo = null;
		private EditCapture _ecRedo = null;
		#endregion

		#region Construction
		private CmdPasteSpecial()
		{
		}
		#endregion
		
		#region ICommand
		public bool Execute(ITarget target, object[] aobjParams)
		{
			// Both casts are unchecked, so the control must be a cell-selection container on a
			// Form_Main.
			ICellSelectionContainer ctrlSelect = (ICellSelectionContainer)target.Control;
			Form_Main frmMain = (Form_Main)target.Control.FindForm();

			View view = ctrlSelect.DataSource as View;
			if(view != null)
			{
				using(FormImportTextWizard frm = new FormImportTextWizard())
				{
					// Destination columns come from the current view's base source when there is
					// one; the insert itself still targets the selected control's View.
					Control_View ctrlView = frmMain.GetCurrentView();

					frm.Settings = ExecutionContext.Current.UserSettings.AddPath(@"Dialog\Import");
					frm.ClipboardMode = true;
					frm.ChoosePlacement = true;
					if(ctrlView != null) { frm.DestinationColumns = ctrlView.BaseSource.Columns; }
						
					if(frm.ShowDialog(frmMain) == DialogResult.OK)
					{
						int iStart = 0;
						bool bSpillCells = false;
						CSVReader input = frm.CreateCSVReader();
						// Overwrite and Insert start at the selection's top row, and Insert also
						// sets the spill flag; any other placement starts at row 0 without it.
						switch(frm.ImportPlacement)
						{
							case CellPlacement.Overwrite:
							{
								iStart = ctrlSelect.Selection.Bounds.TopRow;
							}
							break;
							case CellPlacement.Insert:
							{
								bSpillCells = true;
								iStart = ctrlSelect.Selection.Bounds.TopRow;
							}
							break;
							case CellPlacement.Append:
							{
								// Starts just past the last row, e.g. a 40-row view inserts from
								// row 40.
								iStart = view.Rows.Count;
							}
							break;
						}
						view.Source.BeginCapture();
						view.ReaderInsert(iStart, input, frm.Mappings.BuildMappingArray(), bSpillCells);
						_ecUndo = view.Source.EndCapture();
					}
				}
	
				frmMain.Activate();
			}
			// Success needs a capture that holds cells; a cancelled dialog or a non-View source
			// makes no new capture.
			return ((_ecUndo != null) && _ecUndo.HasCells());
		}
		public void Undo()
		{
			if(_ecUndo != null)
			{
				_ecRedo = _ecUndo.ReverseChanges();
				_ecUndo = null;
			}
		}
		public void Redo()
		{
			if(_ecRedo != null)
			{
				_ecUndo = _ecRedo.ReverseChanges();
				_ecRedo = null;
			}
		}
		#endregion

		#region CmdState
		public static CommandState GetCommandState(ITarget target)
		{
			// Enabled for any cell-selection control when the clipboard has data; the View check
			// is left to Execute.
			return ((target.Control is ICellSelectionContainer) && (ClipboardData.HaveClipboardData())) ? CommandState.Enabled : CommandState.Disabled;
		}
		#endregion
	}
}
