/*
 * Pastes clipboard content into a grid whose data source is a View, wrapping all edits in one
 * change capture so they undo and redo as a unit. A cell block saved under the path the clipboard
 * helper reports is used first; otherwise plain clipboard text is parsed with DefaultFormat's
 * separators, or with tabs. A single value, or a one-row block as wide as the selection, is set
 * into the selection. Whole rows or columns are inserted at the selection or at the end, and
 * anything else is inserted as a range anchored at the selection's left column.
 */
using System;

using System.Windows.Forms;

using Editor.Shared.FormatList;

using WelmeLio.Core.DynamicTable.GUI.Constant;
using WelmeLio.Core.DynamicTable.Grid.Interfaces;
using WelmeLio.Core.DynamicTable.ReportSource.Capture;
using WelmeLio.Core.DynamicTable.ReportSource.Views;
using View = WelmeLio.Core.DynamicTable.ReportSource.Views.View;
using WelmeLio.Core.DynamicTable.CellOperation;
using WelmeLio.Core.DynamicTable.Extensions;
using WelmeLio.Core.TextTable.Shared;
using WelmeLio.Core.Forms.CommandStructure.Commands;
using WelmeLio.Core.Forms.CommandStructure.Extension;
using WelmeLio.Core.Forms.CommandStructure.Interfaces;

using WelmeLio.Core.Forms.CommandStructure;

namespace WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdsView
{
    public class CmdPasteView : CmdPaste
    {
        /// <summary>
        /// Set through DefaultFormat; it only affects text pastes, never a saved cell block.
        /// </summary>
        private SeparatorFormat _formatDefault;
        /// <summary>
        /// Undo moves the capture into _ecRedo and Redo moves it back, and each call clears the
        /// field it consumed.
        /// </summary>
        private EditCapture _ecUndo, _ecRedo;

        private CmdPasteView()
            : base()
        {
            // empty
        }

        public SeparatorFormat DefaultFormat
        {
            get { return _formatDefault; }
            set { _formatDefault = value; }
        }

