/*
 * Builds the command lists for a data view and for its editing, quick-find and filter variants.
 * TargetView registers the common set in its constructor. Each subclass runs that constructor
 * first through base(...) and then adds its own types, so a subclass always holds every base
 * command plus its extras. The bEditingCells flag is forwarded unchanged. When it is true,
 * commands that restructure rows, columns or cells, sort, or open an external editor are left out,
 * while navigation, clipboard, undo and layout commands stay.
 */
using WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdsView.CellCommands;
using WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdsView.CellEdit;
using WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdsView.CellFill;
using WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdsView.CellShift;
using WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdsView.ColumnEdit;
using WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdsView.RowEdit;
using WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdsView;
using WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdsViewEdit;
using WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdsViewFilter;
using WelmeLio.Core.Forms.CommandStructure;
using WelmeLio.Core.Forms.CommandStructure.Commands;
using WelmeLio.Editor.WinGUI.CommandFrame.Commands;

// EDIT
namespace WelmeLio.Editor.WinGUI.CommandFrame.Targets
{
	/// <summary>
	/// Adds row and column commands on top of the view set. CmdRowAdd, CmdColumnAdd and
	/// CmdColumnDelete are added in both modes, while the merge, split, header and schema commands
	/// are skipped while cells are being edited.
	/// </summary>
	public class TargetViewEdit : TargetView
	{
		public TargetViewEdit(System.Windows.Forms.Control cntTarget, bool bEditingCells)
			: base(cntTarget, bEditingCells)
		{
			Add(typeof(CmdRowAdd));
			if (!bEditingCells)
			{
				Add(typeof(CmdRowMerge));
				Add(typeof(CmdRowSplit));
			}
			if (!bEditingCells)
			{
				Add(typeof(CmdMakeRowHeader));
				Add(typeof(CmdMakeHeaderRow));
				Add(typeof(CmdEditSchema));
				Add(typeof(CmdColumnMerge));
				Add(typeof(CmdColumnSplit));
			}
			Add(typeof(CmdColumnAdd));
			Add(typeof(CmdColumnDelete));
		}
	}
}

// QUICK FIND
namespace WelmeLio.Editor.WinGUI.CommandFrame.Targets
{
	/// <summary>
	/// Adds only CmdDocumentViewSave, which the plain TargetView does not register.
	/// </summary>
	public class TargetViewQuickFind : TargetView
	{
		public TargetViewQuickFind(System.Windows.Forms.Control cntTarget, bool bEditingCells)
			: base(cntTarget, bEditingCells)
		{
			Add(typeof(Commands.CmdsView.CmdDocumentViewSave));
		}
	}
}

// FILTER
namespace WelmeLio.Editor.WinGUI.CommandFrame.Targets
{
	/// <summary>
	/// CmdFilterClose casts the target's Control to Control_ViewFilter and that control's
	/// FindForm() result to Form_Main. The control given here must therefore be a
	/// Control_ViewFilter placed on a Form_Main, or running that command throws
	/// InvalidCastException.
	/// </summary>
	public class TargetViewFilter : TargetView
	{
		public TargetViewFilter(System.Windows.Forms.Control cntTarget, bool bEditingCells)
			: base(cntTarget, bEditingCells)
		{
			Add(typeof(Commands.CmdsView.CmdDocumentViewSave));
			Add(typeof(CmdFilterEdit));
			Add(typeof(CmdFilterClose));
			Add(typeof(CmdFilterColAnd));
			Add(typeof(CmdFilterColOr));
			Add(typeof(CmdFilterDataAnd));
			Add(typeof(CmdFilterDataOr));
		}
	}
}

