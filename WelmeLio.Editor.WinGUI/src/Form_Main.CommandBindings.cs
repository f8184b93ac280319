/*
 * Builds the main window's command wiring in one method: command types are first collected in
 * _jumpblockBigUpdate, then keyboard shortcuts are mapped through CommandBroker.SourceKeys, and
 * toolbar buttons, menu items and context-menu items are mapped through
 * CommandBroker.SourceControls. Each mapping names a command by typeof rather than by an instance.
 * Some mappings add extra values: an object array, a bool, a string and an int, or the
 * InitializeCopyPaste method group with an optional CellPlacement. The same command type is often
 * bound from several sources, and differing extra values pick its variant. Last, a TargetMain
 * built from this form is added to CommandBroker.Targets.
 */
using WelmeLio.ApplicationCore.Forms;
using WelmeLio.ApplicationCore.Common;
using WelmeLio.Core.DynamicTable;
using WelmeLio.Core.DynamicTable.GUI.Constant;
using WelmeLio.Core.Forms;
using WelmeLio.Core.Forms.CommandStructure;
using WelmeLio.Core.Forms.CommandStructure.Commands;
using WelmeLio.Core.IO;
using WelmeLio.Core.IO.Common;
using WelmeLio.Core.TextTable;
using WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdPanel.CmdsEditPanel;
using WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdPanel.CmdsToolBoxPanel;
using WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdsMain;
using WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdsView;
using WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdsView.CellCommands;
using WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdsView.CellEdit;
using WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdsView.CellFill;
using WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdsView.ColumnEdit;
using WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdsView.RowEdit;
using WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdsViewEdit;
using WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdsViewFilter;
using WelmeLio.Editor.WinGUI.CommandFrame.Targets;
using WelmeLio.Editor.WinGUI.CommandFrame.Commands;
using WelmeLio.Editor.WinGUI.Properties;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
namespace WelmeLio.Editor.WinGUI
{
    public partial class Form_Main : System.Windows.Forms.Form
    {
        /// <summary>
        /// Reads the designer-created control fields such as tbbOpen and miFileOpen, so it has to
        /// run after those fields are assigned; a field that is still null at that point reaches
        /// the broker as null. The steps run in a fixed order: type list, keys, controls, then the
        /// target.
        /// </summary>
        private void InitializeCommands()
        {
            // Entries are Type objects, not command instances. The list is not built from the
            // bindings below: CmdDocumentNewRandom, CmdDocumentNewReference and CmdTemplateApply
            // are listed but bound nowhere here, and CmdCut, CmdDelete and CmdPaste are bound
            // below while only their View-suffixed counterparts appear in this list.
            _jumpblockBigUpdate.Add(typeof(CmdColumnAdd));
            _jumpblockBigUpdate.Add(typeof(CmdColumnDelete));
            _jumpblockBigUpdate.Add(typeof(CmdColumnMerge));
            _jumpblockBigUpdate.Add(typeof(CmdColumnSplit));
            _jumpblockBigUpdate.Add(typeof(CmdCutView));
            _jumpblockBigUpdate.Add(typeof(CmdDeleteView));
            _jumpblockBigUpdate.Add(typeof(CmdDocumentNew));
            _jumpblockBigUpdate.Add(typeof(CmdDocumentNewRandom));
            _jumpblockBigUpdate.Add(typeof(CmdDocumentNewReference));
            _jumpblockBigUpdate.Add(typeof(CmdDocumentNewTemplate));
            _jumpblockBigUpdate.Add(typeof(CmdDocumentRefresh));
            _jumpblockBigUpdate.Add(typeof(CmdEditSchema));
            _jumpblockBigUpdate.Add(typeof(CmdImportFile));
            _jumpblockBigUpdate.Add(typeof(CmdPasteView));
            _jumpblockBigUpdate.Add(typeof(CmdPasteSpecial));
            _jumpblockBigUpdate.Add(typeof(CmdRowDelete));
            _jumpblockBigUpdate.Add(typeof(CmdRowMerge));
            _jumpblockBigUpdate.Add(typeof(CmdColumnRemoveEmpty));
            _jumpblockBigUpdate.Add(typeof(CmdRowRemoveDuplicate));
            _jumpblockBigUpdate.Add(typeof(CmdRowRemoveEmpty));
            _jumpblockBigUpdate.Add(typeof(CmdRowSplit));
            _jumpblockBigUpdate.Add(typeof(CmdTemplateApply));
            // F5 opens the same command as tbbToolBox and miViewToolBox, so all three stay in step
            // if the command type changes.
            CommandBroker.SourceKeys.Add(Keys.F5, typeof(CmdToolBox));
            // Keys is a flags enum, so these members OR together into a single key code. LButton
            // (1), MButton (4) and Back (8) give 13, which equals Keys.Return, so this entry is
            // Ctrl+Enter. Plain Return is bound further down to CmdMoveNext instead.
            CommandBroker.SourceKeys.Add(Keys.Control | Keys.LButton | Keys.MButton | Keys.Back, typeof(CmdEditPanel));
            // LButton (1), MButton (4), Back (8) and Space (32) OR to 45, which equals
            // Keys.Insert, so this entry is Ctrl+Insert.
            CommandBroker.SourceKeys.Add(Keys.Control | Keys.LButton | Keys.MButton | Keys.Back | Keys.Space, typeof(CmdComitEditToolBox));
            // The four move-selection entries are Ctrl plus an arrow key. 1|4|32 = 37 is Left,
            // 1|2|4|32 = 39 is Right, 2|4|32 = 38 is Up, and 8|32 = 40 is Down.
            CommandBroker.SourceKeys.Add(Keys.Control | Keys.LButton | Keys.MButton | Keys.Space, typeof(CmdMoveSelLeft));
            CommandBroker.SourceKeys.Add(Keys.Control | Keys.LButton | Keys.MButton | Keys.RButton | Keys.Space, typeof(CmdMoveSelRight));
            CommandBroker.SourceKeys.Add(Keys.Control | Keys.RButton | Keys.MButton | Keys.Space, typeof(CmdMoveSelUp));
            CommandBroker.SourceKeys.Add(Keys.Control | Keys.Back | Keys.Space, typeof(CmdMoveSelDown));
            // Adding Keys.Shift gives Ctrl+Shift+arrow key codes that differ from the ones above.
            // Both sets map to the same four command types with no extra arguments, so nothing in
            // these bindings tells the Shift and non-Shift presses apart.
            CommandBroker.SourceKeys.Add(Keys.Control | Keys.LButton | Keys.MButton | Keys.Shift | Keys.Space, typeof(CmdMoveSelLeft));
            CommandBroker.SourceKeys.Add(Keys.Control | Keys.LButton | Keys.MButton | Keys.RButton | Keys.Shift | Keys.Space, typeof(CmdMoveSelRight));
            CommandBroker.SourceKeys.Add(Keys.Control | Keys.RButton | Keys.MButton | Keys.Shift | Keys.Space, typeof(CmdMoveSelUp));
            CommandBroker.SourceKeys.Add(Keys.Control | Keys.Back | Keys.Shift | Keys.Space, typeof(CmdMoveSelDown));
            // Ctrl with numeric-keypad minus or plus adds a column before or after. It uses the
            // same argument arrays as miColumnInsertBefore and miColumnInsertAfter, whose second
            // element is true, whereas the repeat-header menu passes false.
            CommandBroker.SourceKeys.Add(Keys.Control | Keys.Subtract, typeof(CmdColumnAdd), new object[] { CellPlacement.RB_Before, true });
            CommandBroker.SourceKeys.Add(Keys.Control | Keys.Add, typeof(CmdColumnAdd), new object[] { CellPlacement.RB_After, true });
            // F3 and Return both go to CmdMoveNext, and Shift+F3 goes to CmdMovePrev.
            // miEditFindNext reuses CmdMoveNext, so find-next and Enter share one command.
            CommandBroker.SourceKeys.Add(Keys.F3, typeof(CmdMoveNext));
            CommandBroker.SourceKeys.Add(Keys.Shift | Keys.F3, typeof(CmdMovePrev));
            CommandBroker.SourceKeys.Add(Keys.Return, typeof(CmdMoveNext));
            CommandBroker.SourceKeys.Add(Keys.Control | Keys.F, typeof(CmdFindApp));
            // Backspace goes to the same command as miCellClearContents, and Escape goes to
            // CmdCancel.
            CommandBroker.SourceKeys.Add(Keys.Back, typeof(CmdCellClearContents));
            CommandBroker.SourceKeys.Add(Keys.Escape, typeof(CmdCancel));
            // Toolbar buttons. tbbOpen, tbbRefreshFile and tbbSaveFile share command types with
            // their File menu counterparts.
            CommandBroker.SourceControls.Add(tbbOpen, typeof(CmdDocumentOpen));
            CommandBroker.SourceControls.Add(tbbRefreshFile, typeof(CmdDocumentRefresh));
            CommandBroker.SourceControls.Add(tbbSaveFile, typeof(CmdDocumentSave));
            // Three toolbar buttons share CmdRowAdd. Insert-below and duplicate-below differ only
            // in the second array element (false versus true), while append passes a one-element
            // array holding RB_Append alone. The Row menu and the data-grid context menu repeat
            // these exact arrays.
            CommandBroker.SourceControls.Add(tbbRowInsertBelow, typeof(CmdRowAdd), new object[] { CellPlacement.RB_After, false });
            CommandBroker.SourceControls.Add(tbbRowAppend, typeof(CmdRowAdd), new object[] { CellPlacement.RB_Append });
            CommandBroker.SourceControls.Add(tbbRowDuplicateBelow, typeof(CmdRowAdd), new object[] { CellPlacement.RB_After, true });
            // Delete from the toolbar, the Edit menu and the data-grid context menu goes to
            // CmdDelete. The Row menu and the filter-form menu use CmdRowDelete instead.
            CommandBroker.SourceControls.Add(tbbRowsDelete, typeof(CmdDelete));
            CommandBroker.SourceControls.Add(tbbUndo, typeof(CmdUndo));
            CommandBroker.SourceControls.Add(tbbRedo, typeof(CmdRedo));
            CommandBroker.SourceControls.Add(tbbCut, typeof(CmdCut));
            // InitializeCopyPaste is passed as a method group, so it is handed to the broker here
            // and not invoked here. Every CmdCopy and CmdPaste binding in this method passes it.
            CommandBroker.SourceControls.Add(tbbCopy, typeof(CmdCopy), InitializeCopyPaste);
            CommandBroker.SourceControls.Add(tbbPaste, typeof(CmdPaste), InitializeCopyPaste);
            CommandBroker.SourceControls.Add(tbbColumsAutoWidth, typeof(CmdAutoWidth));
            CommandBroker.SourceControls.Add(tbbAutoHeightMeasure, typeof(CmdAutoHeightExpand));
            CommandBroker.SourceControls.Add(tbbAutoHeightSingle, typeof(CmdAutoHeightSingle));
            CommandBroker.SourceControls.Add(tbbZoomIn, typeof(CmdZoomIn));
            CommandBroker.SourceControls.Add(tbbZoomOut, typeof(CmdZoomOut));
            CommandBroker.SourceControls.Add(tbbEditPanel, typeof(CmdEditPanel));
            CommandBroker.SourceControls.Add(tbbToolBox, typeof(CmdToolBox));
            CommandBroker.SourceControls.Add(tbbSummary, typeof(CmdSummary));
            CommandBroker.SourceControls.Add(tbbEditWith, typeof(CmdEditExternal_Menu));
            CommandBroker.SourceControls.Add(tbbPagePerRow, typeof(CmdPagePerRow));
            CommandBroker.SourceControls.Add(tbbSort, typeof(CmdSortEdit));
            CommandBroker.SourceControls.Add(tbbExportExcel, typeof(CmdExportExcel));
            // Begin 'File' Menu
            CommandBroker.SourceControls.Add(miFileNewClipboard, typeof(CmdDocumentNewClipboard));
            CommandBroker.SourceControls.Add(miFileNewImport, typeof(CmdDocumentNewImport));
            CommandBroker.SourceControls.Add(miFileNewEmpty, typeof(CmdDocumentNew));
            CommandBroker.SourceControls.Add(miFileNewColumns, typeof(CmdDocumentNewTemplate));
            CommandBroker.SourceControls.Add(miFileOpen, typeof(CmdDocumentOpen));
            CommandBroker.SourceControls.Add(miFileRefresh, typeof(CmdDocumentRefresh));
            CommandBroker.SourceControls.Add(miFileProperties, typeof(CmdDocumentProperties));
            CommandBroker.SourceControls.Add(miFileClose, typeof(CmdDocumentClose));
            CommandBroker.SourceControls.Add(miFileSave, typeof(CmdDocumentSave));
            CommandBroker.SourceControls.Add(miFileSaveAs, typeof(CmdDocumentSaveAs));
            CommandBroker.SourceControls.Add(miFileViewSaveAs, typeof(CmdDocumentViewSave));
            CommandBroker.SourceControls.Add(miFileImport, typeof(CmdImportFile));
            CommandBroker.SourceControls.Add(miFilePageSetup, typeof(CmdPrintSetup));
            CommandBroker.SourceControls.Add(miFilePrint, typeof(CmdPrint));
            CommandBroker.SourceControls.Add(miFilePrintPreview, typeof(CmdPrintPreview));
            CommandBroker.SourceControls.Add(miFileExport, typeof(CmdExport));
            CommandBroker.SourceControls.Add(miFileExit, typeof(CmdExit));
            // End
            // Begin 'Edit' Menu
            CommandBroker.SourceControls.Add(miEditDeleteSelected, typeof(CmdDelete));
            // Edit menu. The undo, redo, cut, copy and paste items bind the same command types as
            // the matching toolbar buttons, and copy and paste again carry InitializeCopyPaste.
            CommandBroker.SourceControls.Add(miEditUndo, typeof(CmdUndo));
            CommandBroker.SourceControls.Add(miEditRedo, typeof(CmdRedo));
            CommandBroker.SourceControls.Add(miEditCut, typeof(CmdCut));
            CommandBroker.SourceControls.Add(miEditCopy, typeof(CmdCopy), InitializeCopyPaste);
            CommandBroker.SourceControls.Add(miEditPaste, typeof(CmdPaste), InitializeCopyPaste);
            CommandBroker.SourceControls.Add(miEditCOHTML, typeof(CmdCopyHTML));
            // Passes true as the single extra argument. The repeat-header menu's cmCopyNames binds
            // the same type with no argument, and both context-menu copies of this item pass true.
            CommandBroker.SourceControls.Add(miEditCOColumnNames, typeof(CmdCopyColumnNames), true);
            // The three paste-option items share CmdPaste and InitializeCopyPaste and differ only
            // in the trailing CellPlacement: RB_Before, RB_Append or RB_TransparentAppend. Plain
            // paste passes no placement.
            CommandBroker.SourceControls.Add(miEditPOInsert, typeof(CmdPaste), InitializeCopyPaste, CellPlacement.RB_Before);
            CommandBroker.SourceControls.Add(miEditPOAppend, typeof(CmdPaste), InitializeCopyPaste, CellPlacement.RB_Append);
            CommandBroker.SourceControls.Add(miEditPOTransparent, typeof(CmdPaste), InitializeCopyPaste, CellPlacement.RB_TransparentAppend);
            CommandBroker.SourceControls.Add(miEditPOSpecial, typeof(CmdPasteSpecial));
            CommandBroker.SourceControls.Add(miEditFind, typeof(CmdFindApp));
            CommandBroker.SourceControls.Add(miEditFindNext, typeof(CmdMoveNext));
            CommandBroker.SourceControls.Add(miEditReplace, typeof(CmdReplaceApp));
            // End
            // Begin 'Row' Menu
            CommandBroker.SourceControls.Add(miRowInsertAbove, typeof(CmdRowAdd), new object[] { CellPlacement.RB_Before, false });
            // Row menu. Insert above and insert below differ only in the placement (RB_Before
            // versus RB_After), and both have false as the second element.
            CommandBroker.SourceControls.Add(miRowInsertBelow, typeof(CmdRowAdd), new object[] { CellPlacement.RB_After, false });
            CommandBroker.SourceControls.Add(miRowAppendRow, typeof(CmdRowAdd), new object[] { CellPlacement.RB_Append });
            CommandBroker.SourceControls.Add(miRowDeleteRow, typeof(CmdRowDelete));
            CommandBroker.SourceControls.Add(miRowDuplicateBelow, typeof(CmdRowAdd), new object[] { CellPlacement.RB_After, true });
            CommandBroker.SourceControls.Add(miRowMerge, typeof(CmdRowMerge));
            CommandBroker.SourceControls.Add(miRowSplit, typeof(CmdRowSplit));
            CommandBroker.SourceControls.Add(miRowRemoveEmpty, typeof(CmdRowRemoveEmpty));
            CommandBroker.SourceControls.Add(miRowRemoveDuplicate, typeof(CmdRowRemoveDuplicate));
            // The four row-move items each map to their own command type with no arguments, so the
            // direction comes from the type alone.
            CommandBroker.SourceControls.Add(miRowMoveTop, typeof(CmdRowMoveTop));
            CommandBroker.SourceControls.Add(miRowMoveUp, typeof(CmdRowMoveUp));
            CommandBroker.SourceControls.Add(miRowMoveDown, typeof(CmdRowMoveDown));
            CommandBroker.SourceControls.Add(miRowMoveBottom, typeof(CmdRowMoveBottom));
            // End
            // Begin 'Column' Menu
            CommandBroker.SourceControls.Add(miColumnSchema, typeof(CmdEditSchema));
            // Column menu. The column insert items pass true as the second array element, the same
            // as the Ctrl+keypad shortcuts.
            CommandBroker.SourceControls.Add(miColumnInsertBefore, typeof(CmdColumnAdd), new object[] { CellPlacement.RB_Before, true });
            CommandBroker.SourceControls.Add(miColumnInsertAfter, typeof(CmdColumnAdd), new object[] { CellPlacement.RB_After, true });
            // Column delete from this menu passes true, whereas cmRepHeadColDelete passes false to
            // the same type.
            CommandBroker.SourceControls.Add(miColumnDelete, typeof(CmdColumnDelete), true);
            CommandBroker.SourceControls.Add(miColumnSort, typeof(CmdSortEdit));
            CommandBroker.SourceControls.Add(miColumnSortLast, typeof(CmdSortExecuteLast));
            CommandBroker.SourceControls.Add(miColumnMerge, typeof(CmdColumnMerge));
            CommandBroker.SourceControls.Add(miColumnSplit, typeof(CmdColumnSplit));
            CommandBroker.SourceControls.Add(miColumnRemoveEmpty, typeof(CmdColumnRemoveEmpty));
            // Passes true here, whereas miDataMakeRowHeader in the data-grid menu binds
            // CmdMakeRowHeader with no argument.
            CommandBroker.SourceControls.Add(miColumnRowHeader, typeof(CmdMakeRowHeader), true);
            CommandBroker.SourceControls.Add(miColumnHeaderRow, typeof(CmdMakeHeaderRow));
            // End
            // Begin 'Select' Menu
            CommandBroker.SourceControls.Add(miEditSelectAll, typeof(CmdSelectAll), true);
            // Select-all and select-none share CmdSelectAll, and only the bool argument separates
            // them: true for all, false for none.
            CommandBroker.SourceControls.Add(miEditSelectNone, typeof(CmdSelectAll), false);
            CommandBroker.SourceControls.Add(miEditSelectToggleCell, typeof(CmdSelectToggleCells));
            // End
            // Begin 'Cell' Menu
            CommandBroker.SourceControls.Add(miCellInsert, typeof(CmdCellInsertShow));
            CommandBroker.SourceControls.Add(miCellDelete, typeof(CmdCellDeleteShow));
            CommandBroker.SourceControls.Add(miCellFillUp, typeof(CmdCellFillUp));
            CommandBroker.SourceControls.Add(miCellFillDown, typeof(CmdCellFillDown));
            CommandBroker.SourceControls.Add(miCellFillLeft, typeof(CmdCellFillLeft));
            CommandBroker.SourceControls.Add(miCellFillRight, typeof(CmdCellFillRight));
            CommandBroker.SourceControls.Add(miCellFillProcess, typeof(CmdCellFillProcessShow));
            CommandBroker.SourceControls.Add(miCellFillLookup, typeof(CmdCellFillLookupShow));
            CommandBroker.SourceControls.Add(miCellReplaceLookup, typeof(CmdCellReplaceLookupShow));
            CommandBroker.SourceControls.Add(miCellDupFromAbove, typeof(CmdCellDupFromDown));
            CommandBroker.SourceControls.Add(miCellDupFromBelow, typeof(CmdCellDupFromUp));
            CommandBroker.SourceControls.Add(miCellDupFromLeft, typeof(CmdCellDupFromLeft));
            CommandBroker.SourceControls.Add(miCellDupFromRight, typeof(CmdCellDupFromRight));
            CommandBroker.SourceControls.Add(miCellDupToAbove, typeof(CmdCellDupToDown));
            CommandBroker.SourceControls.Add(miCellDupToBelow, typeof(CmdCellDupToUp));
            CommandBroker.SourceControls.Add(miCellDupToLeft, typeof(CmdCellDupToLeft));
            CommandBroker.SourceControls.Add(miCellDupToRight, typeof(CmdCellDupToRight));
            CommandBroker.SourceControls.Add(miCellShift, typeof(CmdCellShiftShow));
            CommandBroker.SourceControls.Add(miCellRotate, typeof(CmdCellRotateShow));
            CommandBroker.SourceControls.Add(miCellClearContents, typeof(CmdCellClearContents));
            // End 'Cell' Menu
            CommandBroker.SourceControls.Add(miViewFontNormal, typeof(CmdZoom));
            CommandBroker.SourceControls.Add(miViewFontMinus, typeof(CmdZoomOut));
            CommandBroker.SourceControls.Add(miViewFontSizePlus, typeof(CmdZoomIn));
            CommandBroker.SourceControls.Add(miViewQuickFind, typeof(CmdQuickFind));
            CommandBroker.SourceControls.Add(miViewEditPanel, typeof(CmdEditPanel));
            CommandBroker.SourceControls.Add(miViewEditWith, typeof(CmdEditExternal_Menu));
            CommandBroker.SourceControls.Add(miViewToolBox, typeof(CmdToolBox));
            CommandBroker.SourceControls.Add(miViewSummary, typeof(CmdSummary));
            CommandBroker.SourceControls.Add(miViewColumns, typeof(CmdLayoutEdit));
            CommandBroker.SourceControls.Add(miViewRowPerPage, typeof(CmdPagePerRow));
            CommandBroker.SourceControls.Add(miViewCellContent, typeof(CmdCellContentView));
            CommandBroker.SourceControls.Add(miViewGotoRow, typeof(CmdGotoRow));
            CommandBroker.SourceControls.Add(miViewGotoColumn, typeof(CmdGotoColumn));
            // The column width and height items reuse the command types of tbbColumsAutoWidth,
            // tbbAutoHeightMeasure and tbbAutoHeightSingle.
            CommandBroker.SourceControls.Add(miViewColWidthAuto, typeof(CmdAutoWidth));
            CommandBroker.SourceControls.Add(miViewColHeightAuto, typeof(CmdAutoHeightExpand));
            CommandBroker.SourceControls.Add(miViewColHeightSingle, typeof(CmdAutoHeightSingle));
            // Begin 'Filter' Menu
            CommandBroker.SourceControls.Add(miFilterNew, typeof(CmdFilterAdd), "New", -1);
            // The four join items bind the same command types as miFFJColumnAnd, miFFJColumnOr,
            // miFFJDataAnd and miFFJDataOr in the filter-form menu.
            CommandBroker.SourceControls.Add(miFilterJoinColumnAnd, typeof(CmdFilterColAnd));
            CommandBroker.SourceControls.Add(miFilterJoinColumnOr, typeof(CmdFilterColOr));
            CommandBroker.SourceControls.Add(miFilterJoinDataAnd, typeof(CmdFilterDataAnd));
            CommandBroker.SourceControls.Add(miFilterJoinDataOr, typeof(CmdFilterDataOr));
            CommandBroker.SourceControls.Add(miFilterClose, typeof(CmdFilterClose));
            // End
            // Begin 'Tools' Menu
            CommandBroker.SourceControls.Add(miToolsOptions, typeof(CmdOptions));
            CommandBroker.SourceControls.Add(miToolsFileAssociations, typeof(CmdSeperators));
            CommandBroker.SourceControls.Add(miToolsManageTemplates, typeof(CmdManageTemplates));
            // End
            // Begin 'Help' Menu
            CommandBroker.SourceControls.Add(miHelpViewHelp, typeof(CmdHelp));
            CommandBroker.SourceControls.Add(miHelpCheckNewVersion, typeof(CmdCheckUpdate));
            CommandBroker.SourceControls.Add(miHelpCheckLicenses, typeof(CmdCheckLicense));
            CommandBroker.SourceControls.Add(miHelpManageLicenses, typeof(CmdLicenses));
            CommandBroker.SourceControls.Add(miHelpAbout, typeof(CmdAbout));
            // End
            // Right Click: Data Grid Context Menu
            CommandBroker.SourceControls.Add(miDataEditPanel,typeof(CmdEditPanel));
            CommandBroker.SourceControls.Add(miDataEditWith,typeof(CmdEditExternal_Menu));
            CommandBroker.SourceControls.Add(miDataRowInsAbove,typeof(CmdRowAdd),new object[]{CellPlacement.RB_Before,false});
            CommandBroker.SourceControls.Add(miDataRowInsBelow,typeof(CmdRowAdd),new object[]{CellPlacement.RB_After,false});
            CommandBroker.SourceControls.Add(miDataRowAppend,typeof(CmdRowAdd),new object[]{CellPlacement.RB_Append});
            CommandBroker.SourceControls.Add(miDataDelete,typeof(CmdDelete));
            CommandBroker.SourceControls.Add(miDataRowDupBelow,typeof(CmdRowAdd),new object[]{CellPlacement.RB_After,true});
            CommandBroker.SourceControls.Add(miDataMakeRowHeader,typeof(CmdMakeRowHeader));
            CommandBroker.SourceControls.Add(miDataCut,typeof(CmdCut));
            CommandBroker.SourceControls.Add(miDataCopy,typeof(CmdCopy),InitializeCopyPaste);
            CommandBroker.SourceControls.Add(miDataPaste,typeof(CmdPaste),InitializeCopyPaste);
            CommandBroker.SourceControls.Add(miDataCOHTML,typeof(CmdCopyHTML));
            CommandBroker.SourceControls.Add(miDataCOColumnNames,typeof(CmdCopyColumnNames),true);
            CommandBroker.SourceControls.Add(miDataPOInsert,typeof(CmdPaste),InitializeCopyPaste,CellPlacement.RB_Before);
            CommandBroker.SourceControls.Add(miDataPOAppend,typeof(CmdPaste),InitializeCopyPaste,CellPlacement.RB_Append);
            CommandBroker.SourceControls.Add(miDataPOTransparent,typeof(CmdPaste),InitializeCopyPaste,CellPlacement.RB_TransparentAppend);
            CommandBroker.SourceControls.Add(miDataPOSpecial,typeof(CmdPasteSpecial));
                        
            // Filter Forms Menu
            CommandBroker.SourceControls.Add(miFiltEditPanel,typeof(CmdEditPanel));
            CommandBroker.SourceControls.Add(miFiltEditWith,typeof(CmdEditExternal_Menu));
            CommandBroker.SourceControls.Add(miFiltDelete,typeof(CmdRowDelete));
            CommandBroker.SourceControls.Add(miFiltCut,typeof(CmdCut));
            CommandBroker.SourceControls.Add(miFiltCopy,typeof(CmdCopy),InitializeCopyPaste);
            CommandBroker.SourceControls.Add(miFiltCOHTML,typeof(CmdCopyHTML));
            CommandBroker.SourceControls.Add(miFiltCOColumnHeaders,typeof(CmdCopyColumnNames),true);
            CommandBroker.SourceControls.Add(miFFJColumnAnd,typeof(CmdFilterColAnd));
            CommandBroker.SourceControls.Add(miFFJColumnOr,typeof(CmdFilterColOr));
            CommandBroker.SourceControls.Add(miFFJDataAnd,typeof(CmdFilterDataAnd));
            CommandBroker.SourceControls.Add(miFFJDataOr,typeof(CmdFilterDataOr));
            // Repeat Header Right Click: Repeat Header Grid
            CommandBroker.SourceControls.Add(cmRepHeadMakeHeaderRow,typeof(CmdMakeHeaderRow));
            CommandBroker.SourceControls.Add(cmRepHeadEditSchema,typeof(CmdEditSchema));
            // Sort from this menu passes two true arguments, whereas tbbSort and miColumnSort bind
            // CmdSortEdit with no arguments.
            CommandBroker.SourceControls.Add(cmRepHeadSort,typeof(CmdSortEdit),true,true);
            CommandBroker.SourceControls.Add(cmRepHeadSortLast,typeof(CmdSortExecuteLast));
            CommandBroker.SourceControls.Add(cmRepHeadCut,typeof(CmdCut));
            CommandBroker.SourceControls.Add(cmRepHeadCopy,typeof(CmdCopy),InitializeCopyPaste);
            CommandBroker.SourceControls.Add(cmRepHeadPaste,typeof(CmdPaste),InitializeCopyPaste);
            CommandBroker.SourceControls.Add(cmCopyNames,typeof(CmdCopyColumnNames));
            // The column inserts here pass false as the second element, where the Column menu and
            // the keypad shortcuts pass true for the same placements.
            CommandBroker.SourceControls.Add(cmRepHeadColInsBef,typeof(CmdColumnAdd),new object[]{CellPlacement.RB_Before,false});
            CommandBroker.SourceControls.Add(cmRepHeadColInsAft,typeof(CmdColumnAdd),new object[]{CellPlacement.RB_After,false});
            CommandBroker.SourceControls.Add(cmRepHeadColDelete,typeof(CmdColumnDelete),false);
            // Command target(s)
            CommandBroker.Targets.AddTarget(new TargetMain(this));
        }
    }
}