        public override bool Execute(ITarget target, object[] aobjParams)
        {
            ICellSelectionContainer cForm = (ICellSelectionContainer)target.Control;

            View viewForm;

            // The first parameter chooses the placement; if it is absent, the placement is
            // CellPlacement.NA.
            CellPlacement cpUse = aobjParams.GetParameterAt<CellPlacement>(0, CellPlacement.NA);

            IDataObject data;
            string strData = null;

            bool blnNewLines = false;

            // NewLines is not a placement of its own: it becomes NA, and a flag is passed to the
            // set and range-insert calls below.
            if (cpUse == CellPlacement.NewLines)
            {
                cpUse = CellPlacement.NA;
                blnNewLines = true;
            }

            viewForm = cForm.DataSource as View;

            if (viewForm != null)
            {
                // If the clipboard cannot be read, the helper's error message is shown against the
                // grid's form and the command fails before the view is touched.
                try { data = Clipboard.GetDataObject(); }
                catch (Exception) { ClipboardData.ShowErrorMessage(Shared.FindForm(cForm)); return false; }

                // A non-empty path means a saved cell block is available, and it takes priority
                // over clipboard text; if the block fails to load, the command ends before capture
                // starts.
                string strFilePath = ClipboardData.GetCellBlockPath();

                if (string.IsNullOrEmpty(strFilePath) == false)
                {
                    CellBlock cb = ClipboardData.LoadCellBlock(strFilePath, false);
                    if (cb == null) { return false; }

                    // Capture begins only after loading succeeds, so every edit up to EndCapture
                    // forms one undo step.
                    viewForm.Source.BeginCapture();

                    // With no placement, a single value is set into the selection. A one-row block
                    // whose column count equals the selection width is set over the selection
                    // bounds: for example, a 1-by-3 block over a selection 3 columns wide replaces
                    // values instead of inserting.
                    if (cpUse == CellPlacement.NA && cb.IsSingle())
                    {
                        viewForm.RangeSetValue(cForm.Selection, cb[0, 0], blnNewLines);
                    }
                    else if (cpUse == CellPlacement.NA && cb.IsBlock() && (cb.Rows.Count == 1) && (cb.Columns.Count == cForm.Selection.Bounds.Width))
                    {
                        viewForm.RangeSetValues(cForm.Selection.Bounds, cb.GetRowData(0), blnNewLines);
                    }
                    else if (cb.IsRows() == true)
                    {
                        int intBondPosition;

                        // BondEnd appends after the last row. Otherwise the rows go in at the
                        // selection's top row, and a whole-row selection is deleted first, so the
                        // pasted rows replace it.
                        if (cpUse == CellPlacement.BondEnd)
                        {
                            intBondPosition = viewForm.Rows.Count;
                        }
                        else
                        {
                            intBondPosition = cForm.Selection.Bounds.TopRow;

                            if (cForm.Selection.IsRows() == true)
                            {
                                viewForm.RowsDelete(cForm.Selection);
                            }
                        }

                        viewForm.RowsInsert(intBondPosition, cb);
                        // The inserted rows become the selection, and the grid moves to the first
                        // of them.
                        cForm.SelectRows(intBondPosition, cb.Rows.Count);
                        cForm.GotoRow(intBondPosition);
                    }
                    else if (cb.IsColumns() == true)
                    {
                        int intBondPosition;

                        // This mirrors the row case: BondEnd appends after the last column, and
                        // otherwise a whole-column selection is replaced starting at its left
                        // column.
                        if (cpUse == CellPlacement.BondEnd)
                        {
                            intBondPosition = viewForm.Columns.Count;
                        }
                        else
                        {
                            intBondPosition = cForm.Selection.Bounds.LeftColumn;

                            if (cForm.Selection.IsColumns() == true)
                            {
                                viewForm.ColumnsDelete(cForm.Selection);
                            }
                        }

                        viewForm.ColumnsInsert(intBondPosition, cb);
                        cForm.SelectColumns(intBondPosition, cb.Columns.Count);
                        cForm.GotoColumn(intBondPosition);
                    }
                    else // Those are the only options left.
                    {
                        Cell cBond;
                        CellRect crTarget;

                        // Any other block is anchored at the selection's left column, on the row
                        // past the end for BondEnd or on the selection's top row otherwise.
                        if (cpUse == CellPlacement.BondEnd)
                        {
                            cBond = new Cell(cForm.Selection.Bounds.LeftColumn, viewForm.Rows.Count);
                        }
                        else
                        {
                            cBond = new Cell(cForm.Selection.Bounds.LeftColumn, cForm.Selection.Bounds.TopRow);
                        }

                        // The rectangle built from the anchor and the block becomes the new
                        // selection after the insert.
                        crTarget = new CellRect(cBond, cb);

                        // The third argument is true only when no placement was given.
                        viewForm.RangeInsert(cBond, cb, cpUse == CellPlacement.NA, blnNewLines);
                        cForm.SelectCells(crTarget);
                        cForm.GotoRow(cBond.Row);
                    }

                    // The capture is kept for Undo, and the command returns true even if nothing
                    // changed.
                    _ecUndo = viewForm.Source.EndCapture();

                    return true;
                }

                // Reached only when no saved block path exists; if there is no string data either,
                // the command returns false.
                strData = data.GetData(typeof(string)) as string;
                if (strData != null)
                {
                    Cell cBond;

                    if (cpUse == CellPlacement.BondEnd)
                    {
                        cBond = new Cell(cForm.Selection.Bounds.LeftColumn, viewForm.Rows.Count);
                    }
                    else
                    {
                        cBond = new Cell(cForm.Selection.Bounds.LeftColumn, cForm.Selection.Bounds.TopRow);
                    }

                    DelimeterSet tokens;

                    // A configured DefaultFormat decides the separators and whether the first line
                    // is a header, as Copy writes them; without one the text is split on tabs and
                    // has a header line.
                    if (_formatDefault != null)
                    {
                        tokens = _formatDefault.ToTokens();
                    }
                    else
                    {
                        tokens = DelimeterSet.CreateTAB();
                    }

                    // Capture starts before parsing, so the text branch also records its edits as
                    // a single step.
                    viewForm.Source.BeginCapture();

                    // If DefaultFormat is null, the first line is treated as a header; cell size
                    // is limited by the execution context's maximum.
                    CellBlock cb = CellBlock.FromDelimetedText(strData, tokens, _formatDefault?.FirstRowHeader ?? true, ExecutionContext.Current.MaxCellSizeBytes, out Boolean boolLongSize);

                    if (cpUse == CellPlacement.NA && cb.IsSingle())
                    {
                        viewForm.RangeSetValue(cForm.Selection, cb[0, 0], blnNewLines);
                    }
                    else if (cpUse == CellPlacement.NA && cb.IsBlock() && (cb.Rows.Count == 1) && (cb.Columns.Count == cForm.Selection.Bounds.Width))
                    {
                        viewForm.RangeSetValues(cForm.Selection.Bounds, cb.GetRowData(0), blnNewLines);
                    }
                    else
                    {
                        // Parsed text is never inserted as whole rows or columns; anything not set
                        // directly goes in as a range at cBond.
                        viewForm.RangeInsert(cBond, cb, cpUse == CellPlacement.NA, blnNewLines);

                        CellRect crTarget = new CellRect(cBond, cb);

                        cForm.SelectCells(crTarget);
                        cForm.GotoRow(cBond.Row);
                    }

                    _ecUndo = viewForm.Source.EndCapture();


                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Reverses the stored capture and keeps the reversal for Redo; a second Undo without a
        /// Redo in between does nothing.
        /// </summary>
        public override void Undo()
        {
            if (_ecUndo != null)
            {
                _ecRedo = _ecUndo.ReverseChanges();
                _ecUndo = null;
            }
        }

        public override void Redo()
        {
            if (_ecRedo != null)
            {
                _ecUndo = _ecRedo.ReverseChanges();
                _ecRedo = null;
            }
        }

        /// <summary>
        /// Enabled for any cell-selection control while the clipboard helper reports data; the data
        /// source is not checked here, so Execute can still return false.
        /// </summary>
        public static CommandState GetCommandState(ITarget target)
        {
            if ((target.Control is ICellSelectionContainer))
            {
                if (ClipboardData.HaveClipboardData()) return CommandState.Enabled;
            }

            return CommandState.Disabled;
        }
    }
}