// VIEW
namespace WelmeLio.Editor.WinGUI.CommandFrame.Targets
{
	public class TargetView : Target
	{
		/// <summary>
		/// bEditingCells only removes commands: every conditional block tests !bEditingCells, and
		/// nothing is added solely for the editing case.
		/// </summary>
		public TargetView(System.Windows.Forms.Control cntTarget, bool bEditingCells)
			: base(cntTarget)
		{
			// Explicitly define available Commands
			Add(typeof(CmdDocumentRefresh));
			Add(typeof(CmdDocumentClose));
			Add(typeof(CmdDocumentSave));
			Add(typeof(CmdDocumentSaveAs));
			Add(typeof(CmdExport));
			Add(typeof(CmdExportExcel));
			Add(typeof(CmdPrintPreview));
			Add(typeof(CmdPrintSetup));
			Add(typeof(CmdPrint));

			Add(typeof(CmdGotoRow));
			Add(typeof(CmdGotoColumn));
			Add(typeof(CmdZoom));
			Add(typeof(CmdZoomIn));
			Add(typeof(CmdZoomOut));

			Add(typeof(CmdAutoWidth));
			Add(typeof(CmdAutoHeightExpand));
			Add(typeof(CmdAutoHeightSingle));

			// Paired registrations put a view-specific type next to a shared one, the same scheme
			// the panel targets use with their Edit-suffixed types.
			Add(typeof(CmdSelectAll), typeof(CmdSelectAllView));
			Add(typeof(CmdSelectToggleCells));

			Add(typeof(CmdCut), typeof(CmdCutView));
			Add(typeof(CmdCopy), typeof(CmdCopyView));
			Add(typeof(CmdPaste), typeof(Commands.CmdsView.CmdPasteView));
			Add(typeof(Commands.CmdsViewEdit.CmdPasteSpecial));
			Add(typeof(CmdDelete), typeof(Commands.CmdsView.CmdDeleteView));
			Add(typeof(Commands.CmdsView.CmdCopyHTML));
			Add(typeof(Commands.CmdsView.CmdCopyColumnNames));

			Add(typeof(Commands.CmdsView.CmdFindApp));
			Add(typeof(Commands.CmdsView.CmdReplaceApp));

			Add(typeof(CmdQuickFind));
			Add(typeof(CmdSummary));
			Add(typeof(Commands.CmdsView.CmdPagePerRow));

			Add(typeof(CmdCellContentView));
			Add(typeof(CmdToolBox));
			Add(typeof(CmdEditPanel));

			// The blocks guarded by !bEditingCells drop external editing, sorting, row moving,
			// cell fill, duplicate, shift, insert, delete and clear, and empty or duplicate
			// removal while cells are being edited.
			if (!bEditingCells)
			{
				Add(typeof(CmdEditExternal_Menu));
				Add(typeof(CmdEditExternal));
			}

			if (!bEditingCells)
			{
				Add(typeof(CmdSortEdit));
				Add(typeof(CmdSortExecute));
				Add(typeof(CmdSortExecuteLast));
				Add(typeof(CmdRowMoveTop));
				Add(typeof(CmdRowMoveUp));
				Add(typeof(CmdRowMoveDown));
				Add(typeof(CmdRowMoveBottom));
			}
			// Filter add and remove stay available in both modes, as does CmdRowDelete further
			// down.
			Add(typeof(CmdFilterAdd));
			Add(typeof(CmdFilterRemove));

			if (!bEditingCells)
			{
				Add(typeof(CmdCellFillUp));
				Add(typeof(CmdCellFillDown));
				Add(typeof(CmdCellFillLeft));
				Add(typeof(CmdCellFillRight));

				Add(typeof(CmdCellFillProcessShow));
				Add(typeof(CmdCellFillLookupShow));
				Add(typeof(CmdCellReplaceLookupShow));
				Add(typeof(CmdCellDupFromUp));
				Add(typeof(CmdCellDupFromDown));
				Add(typeof(CmdCellDupFromLeft));
				Add(typeof(CmdCellDupFromRight));
				Add(typeof(CmdCellDupToUp));
				Add(typeof(CmdCellDupToDown));
				Add(typeof(CmdCellDupToLeft));
				Add(typeof(CmdCellDupToRight));

				Add(typeof(CmdCellInsert));
				Add(typeof(CmdCellDelete));

				Add(typeof(CmdCellShiftUp));
				Add(typeof(CmdCellShiftDown));
				Add(typeof(CmdCellShiftLeft));
				Add(typeof(CmdCellShiftRight));

				Add(typeof(CmdCellInsertShow));
				Add(typeof(CmdCellDeleteShow));

				Add(typeof(CmdCellShiftShow));
				Add(typeof(CmdCellRotateShow));

				Add(typeof(CmdCellClearContents));
			}
			Add(typeof(CmdRowDelete));

			if (!bEditingCells)
			{
				Add(typeof(CmdColumnRemoveEmpty));
				Add(typeof(CmdRowRemoveEmpty));
				Add(typeof(CmdRowRemoveDuplicate));
			}

			// Undo and redo are paired with editor-specific types and, like the layout and
			// template commands after them, are registered in both modes.
			Add(typeof(CmdUndo), typeof(CmdUndoEditor));
			Add(typeof(CmdRedo), typeof(CmdRedoEditor));
			Add(typeof(CmdEditCapture));

			Add(typeof(CmdLayoutEdit));
			Add(typeof(CmdLayoutReset));
			Add(typeof(CmdTemplateApply));
		}
	}
}
