/*
 * Builds the main window's menus, toolbar, status bar and tabs; most items get no click handler
 * here.
 */
using System.Windows.Forms;


namespace WelmeLio.Editor.WinGUI
{
	/// <summary>
	/// Form_Main implements the main form for the application.
	/// </summary>
	public partial class Form_Main : Form
	{
		/// <summary>
		/// Layout stays suspended until every strip is filled, then resumes once.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_Main));
			this.cmReport = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.miDataEditPanel = new System.Windows.Forms.ToolStripMenuItem();
			this.miDataEditWith = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator23 = new System.Windows.Forms.ToolStripSeparator();
			this.miDataRowInsAbove = new System.Windows.Forms.ToolStripMenuItem();
			this.miDataRowInsBelow = new System.Windows.Forms.ToolStripMenuItem();
			this.miDataRowAppend = new System.Windows.Forms.ToolStripMenuItem();
			this.miDataRowDupBelow = new System.Windows.Forms.ToolStripMenuItem();
			this.miDataDelete = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator20 = new System.Windows.Forms.ToolStripSeparator();
			this.miDataCut = new System.Windows.Forms.ToolStripMenuItem();
			this.miDataCopy = new System.Windows.Forms.ToolStripMenuItem();
			this.miDataPaste = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator26 = new System.Windows.Forms.ToolStripSeparator();
			this.miDataCopyOther = new System.Windows.Forms.ToolStripMenuItem();
			this.miDataCOHTML = new System.Windows.Forms.ToolStripMenuItem();
			this.miDataCOColumnNames = new System.Windows.Forms.ToolStripMenuItem();
			this.miDataCOMarker = new System.Windows.Forms.ToolStripSeparator();
			this.miDataPasteOther = new System.Windows.Forms.ToolStripMenuItem();
			this.miDataPOInsert = new System.Windows.Forms.ToolStripMenuItem();
			this.miDataPOAppend = new System.Windows.Forms.ToolStripMenuItem();
			this.miDataPOTransparent = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator28 = new System.Windows.Forms.ToolStripSeparator();
			this.miDataPOSpecial = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
			this.miDataFilter = new System.Windows.Forms.ToolStripMenuItem();
			this.miDataMakeRowHeader = new System.Windows.Forms.ToolStripMenuItem();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.statusBar = new System.Windows.Forms.StatusStrip();
			this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
			this.sbpColCount = new System.Windows.Forms.ToolStripStatusLabel();
			this.sbpRecCountLabel = new System.Windows.Forms.ToolStripStatusLabel();
			this.sbpRecCount = new System.Windows.Forms.ToolStripStatusLabel();
			this.sbpStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
			this.sbpStatus = new System.Windows.Forms.ToolStripStatusLabel();
			this.sbpCurColumnLabel = new System.Windows.Forms.ToolStripStatusLabel();
			this.sbpCurColumn = new System.Windows.Forms.ToolStripStatusLabel();
			this.sbpCurRowLabel = new System.Windows.Forms.ToolStripStatusLabel();
			this.sbpCurRow = new System.Windows.Forms.ToolStripStatusLabel();
			this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
			this.sbpCellsSelected = new System.Windows.Forms.ToolStripStatusLabel();
			this.toolStripStatusLabel4 = new System.Windows.Forms.ToolStripStatusLabel();
			this.sbpTextLength = new System.Windows.Forms.ToolStripStatusLabel();
			this.tbMain = new System.Windows.Forms.ToolStrip();
			this.tbbOpen = new System.Windows.Forms.ToolStripButton();
			this.tbbSaveFile = new System.Windows.Forms.ToolStripButton();
			this.tbbRefreshFile = new System.Windows.Forms.ToolStripButton();
			this.tbbSep1 = new System.Windows.Forms.ToolStripSeparator();
			this.tbbRowInsertBelow = new System.Windows.Forms.ToolStripButton();
			this.tbbRowAppend = new System.Windows.Forms.ToolStripButton();
			this.tbbRowDuplicateBelow = new System.Windows.Forms.ToolStripButton();
			this.tbbRowsDelete = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.tbbUndo = new System.Windows.Forms.ToolStripButton();
			this.tbbRedo = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
			this.tbbCut = new System.Windows.Forms.ToolStripButton();
			this.tbbCopy = new System.Windows.Forms.ToolStripButton();
			this.tbbPaste = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.tbbColumsAutoWidth = new System.Windows.Forms.ToolStripButton();
			this.tbbAutoHeightMeasure = new System.Windows.Forms.ToolStripButton();
			this.tbbAutoHeightSingle = new System.Windows.Forms.ToolStripButton();
			this.tbbSep2 = new System.Windows.Forms.ToolStripSeparator();
			this.tbbZoomIn = new System.Windows.Forms.ToolStripButton();
			this.tbbZoomOut = new System.Windows.Forms.ToolStripButton();
			this.tbSep3 = new System.Windows.Forms.ToolStripSeparator();
			this.tbbEditPanel = new System.Windows.Forms.ToolStripButton();
			this.tbbEditWith = new System.Windows.Forms.ToolStripDropDownButton();
			this.tbbToolBox = new System.Windows.Forms.ToolStripButton();
			this.tbbSummary = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator30 = new System.Windows.Forms.ToolStripSeparator();
			this.tbbPagePerRow = new System.Windows.Forms.ToolStripButton();
			this.tbbContextHelp = new System.Windows.Forms.ToolStripButton();
			this.tbbSort = new System.Windows.Forms.ToolStripButton();
			this.tbbExportExcel = new System.Windows.Forms.ToolStripButton();
			this.tcViews = new System.Windows.Forms.TabControl();
			this.cmFilter = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.miFiltEditPanel = new System.Windows.Forms.ToolStripMenuItem();
			this.miFiltEditWith = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator24 = new System.Windows.Forms.ToolStripSeparator();
			this.miFiltDelete = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
			this.miFiltCut = new System.Windows.Forms.ToolStripMenuItem();
			this.miFiltCopy = new System.Windows.Forms.ToolStripMenuItem();
			this.miFiltCopyOther = new System.Windows.Forms.ToolStripMenuItem();
			this.miFiltCOHTML = new System.Windows.Forms.ToolStripMenuItem();
			this.miFiltCOColumnHeaders = new System.Windows.Forms.ToolStripMenuItem();
			this.miFiltCOMarker = new System.Windows.Forms.ToolStripSeparator();
			this.miFiltDivider = new System.Windows.Forms.ToolStripSeparator();
			this.miFiltFilter = new System.Windows.Forms.ToolStripMenuItem();
			this.miFiltFilterJoin = new System.Windows.Forms.ToolStripMenuItem();
			this.miFFJColumn = new System.Windows.Forms.ToolStripMenuItem();
			this.miFFJColumnAnd = new System.Windows.Forms.ToolStripMenuItem();
			this.miFFJColumnOr = new System.Windows.Forms.ToolStripMenuItem();
			this.miFFJData = new System.Windows.Forms.ToolStripMenuItem();
			this.miFFJDataAnd = new System.Windows.Forms.ToolStripMenuItem();
			this.miFFJDataOr = new System.Windows.Forms.ToolStripMenuItem();
			this.mainMenu = new System.Windows.Forms.MenuStrip();
			this.miFile = new System.Windows.Forms.ToolStripMenuItem();
			this.miFileNew = new System.Windows.Forms.ToolStripMenuItem();
			this.miFileNewEmpty = new System.Windows.Forms.ToolStripMenuItem();
			this.miFileNewClipboard = new System.Windows.Forms.ToolStripMenuItem();
			this.miFileNewImport = new System.Windows.Forms.ToolStripMenuItem();
			this.miFileNewColumns = new System.Windows.Forms.ToolStripMenuItem();
			this.miFileOpen = new System.Windows.Forms.ToolStripMenuItem();
			this.miFileRefresh = new System.Windows.Forms.ToolStripMenuItem();
			this.miFileClose = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
			this.miFileSave = new System.Windows.Forms.ToolStripMenuItem();
			this.miFileSaveAs = new System.Windows.Forms.ToolStripMenuItem();
			this.miFileViewSaveAs = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItem6 = new System.Windows.Forms.ToolStripSeparator();
			this.miFileImport = new System.Windows.Forms.ToolStripMenuItem();
			this.miFileExport = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItem5 = new System.Windows.Forms.ToolStripSeparator();
			this.miFilePrintPreview = new System.Windows.Forms.ToolStripMenuItem();
			this.miFilePrint = new System.Windows.Forms.ToolStripMenuItem();
			this.miFilePageSetup = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItem4 = new System.Windows.Forms.ToolStripSeparator();
			this.miFileRecent = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator22 = new System.Windows.Forms.ToolStripSeparator();
			this.miFileProperties = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
			this.miFileExit = new System.Windows.Forms.ToolStripMenuItem();
			this.miEdit = new System.Windows.Forms.ToolStripMenuItem();
			this.miEditUndo = new System.Windows.Forms.ToolStripMenuItem();
			this.miEditRedo = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.miEditDeleteSelected = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
			this.miEditCut = new System.Windows.Forms.ToolStripMenuItem();
			this.miEditCopy = new System.Windows.Forms.ToolStripMenuItem();
			this.miEditPaste = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator19 = new System.Windows.Forms.ToolStripSeparator();
			this.miEditCopyOther = new System.Windows.Forms.ToolStripMenuItem();
			this.miEditCOHTML = new System.Windows.Forms.ToolStripMenuItem();
			this.miEditCOColumnNames = new System.Windows.Forms.ToolStripMenuItem();
			this.tssEditCOMarker = new System.Windows.Forms.ToolStripSeparator();
			this.miEditPasteOther = new System.Windows.Forms.ToolStripMenuItem();
			this.miEditPOInsert = new System.Windows.Forms.ToolStripMenuItem();
			this.miEditPOAppend = new System.Windows.Forms.ToolStripMenuItem();
			this.miEditPOTransparent = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator27 = new System.Windows.Forms.ToolStripSeparator();
			this.miEditPOSpecial = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItem9 = new System.Windows.Forms.ToolStripSeparator();
			this.miEditFind = new System.Windows.Forms.ToolStripMenuItem();
			this.miEditFindNext = new System.Windows.Forms.ToolStripMenuItem();
			this.miEditReplace = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.miEditSelectAll = new System.Windows.Forms.ToolStripMenuItem();
			this.miEditSelectNone = new System.Windows.Forms.ToolStripMenuItem();
			this.miEditSelectToggleCell = new System.Windows.Forms.ToolStripMenuItem();
			this.miView = new System.Windows.Forms.ToolStripMenuItem();
			this.miViewColumns = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator16 = new System.Windows.Forms.ToolStripSeparator();
			this.miViewQuickFind = new System.Windows.Forms.ToolStripMenuItem();
			this.miViewEditPanel = new System.Windows.Forms.ToolStripMenuItem();
			this.miViewEditWith = new System.Windows.Forms.ToolStripMenuItem();
			this.miViewToolBox = new System.Windows.Forms.ToolStripMenuItem();
			this.miViewSummary = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItem8 = new System.Windows.Forms.ToolStripSeparator();
			this.miViewRowPerPage = new System.Windows.Forms.ToolStripMenuItem();
			this.miViewCellContent = new System.Windows.Forms.ToolStripMenuItem();
			this.miViewGotoRow = new System.Windows.Forms.ToolStripMenuItem();
			this.miViewGotoColumn = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItem11 = new System.Windows.Forms.ToolStripSeparator();
			this.miViewFontSize = new System.Windows.Forms.ToolStripMenuItem();
			this.miViewFontSizePlus = new System.Windows.Forms.ToolStripMenuItem();
			this.miViewFontNormal = new System.Windows.Forms.ToolStripMenuItem();
			this.miViewFontMinus = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItem1 = new System.Windows.Forms.ToolStripSeparator();
			this.miViewColWidthAuto = new System.Windows.Forms.ToolStripMenuItem();
			this.miViewColHeightAuto = new System.Windows.Forms.ToolStripMenuItem();
			this.miViewColHeightSingle = new System.Windows.Forms.ToolStripMenuItem();
			this.miRow = new System.Windows.Forms.ToolStripMenuItem();
			this.miRowInsertAbove = new System.Windows.Forms.ToolStripMenuItem();
			this.miRowInsertBelow = new System.Windows.Forms.ToolStripMenuItem();
			this.miRowAppendRow = new System.Windows.Forms.ToolStripMenuItem();
			this.miRowDuplicateBelow = new System.Windows.Forms.ToolStripMenuItem();
			this.miRowDeleteRow = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator18 = new System.Windows.Forms.ToolStripSeparator();
			this.miRowMove = new System.Windows.Forms.ToolStripMenuItem();
			this.miRowMoveTop = new System.Windows.Forms.ToolStripMenuItem();
			this.miRowMoveUp = new System.Windows.Forms.ToolStripMenuItem();
			this.miRowMoveDown = new System.Windows.Forms.ToolStripMenuItem();
			this.miRowMoveBottom = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator31 = new System.Windows.Forms.ToolStripSeparator();
			this.miRowSplit = new System.Windows.Forms.ToolStripMenuItem();
			this.miRowMerge = new System.Windows.Forms.ToolStripMenuItem();
			this.miRowRemoveEmpty = new System.Windows.Forms.ToolStripMenuItem();
			this.miRowRemoveDuplicate = new System.Windows.Forms.ToolStripMenuItem();
			this.miColumn = new System.Windows.Forms.ToolStripMenuItem();
			this.miColumnSchema = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
			this.miColumnInsertBefore = new System.Windows.Forms.ToolStripMenuItem();
			this.miColumnInsertAfter = new System.Windows.Forms.ToolStripMenuItem();
			this.miColumnDelete = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
			this.miColumnSort = new System.Windows.Forms.ToolStripMenuItem();
			this.miColumnSortLast = new System.Windows.Forms.ToolStripMenuItem();
			this.miColumnSplit = new System.Windows.Forms.ToolStripMenuItem();
			this.miColumnMerge = new System.Windows.Forms.ToolStripMenuItem();
			this.miColumnRemoveEmpty = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
			this.miColumnHeaderRow = new System.Windows.Forms.ToolStripMenuItem();
			this.miColumnRowHeader = new System.Windows.Forms.ToolStripMenuItem();
			this.miCell = new System.Windows.Forms.ToolStripMenuItem();
			this.miCellInsert = new System.Windows.Forms.ToolStripMenuItem();
			this.miCellDelete = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
			this.miCellFill = new System.Windows.Forms.ToolStripMenuItem();
			this.miCellFillDown = new System.Windows.Forms.ToolStripMenuItem();
			this.miCellFillUp = new System.Windows.Forms.ToolStripMenuItem();
			this.miCellFillRight = new System.Windows.Forms.ToolStripMenuItem();
			this.miCellFillLeft = new System.Windows.Forms.ToolStripMenuItem();
			this.miCellDupFrom = new System.Windows.Forms.ToolStripMenuItem();
			this.miCellDupFromAbove = new System.Windows.Forms.ToolStripMenuItem();
			this.miCellDupFromBelow = new System.Windows.Forms.ToolStripMenuItem();
			this.miCellDupFromLeft = new System.Windows.Forms.ToolStripMenuItem();
			this.miCellDupFromRight = new System.Windows.Forms.ToolStripMenuItem();
			this.miCellDupTo = new System.Windows.Forms.ToolStripMenuItem();
			this.miCellDupToAbove = new System.Windows.Forms.ToolStripMenuItem();
			this.miCellDupToBelow = new System.Windows.Forms.ToolStripMenuItem();
			this.miCellDupToLeft = new System.Windows.Forms.ToolStripMenuItem();
			this.miCellDupToRight = new System.Windows.Forms.ToolStripMenuItem();
			this.miCellShift = new System.Windows.Forms.ToolStripMenuItem();
			this.miCellRotate = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator32 = new System.Windows.Forms.ToolStripSeparator();
			this.miCellFillLookup = new System.Windows.Forms.ToolStripMenuItem();
			this.miCellFillProcess = new System.Windows.Forms.ToolStripMenuItem();
			this.miCellReplaceLookup = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator21 = new System.Windows.Forms.ToolStripSeparator();
			this.miCellClearContents = new System.Windows.Forms.ToolStripMenuItem();
			this.miFilter = new System.Windows.Forms.ToolStripMenuItem();
			this.miFilterNew = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItem14 = new System.Windows.Forms.ToolStripSeparator();
			this.miFilterAdd = new System.Windows.Forms.ToolStripMenuItem();
			this.miFilterRemove = new System.Windows.Forms.ToolStripMenuItem();
			this.miFilterJoin = new System.Windows.Forms.ToolStripMenuItem();
			this.miFilterJoinColumn = new System.Windows.Forms.ToolStripMenuItem();
			this.miFilterJoinColumnAnd = new System.Windows.Forms.ToolStripMenuItem();
			this.miFilterJoinColumnOr = new System.Windows.Forms.ToolStripMenuItem();
			this.miFilterJoinData = new System.Windows.Forms.ToolStripMenuItem();
			this.miFilterJoinDataAnd = new System.Windows.Forms.ToolStripMenuItem();
			this.miFilterJoinDataOr = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItem15 = new System.Windows.Forms.ToolStripSeparator();
			this.miFilterClose = new System.Windows.Forms.ToolStripMenuItem();
			this.miTools = new System.Windows.Forms.ToolStripMenuItem();
			this.miToolsOptions = new System.Windows.Forms.ToolStripMenuItem();
			this.miToolsFileAssociations = new System.Windows.Forms.ToolStripMenuItem();
			this.miToolsManageTemplates = new System.Windows.Forms.ToolStripMenuItem();
			this.miHelp = new System.Windows.Forms.ToolStripMenuItem();
			this.miHelpViewHelp = new System.Windows.Forms.ToolStripMenuItem();
			this.miHelpCheckNewVersion = new System.Windows.Forms.ToolStripMenuItem();
			this.miHelpCheckLicenses = new System.Windows.Forms.ToolStripMenuItem();
			this.miHelpManageLicenses = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator25 = new System.Windows.Forms.ToolStripSeparator();
			this.miHelpAbout = new System.Windows.Forms.ToolStripMenuItem();
			this.timerGUI = new System.Windows.Forms.Timer(this.components);
			this.cmsReportHeader = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.cmRepHeadColInsBef = new System.Windows.Forms.ToolStripMenuItem();
			this.cmRepHeadColInsAft = new System.Windows.Forms.ToolStripMenuItem();
			this.cmRepHeadColDelete = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator17 = new System.Windows.Forms.ToolStripSeparator();
			this.cmRepHeadEditSchema = new System.Windows.Forms.ToolStripMenuItem();
			this.cmRepHeadSort = new System.Windows.Forms.ToolStripMenuItem();
			this.cmRepHeadSortLast = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator15 = new System.Windows.Forms.ToolStripSeparator();
			this.cmRepHeadCut = new System.Windows.Forms.ToolStripMenuItem();
			this.cmRepHeadCopy = new System.Windows.Forms.ToolStripMenuItem();
			this.cmRepHeadPaste = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator29 = new System.Windows.Forms.ToolStripSeparator();
			this.cmCopyNames = new System.Windows.Forms.ToolStripMenuItem();
			this.cmRepHeadMakeHeaderRow = new System.Windows.Forms.ToolStripMenuItem();
			this.cmReport.SuspendLayout();
			this.statusBar.SuspendLayout();
			this.tbMain.SuspendLayout();
			this.cmFilter.SuspendLayout();
			this.mainMenu.SuspendLayout();
			this.cmsReportHeader.SuspendLayout();
			this.SuspendLayout();
			// 
			// cmReport
			// 
			this.cmReport.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miDataEditPanel,
            this.miDataEditWith,
            this.toolStripSeparator23,
            this.miDataRowInsAbove,
            this.miDataRowInsBelow,
            this.miDataRowAppend,
            this.miDataRowDupBelow,
            this.miDataDelete,
            this.toolStripSeparator20,
            this.miDataCut,
            this.miDataCopy,
            this.miDataPaste,
            this.toolStripSeparator26,
            this.miDataCopyOther,
            this.miDataPasteOther,
            this.toolStripSeparator5,
            this.miDataFilter,
            this.miDataMakeRowHeader});
			this.cmReport.Name = "cmReport";
			this.cmReport.Size = new System.Drawing.Size(211, 336);
			this.cmReport.Opening += new System.ComponentModel.CancelEventHandler(this.cmReport_Opening);
			// 
			// miDataEditPanel
			// 
			this.miDataEditPanel.Image = global::WelmeLio.Editor.WinGUI.Properties.Resources.EditInformationHS;
			this.miDataEditPanel.Name = "miDataEditPanel";
			this.miDataEditPanel.Size = new System.Drawing.Size(210, 22);
			this.miDataEditPanel.Text = "Edit with Edit Panel";
			// 
			// miDataEditWith
			// 
			this.miDataEditWith.Image = global::WelmeLio.Editor.WinGUI.Properties.Resources.Edit_External;
			this.miDataEditWith.Name = "miDataEditWith";
			this.miDataEditWith.Size = new System.Drawing.Size(210, 22);
			this.miDataEditWith.Text = "Edit with Editor";
			// 
			// toolStripSeparator23
			// 
			this.toolStripSeparator23.Name = "toolStripSeparator23";
			this.toolStripSeparator23.Size = new System.Drawing.Size(207, 6);
			// 
			// miDataRowInsAbove
			// 
			this.miDataRowInsAbove.Image = global::WelmeLio.Editor.WinGUI.Properties.Resources.InsertRows_Above;
			this.miDataRowInsAbove.Name = "miDataRowInsAbove";
			this.miDataRowInsAbove.Size = new System.Drawing.Size(210, 22);
			this.miDataRowInsAbove.Text = "Insert Row(s) Above";
			// 
			// miDataRowInsBelow
			// 
			this.miDataRowInsBelow.Image = global::WelmeLio.Editor.WinGUI.Properties.Resources.InsertRows_Below;
			this.miDataRowInsBelow.Name = "miDataRowInsBelow";
			this.miDataRowInsBelow.Size = new System.Drawing.Size(210, 22);
			this.miDataRowInsBelow.Text = "Insert Row(s) Below";
			// 
			// miDataRowAppend
			// 
			this.miDataRowAppend.Image = global::WelmeLio.Editor.WinGUI.Properties.Resources.AppendRow;
			this.miDataRowAppend.Name = "miDataRowAppend";
			this.miDataRowAppend.Size = new System.Drawing.Size(210, 22);
			this.miDataRowAppend.Text = "Append Row";
			// 
			// miDataRowDupBelow
			// 
			this.miDataRowDupBelow.Image = global::WelmeLio.Editor.WinGUI.Properties.Resources.DuplicateBelow;
			this.miDataRowDupBelow.Name = "miDataRowDupBelow";
			this.miDataRowDupBelow.Size = new System.Drawing.Size(210, 22);
			this.miDataRowDupBelow.Text = "Duplicate Selected Row(s)";
			// 
			// miDataDelete
			// 
			this.miDataDelete.Image = global::WelmeLio.Editor.WinGUI.Properties.Resources.DeleteHS;
			this.miDataDelete.Name = "miDataDelete";
			this.miDataDelete.Size = new System.Drawing.Size(210, 22);
			this.miDataDelete.Text = "Delete Selection";
			// 
			// toolStripSeparator20
			// 
			this.toolStripSeparator20.Name = "toolStripSeparator20";
			this.toolStripSeparator20.Size = new System.Drawing.Size(207, 6);
			// 
			// miDataCut
			// 
			this.miDataCut.Image = global::WelmeLio.Editor.WinGUI.Properties.Resources.CutHS;
			this.miDataCut.Name = "miDataCut";
			this.miDataCut.Size = new System.Drawing.Size(210, 22);
			this.miDataCut.Text = "Cut";
			// 
			// miDataCopy
			// 
			this.miDataCopy.Image = global::WelmeLio.Editor.WinGUI.Properties.Resources.CopyHS;
			this.miDataCopy.MergeIndex = 0;
			this.miDataCopy.Name = "miDataCopy";
			this.miDataCopy.Size = new System.Drawing.Size(210, 22);
			this.miDataCopy.Text = "Copy";
			// 
			// miDataPaste
			// 
			this.miDataPaste.Image = global::WelmeLio.Editor.WinGUI.Properties.Resources.PasteHS;
			this.miDataPaste.Name = "miDataPaste";
			this.miDataPaste.Size = new System.Drawing.Size(210, 22);
			this.miDataPaste.Text = "Paste";
			// 
			// toolStripSeparator26
			// 
			this.toolStripSeparator26.Name = "toolStripSeparator26";
			this.toolStripSeparator26.Size = new System.Drawing.Size(207, 6);
			// 
			// miDataCopyOther
			// 
			this.miDataCopyOther.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miDataCOHTML,
            this.miDataCOColumnNames,
            this.miDataCOMarker});
			this.miDataCopyOther.Name = "miDataCopyOther";
			this.miDataCopyOther.Size = new System.Drawing.Size(210, 22);
			this.miDataCopyOther.Text = "Copy Other";
			// 
			// miDataCOHTML
			// 
			this.miDataCOHTML.Image = global::WelmeLio.Editor.WinGUI.Properties.Resources.PublishPlanHS;
			this.miDataCOHTML.Name = "miDataCOHTML";
			this.miDataCOHTML.Size = new System.Drawing.Size(157, 22);
			this.miDataCOHTML.Text = "HTML";
			// 
			// miDataCOColumnNames
			// 
			this.miDataCOColumnNames.Name = "miDataCOColumnNames";
			this.miDataCOColumnNames.Size = new System.Drawing.Size(157, 22);
			this.miDataCOColumnNames.Text = "Column Names";
			// 
			// miDataCOMarker
			// 
			this.miDataCOMarker.Name = "miDataCOMarker";
			this.miDataCOMarker.Size = new System.Drawing.Size(154, 6);
			// 
			// miDataPasteOther
			// 
			this.miDataPasteOther.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miDataPOInsert,
            this.miDataPOAppend,
            this.miDataPOTransparent,
            this.toolStripSeparator28,
            this.miDataPOSpecial});
			this.miDataPasteOther.Name = "miDataPasteOther";
			this.miDataPasteOther.Size = new System.Drawing.Size(210, 22);
			this.miDataPasteOther.Text = "Paste Other";
			// 
			// miDataPOInsert
			// 
			this.miDataPOInsert.Name = "miDataPOInsert";
			this.miDataPOInsert.Size = new System.Drawing.Size(151, 22);
			this.miDataPOInsert.Text = "Insert";
			// 
			// miDataPOAppend
			// 
			this.miDataPOAppend.Name = "miDataPOAppend";
			this.miDataPOAppend.Size = new System.Drawing.Size(151, 22);
			this.miDataPOAppend.Text = "Append";
			// 
			// miDataPOTransparent
			// 
			this.miDataPOTransparent.Name = "miDataPOTransparent";
			this.miDataPOTransparent.Size = new System.Drawing.Size(151, 22);
			this.miDataPOTransparent.Text = "Transparent";
			// 
			// toolStripSeparator28
			// 
			this.toolStripSeparator28.Name = "toolStripSeparator28";
			this.toolStripSeparator28.Size = new System.Drawing.Size(148, 6);
			// 
			// miDataPOSpecial
			// 
			this.miDataPOSpecial.Name = "miDataPOSpecial";
			this.miDataPOSpecial.Size = new System.Drawing.Size(151, 22);
			this.miDataPOSpecial.Text = "Paste Special...";
			// 
			// toolStripSeparator5
			// 
			this.toolStripSeparator5.Name = "toolStripSeparator5";
			this.toolStripSeparator5.Size = new System.Drawing.Size(207, 6);
			// 
			// miDataFilter
			// 
			this.miDataFilter.Image = global::WelmeLio.Editor.WinGUI.Properties.Resources.Filter2HS;
			this.miDataFilter.MergeIndex = 4;
			this.miDataFilter.Name = "miDataFilter";
			this.miDataFilter.Size = new System.Drawing.Size(210, 22);
			this.miDataFilter.Text = "Filter";
			// 
			// miDataMakeRowHeader
			// 
			this.miDataMakeRowHeader.Image = global::WelmeLio.Editor.WinGUI.Properties.Resources.AlignObjectsTopHS;
			this.miDataMakeRowHeader.Name = "miDataMakeRowHeader";
			this.miDataMakeRowHeader.Size = new System.Drawing.Size(210, 22);
			this.miDataMakeRowHeader.Text = "Make Row into Header";
			// 
			// statusBar
			// 
			this.statusBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.sbpColCount,
            this.sbpRecCountLabel,
            this.sbpRecCount,
            this.sbpStatusLabel,
            this.sbpStatus,
            this.sbpCurColumnLabel,
            this.sbpCurColumn,
            this.sbpCurRowLabel,
            this.sbpCurRow,
            this.toolStripStatusLabel2,
            this.sbpCellsSelected,
            this.toolStripStatusLabel4,
            this.sbpTextLength});
			this.statusBar.Location = new System.Drawing.Point(0, 537);
			this.statusBar.Name = "statusBar";
			this.statusBar.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
			this.statusBar.Size = new System.Drawing.Size(984, 24);
			this.statusBar.TabIndex = 11;
			// 
			// toolStripStatusLabel1
			// 
			this.toolStripStatusLabel1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
			this.toolStripStatusLabel1.Size = new System.Drawing.Size(86, 19);
			this.toolStripStatusLabel1.Text = "Column Count";
			// 
			// sbpColCount
			// 
			this.sbpColCount.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
			this.sbpColCount.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
			this.sbpColCount.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.sbpColCount.Name = "sbpColCount";
			this.sbpColCount.Size = new System.Drawing.Size(17, 19);
			this.sbpColCount.Text = "0";
			// 
			// sbpRecCountLabel
			// 
			this.sbpRecCountLabel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.sbpRecCountLabel.Name = "sbpRecCountLabel";
			this.sbpRecCountLabel.Size = new System.Drawing.Size(66, 19);
			this.sbpRecCountLabel.Text = "Row Count";
			// 
			// sbpRecCount
			// 
			this.sbpRecCount.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
			this.sbpRecCount.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
			this.sbpRecCount.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.sbpRecCount.Name = "sbpRecCount";
			this.sbpRecCount.Size = new System.Drawing.Size(17, 19);
			this.sbpRecCount.Text = "0";
			// 
			// sbpStatusLabel
			// 
			this.sbpStatusLabel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.sbpStatusLabel.Name = "sbpStatusLabel";
			this.sbpStatusLabel.Size = new System.Drawing.Size(39, 19);
			this.sbpStatusLabel.Text = "Status";
			// 
			// sbpStatus
			// 
			this.sbpStatus.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
			this.sbpStatus.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
			this.sbpStatus.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.sbpStatus.Name = "sbpStatus";
			this.sbpStatus.Size = new System.Drawing.Size(449, 19);
			this.sbpStatus.Spring = true;
			// 
			// sbpCurColumnLabel
			// 
			this.sbpCurColumnLabel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.sbpCurColumnLabel.Name = "sbpCurColumnLabel";
			this.sbpCurColumnLabel.Size = new System.Drawing.Size(50, 19);
			this.sbpCurColumnLabel.Text = "Column";
			// 
			// sbpCurColumn
			// 
			this.sbpCurColumn.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
			this.sbpCurColumn.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
			this.sbpCurColumn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.sbpCurColumn.Name = "sbpCurColumn";
			this.sbpCurColumn.Size = new System.Drawing.Size(17, 19);
			this.sbpCurColumn.Text = "0";
			// 
			// sbpCurRowLabel
			// 
			this.sbpCurRowLabel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.sbpCurRowLabel.Name = "sbpCurRowLabel";
			this.sbpCurRowLabel.Size = new System.Drawing.Size(30, 19);
			this.sbpCurRowLabel.Text = "Row";
			// 
			// sbpCurRow
			// 
			this.sbpCurRow.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
			this.sbpCurRow.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
			this.sbpCurRow.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.sbpCurRow.Name = "sbpCurRow";
			this.sbpCurRow.Size = new System.Drawing.Size(17, 19);
			this.sbpCurRow.Text = "0";
			// 
			// toolStripStatusLabel2
			// 
			this.toolStripStatusLabel2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
			this.toolStripStatusLabel2.Size = new System.Drawing.Size(79, 19);
			this.toolStripStatusLabel2.Text = "Selected Cells";
			// 
			// sbpCellsSelected
			// 
			this.sbpCellsSelected.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
			this.sbpCellsSelected.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
			this.sbpCellsSelected.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.sbpCellsSelected.Name = "sbpCellsSelected";
			this.sbpCellsSelected.Size = new System.Drawing.Size(17, 19);
			this.sbpCellsSelected.Text = "0";
			// 
			// toolStripStatusLabel4
			// 
			this.toolStripStatusLabel4.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripStatusLabel4.Name = "toolStripStatusLabel4";
			this.toolStripStatusLabel4.Size = new System.Drawing.Size(68, 19);
			this.toolStripStatusLabel4.Text = "Text Length";
			// 
			// sbpTextLength
			// 
			this.sbpTextLength.BackColor = System.Drawing.SystemColors.Control;
			this.sbpTextLength.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
			this.sbpTextLength.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
			this.sbpTextLength.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.sbpTextLength.Name = "sbpTextLength";
			this.sbpTextLength.Size = new System.Drawing.Size(17, 19);
			this.sbpTextLength.Text = "0";
			// 
			// tbMain
			// 
			this.tbMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tbbOpen,
            this.tbbSaveFile,
            this.tbbRefreshFile,
            this.tbbSep1,
            this.tbbRowInsertBelow,
            this.tbbRowAppend,
            this.tbbRowDuplicateBelow,
            this.tbbRowsDelete,
            this.toolStripSeparator4,
            this.tbbUndo,
            this.tbbRedo,
            this.toolStripSeparator9,
            this.tbbCut,
            this.tbbCopy,
            this.tbbPaste,
            this.toolStripSeparator2,
            this.tbbColumsAutoWidth,
            this.tbbAutoHeightMeasure,
            this.tbbAutoHeightSingle,
            this.tbbSep2,
            this.tbbZoomIn,
            this.tbbZoomOut,
            this.tbSep3,
            this.tbbEditPanel,
            this.tbbEditWith,
            this.tbbToolBox,
            this.tbbSummary,
            this.toolStripSeparator30,
            this.tbbPagePerRow,
            this.tbbContextHelp,
            this.tbbSort,
            this.tbbExportExcel});
			this.tbMain.Location = new System.Drawing.Point(0, 24);
			this.tbMain.Name = "tbMain";
			this.tbMain.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
			this.tbMain.Size = new System.Drawing.Size(984, 25);
			this.tbMain.TabIndex = 12;
			// 
			// tbbOpen
			// 
			this.tbbOpen.Image = global::WelmeLio.Editor.WinGUI.Properties.Resources.openHS;
			this.tbbOpen.Name = "tbbOpen";
			this.tbbOpen.Size = new System.Drawing.Size(23, 22);
			this.tbbOpen.Tag = "Open";
			this.tbbOpen.ToolTipText = "Open Document";
			// 
			// tbbSaveFile
			// 
			this.tbbSaveFile.Image = global::WelmeLio.Editor.WinGUI.Properties.Resources.saveHS;
			this.tbbSaveFile.Name = "tbbSaveFile";
			this.tbbSaveFile.Size = new System.Drawing.Size(23, 22);
			this.tbbSaveFile.Tag = "ExpFile";
			this.tbbSaveFile.ToolTipText = "Save the current document";
			// 
			// tbbRefreshFile
			// 
			this.tbbRefreshFile.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbbRefreshFile.Image = global::WelmeLio.Editor.WinGUI.Properties.Resources.RefreshDocViewHS;
			this.tbbRefreshFile.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tbbRefreshFile.Name = "tbbRefreshFile";
			this.tbbRefreshFile.Size = new System.Drawing.Size(23, 22);
			this.tbbRefreshFile.Text = "Reload the current file";
			this.tbbRefreshFile.ToolTipText = "Reload the current document";
			// 
			// tbbSep1
			// 
			this.tbbSep1.Name = "tbbSep1";
			this.tbbSep1.Size = new System.Drawing.Size(6, 25);
			// 
			// tbbRowInsertBelow
			// 
			this.tbbRowInsertBelow.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbbRowInsertBelow.Image = global::WelmeLio.Editor.WinGUI.Properties.Resources.InsertRows_Below;
			this.tbbRowInsertBelow.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tbbRowInsertBelow.Name = "tbbRowInsertBelow";
			this.tbbRowInsertBelow.Size = new System.Drawing.Size(23, 22);
			this.tbbRowInsertBelow.Text = "Insert row below the current position";
			// 
			// tbbRowAppend
			// 
			this.tbbRowAppend.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbbRowAppend.Image = global::WelmeLio.Editor.WinGUI.Properties.Resources.AppendRow;
			this.tbbRowAppend.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tbbRowAppend.Name = "tbbRowAppend";
			this.tbbRowAppend.Size = new System.Drawing.Size(23, 22);
			this.tbbRowAppend.Text = "Add row to the end of the table";
			// 
			// tbbRowDuplicateBelow
			// 
			this.tbbRowDuplicateBelow.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbbRowDuplicateBelow.Image = global::WelmeLio.Editor.WinGUI.Properties.Resources.DuplicateBelow;
			this.tbbRowDuplicateBelow.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tbbRowDuplicateBelow.Name = "tbbRowDuplicateBelow";
			this.tbbRowDuplicateBelow.Size = new System.Drawing.Size(23, 22);
			this.tbbRowDuplicateBelow.Text = "Duplicate the selected row(s)";
			// 
			// tbbRowsDelete
			// 
			this.tbbRowsDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbbRowsDelete.Image = global::WelmeLio.Editor.WinGUI.Properties.Resources.DeleteHS;
			this.tbbRowsDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tbbRowsDelete.Name = "tbbRowsDelete";
			this.tbbRowsDelete.Size = new System.Drawing.Size(23, 22);
			this.tbbRowsDelete.Text = "Delete selected cell(s) or row(s)";
			this.tbbRowsDelete.ToolTipText = "Delete selected";
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
			// 
			// tbbUndo
			// 
			this.tbbUndo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbbUndo.Image = global::WelmeLio.Editor.WinGUI.Properties.Resources.Edit_UndoHS;
			this.tbbUndo.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tbbUndo.Name = "tbbUndo";
			this.tbbUndo.Size = new System.Drawing.Size(23, 22);
			this.tbbUndo.Text = "Undo";
			// 
			// tbbRedo
			// 
			this.tbbRedo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbbRedo.Image = global::WelmeLio.Editor.WinGUI.Properties.Resources.Edit_RedoHS;
			this.tbbRedo.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tbbRedo.Name = "tbbRedo";
			this.tbbRedo.Size = new System.Drawing.Size(23, 22);
			this.tbbRedo.Text = "Redo";
			// 
			// toolStripSeparator9
			// 
			this.toolStripSeparator9.Name = "toolStripSeparator9";
			this.toolStripSeparator9.Size = new System.Drawing.Size(6, 25);
			// 
			// tbbCut
			// 
			this.tbbCut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbbCut.Image = global::WelmeLio.Editor.WinGUI.Properties.Resources.CutHS;
			this.tbbCut.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tbbCut.Name = "tbbCut";
			this.tbbCut.Size = new System.Drawing.Size(23, 22);
			this.tbbCut.Text = "Cut the selected cell(s) or row(s)";
			this.tbbCut.ToolTipText = "Cut the selected cell(s)";
			// 
			// tbbCopy
			// 
			this.tbbCopy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbbCopy.Image = global::WelmeLio.Editor.WinGUI.Properties.Resources.CopyHS;
			this.tbbCopy.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tbbCopy.Name = "tbbCopy";
			this.tbbCopy.Size = new System.Drawing.Size(23, 22);
			this.tbbCopy.Text = "Copy the selected cell(s) or row(s)";
			this.tbbCopy.ToolTipText = "Copy the selected cell(s)";
			// 
			// tbbPaste
			// 
			this.tbbPaste.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbbPaste.Image = global::WelmeLio.Editor.WinGUI.Properties.Resources.PasteHS;
			this.tbbPaste.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tbbPaste.Name = "tbbPaste";
			this.tbbPaste.Size = new System.Drawing.Size(23, 22);
			this.tbbPaste.Text = "Paste clipboard contents";
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
			// 
			// tbbColumsAutoWidth
			// 
			this.tbbColumsAutoWidth.Image = global::WelmeLio.Editor.WinGUI.Properties.Resources.PageWidthHS;
			this.tbbColumsAutoWidth.Name = "tbbColumsAutoWidth";
			this.tbbColumsAutoWidth.Size = new System.Drawing.Size(23, 22);
			this.tbbColumsAutoWidth.Tag = "";
			this.tbbColumsAutoWidth.ToolTipText = "Set the column widths automatically to contents";
			// 
			// tbbAutoHeightMeasure
			// 
			this.tbbAutoHeightMeasure.Image = global::WelmeLio.Editor.WinGUI.Properties.Resources.ExpandSpaceHS;
			this.tbbAutoHeightMeasure.Name = "tbbAutoHeightMeasure";
			this.tbbAutoHeightMeasure.Size = new System.Drawing.Size(23, 22);
			this.tbbAutoHeightMeasure.Tag = "";
			this.tbbAutoHeightMeasure.ToolTipText = "Set the row height automatically to contents";
			// 
			// tbbAutoHeightSingle
			// 
			this.tbbAutoHeightSingle.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbbAutoHeightSingle.Image = global::WelmeLio.Editor.WinGUI.Properties.Resources.ContractSpaceHS;
			this.tbbAutoHeightSingle.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tbbAutoHeightSingle.Name = "tbbAutoHeightSingle";
			this.tbbAutoHeightSingle.Size = new System.Drawing.Size(23, 22);
			this.tbbAutoHeightSingle.ToolTipText = "Set the row height automatically to single line";
			// 
			// tbbSep2
			// 
			this.tbbSep2.Name = "tbbSep2";
			this.tbbSep2.Size = new System.Drawing.Size(6, 25);
			// 
			// tbbZoomIn
			// 
			this.tbbZoomIn.Image = global::WelmeLio.Editor.WinGUI.Properties.Resources.Zoom_In_icon;
			this.tbbZoomIn.Name = "tbbZoomIn";
			this.tbbZoomIn.Size = new System.Drawing.Size(23, 22);
			this.tbbZoomIn.Tag = "";
			this.tbbZoomIn.ToolTipText = "Enlarge the size of the page text";
			// 
			// tbbZoomOut
			// 
			this.tbbZoomOut.Image = global::WelmeLio.Editor.WinGUI.Properties.Resources.Zoom_Out_icon;
			this.tbbZoomOut.Name = "tbbZoomOut";
			this.tbbZoomOut.Size = new System.Drawing.Size(23, 22);
			this.tbbZoomOut.Tag = "";
			this.tbbZoomOut.ToolTipText = "Reduce the size of the page text";
			// 
			// tbSep3
			// 
			this.tbSep3.Name = "tbSep3";
			this.tbSep3.Size = new System.Drawing.Size(6, 25);
			// 
			// tbbEditPanel
			// 
			this.tbbEditPanel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbbEditPanel.Image = global::WelmeLio.Editor.WinGUI.Properties.Resources.EditInformationHS;
			this.tbbEditPanel.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tbbEditPanel.Name = "tbbEditPanel";
			this.tbbEditPanel.Size = new System.Drawing.Size(23, 22);
			this.tbbEditPanel.ToolTipText = "Toggle the Edit Panel";
			// 
			// tbbEditWith
			// 
			this.tbbEditWith.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbbEditWith.Image = global::WelmeLio.Editor.WinGUI.Properties.Resources.Edit_External;
			this.tbbEditWith.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tbbEditWith.Name = "tbbEditWith";
			this.tbbEditWith.Size = new System.Drawing.Size(29, 22);
			this.tbbEditWith.ToolTipText = "Edit with external editor";
			// 
			// tbbToolBox
			// 
			this.tbbToolBox.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbbToolBox.Image = global::WelmeLio.Editor.WinGUI.Properties.Resources.Tools;
			this.tbbToolBox.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tbbToolBox.Name = "tbbToolBox";
			this.tbbToolBox.Size = new System.Drawing.Size(23, 22);
			this.tbbToolBox.Text = "Tool Box";
			this.tbbToolBox.ToolTipText = "Toggle the Tool Box";
			// 
			// tbbSummary
			// 
			this.tbbSummary.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbbSummary.Image = global::WelmeLio.Editor.WinGUI.Properties.Resources.LegendHS;
			this.tbbSummary.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tbbSummary.Name = "tbbSummary";
			this.tbbSummary.Size = new System.Drawing.Size(23, 22);
			this.tbbSummary.Text = "Summary";
			this.tbbSummary.ToolTipText = "Toggle the Summary";
			// 
			// toolStripSeparator30
			// 
			this.toolStripSeparator30.Name = "toolStripSeparator30";
			this.toolStripSeparator30.Size = new System.Drawing.Size(6, 25);
			// 
			// tbbPagePerRow
			// 
			this.tbbPagePerRow.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbbPagePerRow.Image = global::WelmeLio.Editor.WinGUI.Properties.Resources.ColumnsLeft_16x16;
			this.tbbPagePerRow.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tbbPagePerRow.Name = "tbbPagePerRow";
			this.tbbPagePerRow.Size = new System.Drawing.Size(23, 22);
			this.tbbPagePerRow.ToolTipText = "Show the Page per Row view";
			// 
			// tbbContextHelp
			// 
			this.tbbContextHelp.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.tbbContextHelp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbbContextHelp.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tbbContextHelp.Name = "tbbContextHelp";
			this.tbbContextHelp.Size = new System.Drawing.Size(23, 22);
			this.tbbContextHelp.Text = "Context Help";
			this.tbbContextHelp.ToolTipText = "Tabella CSV Editor Help";
			this.tbbContextHelp.Visible = false;
			this.tbbContextHelp.Click += new System.EventHandler(this.tbbContextHelp_Click);
			// 
			// tbbSort
			// 
			this.tbbSort.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbbSort.Image = global::WelmeLio.Editor.WinGUI.Properties.Resources.SortEdit;
			this.tbbSort.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tbbSort.Name = "tbbSort";
			this.tbbSort.Size = new System.Drawing.Size(23, 22);
			this.tbbSort.ToolTipText = "Update the current sort columns";
			// 
			// tbbExportExcel
			// 
			this.tbbExportExcel.Image = global::WelmeLio.Editor.WinGUI.Properties.Resources.ExcelExport;
			this.tbbExportExcel.Name = "tbbExportExcel";
			this.tbbExportExcel.Size = new System.Drawing.Size(23, 22);
			this.tbbExportExcel.Tag = "ExpExcel";
			this.tbbExportExcel.ToolTipText = "Export current page to Excel";
			// 
			// tcViews
			// 
			this.tcViews.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.tcViews.HotTrack = true;
			this.tcViews.Location = new System.Drawing.Point(4, 52);
			this.tcViews.Name = "tcViews";
			this.tcViews.SelectedIndex = 0;
			this.tcViews.Size = new System.Drawing.Size(974, 481);
			this.tcViews.TabIndex = 13;
			this.tcViews.SelectedIndexChanged += new System.EventHandler(this.tcViews_SelectedIndexChanged);
			// 
			// cmFilter
			// 
			this.cmFilter.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miFiltEditPanel,
            this.miFiltEditWith,
            this.toolStripSeparator24,
            this.miFiltDelete,
            this.toolStripSeparator6,
            this.miFiltCut,
            this.miFiltCopy,
            this.miFiltCopyOther,
            this.miFiltDivider,
            this.miFiltFilter,
            this.miFiltFilterJoin});
			this.cmFilter.Name = "cmFilter";
			this.cmFilter.Size = new System.Drawing.Size(176, 198);
			this.cmFilter.Opening += new System.ComponentModel.CancelEventHandler(this.cmFilter_Opening);
			// 
			// miFiltEditPanel
			// 
			this.miFiltEditPanel.Image = global::WelmeLio.Editor.WinGUI.Properties.Resources.EditInformationHS;
			this.miFiltEditPanel.Name = "miFiltEditPanel";
			this.miFiltEditPanel.Size = new System.Drawing.Size(175, 22);
			this.miFiltEditPanel.Text = "Edit with Edit Panel";
			// 
			// miFiltEditWith
			// 
			this.miFiltEditWith.Image = global::WelmeLio.Editor.WinGUI.Properties.Resources.Edit_External;
			this.miFiltEditWith.Name = "miFiltEditWith";
			this.miFiltEditWith.Size = new System.Drawing.Size(175, 22);
			this.miFiltEditWith.Text = "Edit with Editor";
			// 
			// toolStripSeparator24
			// 
			this.toolStripSeparator24.Name = "toolStripSeparator24";
			this.toolStripSeparator24.Size = new System.Drawing.Size(172, 6);
			// 
			// miFiltDelete
			// 
			this.miFiltDelete.Image = global::WelmeLio.Editor.WinGUI.Properties.Resources.DeleteHS;
			this.miFiltDelete.Name = "miFiltDelete";
			this.miFiltDelete.Size = new System.Drawing.Size(175, 22);
			this.miFiltDelete.Text = "Delete Selection";
			// 
			// toolStripSeparator6
			// 
			this.toolStripSeparator6.Name = "toolStripSeparator6";
			this.toolStripSeparator6.Size = new System.Drawing.Size(172, 6);
			// 
			// miFiltCut
			// 
			this.miFiltCut.Image = global::WelmeLio.Editor.WinGUI.Properties.Resources.CutHS;
			this.miFiltCut.Name = "miFiltCut";
			this.miFiltCut.Size = new System.Drawing.Size(175, 22);
			this.miFiltCut.Text = "Cut";
			// 
			// miFiltCopy
			// 
			this.miFiltCopy.Image = global::WelmeLio.Editor.WinGUI.Properties.Resources.CopyHS;
			this.miFiltCopy.MergeIndex = 0;
			this.miFiltCopy.Name = "miFiltCopy";
			this.miFiltCopy.Size = new System.Drawing.Size(175, 22);
			this.miFiltCopy.Text = "Copy";
			// 
			// miFiltCopyOther
			// 
			this.miFiltCopyOther.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miFiltCOHTML,
            this.miFiltCOColumnHeaders,
            this.miFiltCOMarker});
			this.miFiltCopyOther.Name = "miFiltCopyOther";
			this.miFiltCopyOther.Size = new System.Drawing.Size(175, 22);
			this.miFiltCopyOther.Text = "Copy Other";
			// 
			// miFiltCOHTML
			// 
			this.miFiltCOHTML.Image = global::WelmeLio.Editor.WinGUI.Properties.Resources.PublishPlanHS;
			this.miFiltCOHTML.MergeIndex = 1;
			this.miFiltCOHTML.Name = "miFiltCOHTML";
			this.miFiltCOHTML.Size = new System.Drawing.Size(163, 22);
			this.miFiltCOHTML.Text = "HTML";
			// 
			// miFiltCOColumnHeaders
			// 
			this.miFiltCOColumnHeaders.Name = "miFiltCOColumnHeaders";
			this.miFiltCOColumnHeaders.Size = new System.Drawing.Size(163, 22);
			this.miFiltCOColumnHeaders.Text = "Column Headers";
			// 
			// miFiltCOMarker
			// 
			this.miFiltCOMarker.Name = "miFiltCOMarker";
			this.miFiltCOMarker.Size = new System.Drawing.Size(160, 6);
			// 
			// miFiltDivider
			// 
			this.miFiltDivider.MergeIndex = 3;
			this.miFiltDivider.Name = "miFiltDivider";
			this.miFiltDivider.Size = new System.Drawing.Size(172, 6);
			// 
			// miFiltFilter
			// 
			this.miFiltFilter.Image = global::WelmeLio.Editor.WinGUI.Properties.Resources.Filter2HS;
			this.miFiltFilter.MergeIndex = 4;
			this.miFiltFilter.Name = "miFiltFilter";
			this.miFiltFilter.Size = new System.Drawing.Size(175, 22);
			this.miFiltFilter.Text = "Filter";
			// 
			// miFiltFilterJoin
			// 
			this.miFiltFilterJoin.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miFFJColumn,
            this.miFFJData});
			this.miFiltFilterJoin.MergeIndex = 5;
			this.miFiltFilterJoin.Name = "miFiltFilterJoin";
			this.miFiltFilterJoin.Size = new System.Drawing.Size(175, 22);
			this.miFiltFilterJoin.Text = "Filter Join";
			// 
			// miFFJColumn
			// 
			this.miFFJColumn.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miFFJColumnAnd,
            this.miFFJColumnOr});
			this.miFFJColumn.MergeIndex = 0;
			this.miFFJColumn.Name = "miFFJColumn";
			this.miFFJColumn.Size = new System.Drawing.Size(117, 22);
			this.miFFJColumn.Text = "Column";
			// 
			// miFFJColumnAnd
			// 
			this.miFFJColumnAnd.MergeIndex = 0;
			this.miFFJColumnAnd.Name = "miFFJColumnAnd";
			this.miFFJColumnAnd.Size = new System.Drawing.Size(96, 22);
			this.miFFJColumnAnd.Text = "And";
			// 
			// miFFJColumnOr
			// 
			this.miFFJColumnOr.MergeIndex = 1;
			this.miFFJColumnOr.Name = "miFFJColumnOr";
			this.miFFJColumnOr.Size = new System.Drawing.Size(96, 22);
			this.miFFJColumnOr.Text = "Or";
			// 
			// miFFJData
			// 
			this.miFFJData.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miFFJDataAnd,
            this.miFFJDataOr});
			this.miFFJData.MergeIndex = 1;
			this.miFFJData.Name = "miFFJData";
			this.miFFJData.Size = new System.Drawing.Size(117, 22);
			this.miFFJData.Text = "Data";
			// 
			// miFFJDataAnd
			// 
			this.miFFJDataAnd.MergeIndex = 0;
			this.miFFJDataAnd.Name = "miFFJDataAnd";
			this.miFFJDataAnd.Size = new System.Drawing.Size(96, 22);
			this.miFFJDataAnd.Text = "And";
			// 
			// miFFJDataOr
			// 
			this.miFFJDataOr.MergeIndex = 1;
			this.miFFJDataOr.Name = "miFFJDataOr";
			this.miFFJDataOr.Size = new System.Drawing.Size(96, 22);
			this.miFFJDataOr.Text = "Or";
			// 
			// mainMenu
			// 
			this.mainMenu.GripStyle = System.Windows.Forms.ToolStripGripStyle.Visible;
			this.mainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miFile,
            this.miEdit,
            this.miView,
            this.miRow,
            this.miColumn,
            this.miCell,
            this.miFilter,
            this.miTools,
            this.miHelp});
			this.mainMenu.Location = new System.Drawing.Point(0, 0);
			this.mainMenu.Name = "mainMenu";
			this.mainMenu.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
			this.mainMenu.Size = new System.Drawing.Size(984, 24);
			this.mainMenu.TabIndex = 14;
			// 
			// miFile
			// 
			this.miFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miFileNew,
            this.miFileOpen,
            this.miFileRefresh,
            this.miFileClose,
            this.toolStripSeparator7,
            this.miFileSave,
            this.miFileSaveAs,
            this.miFileViewSaveAs,
            this.menuItem6,
            this.miFileImport,
            this.miFileExport,
            this.menuItem5,
            this.miFilePrintPreview,
            this.miFilePrint,
            this.miFilePageSetup,
            this.menuItem4,
            this.miFileRecent,
            this.toolStripSeparator22,
            this.miFileProperties,
            this.toolStripSeparator8,
            this.miFileExit});
			this.miFile.MergeIndex = 0;
			this.miFile.Name = "miFile";
			this.miFile.Size = new System.Drawing.Size(37, 20);
			this.miFile.Text = "&File";
			// 
			// miFileNew
			// 
			this.miFileNew.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miFileNewEmpty,
            this.miFileNewClipboard,
            this.miFileNewImport,
            this.miFileNewColumns});
			this.miFileNew.Name = "miFileNew";
			this.miFileNew.Size = new System.Drawing.Size(225, 22);
			this.miFileNew.Text = "&New";
			// 
			// miFileNewEmpty
			// 
			this.miFileNewEmpty.Name = "miFileNewEmpty";
			this.miFileNewEmpty.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.N | System.Windows.Forms.Keys.Control)));
			this.miFileNewEmpty.Size = new System.Drawing.Size(210, 22);
			this.miFileNewEmpty.Text = "&Empty Document";
			// 
			// miFileNewClipboard
			// 
			this.miFileNewClipboard.Name = "miFileNewClipboard";
			this.miFileNewClipboard.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.V | System.Windows.Forms.Keys.Alt)));
			this.miFileNewClipboard.Size = new System.Drawing.Size(210, 22);
			this.miFileNewClipboard.Text = "From &Clipboard";
			// 
			// miFileNewImport
			// 
			this.miFileNewImport.Name = "miFileNewImport";
			this.miFileNewImport.Size = new System.Drawing.Size(210, 22);
			this.miFileNewImport.Text = "From &Import";
			// 
			// miFileNewColumns
			// 
			this.miFileNewColumns.Name = "miFileNewColumns";
			this.miFileNewColumns.Size = new System.Drawing.Size(210, 22);
			this.miFileNewColumns.Text = "From Column Template";
			// 
			// miFileOpen
			// 
			this.miFileOpen.Image = global::WelmeLio.Editor.WinGUI.Properties.Resources.openHS;
			this.miFileOpen.MergeIndex = 0;
			this.miFileOpen.Name = "miFileOpen";
			this.miFileOpen.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.O | System.Windows.Forms.Keys.Control)));
			this.miFileOpen.Size = new System.Drawing.Size(225, 22);
			this.miFileOpen.Text = "&Open...";
			// 
			// miFileRefresh
			// 
			this.miFileRefresh.Image = global::WelmeLio.Editor.WinGUI.Properties.Resources.RefreshDocViewHS;
			this.miFileRefresh.Name = "miFileRefresh";
			this.miFileRefresh.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.R | System.Windows.Forms.Keys.Control)));
			this.miFileRefresh.Size = new System.Drawing.Size(225, 22);
			this.miFileRefresh.Text = "&Refresh";
			// 
			// miFileClose
			// 
			this.miFileClose.Name = "miFileClose";
			this.miFileClose.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.W | System.Windows.Forms.Keys.Control)));
			this.miFileClose.Size = new System.Drawing.Size(225, 22);
			this.miFileClose.Text = "&Close";
			// 
			// toolStripSeparator7
			// 
			this.toolStripSeparator7.Name = "toolStripSeparator7";
			this.toolStripSeparator7.Size = new System.Drawing.Size(222, 6);
			// 
			// miFileSave
			// 
			this.miFileSave.Image = global::WelmeLio.Editor.WinGUI.Properties.Resources.saveHS;
			this.miFileSave.Name = "miFileSave";
			this.miFileSave.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.S | System.Windows.Forms.Keys.Control)));
			this.miFileSave.Size = new System.Drawing.Size(225, 22);
			this.miFileSave.Text = "Save";
			// 
			// miFileSaveAs
			// 
			this.miFileSaveAs.MergeIndex = 1;
			this.miFileSaveAs.Name = "miFileSaveAs";
			this.miFileSaveAs.Size = new System.Drawing.Size(225, 22);
			this.miFileSaveAs.Text = "&Save As...";
			// 
			// miFileViewSaveAs
			// 
			this.miFileViewSaveAs.Name = "miFileViewSaveAs";
			this.miFileViewSaveAs.Size = new System.Drawing.Size(225, 22);
			this.miFileViewSaveAs.Text = "Save View As...";
			// 
			// menuItem6
			// 
			this.menuItem6.MergeIndex = 2;
			this.menuItem6.Name = "menuItem6";
			this.menuItem6.Size = new System.Drawing.Size(222, 6);
			// 
			// miFileImport
			// 
			this.miFileImport.Name = "miFileImport";
			this.miFileImport.Size = new System.Drawing.Size(225, 22);
			this.miFileImport.Text = "&Import...";
			// 
			// miFileExport
			// 
			this.miFileExport.MergeIndex = 3;
			this.miFileExport.Name = "miFileExport";
			this.miFileExport.Size = new System.Drawing.Size(225, 22);
			this.miFileExport.Text = "&Export ...";
			// 
			// menuItem5
			// 
			this.menuItem5.MergeIndex = 4;
			this.menuItem5.Name = "menuItem5";
			this.menuItem5.Size = new System.Drawing.Size(222, 6);
			// 
			// miFilePrintPreview
			// 
			this.miFilePrintPreview.Image = global::WelmeLio.Editor.WinGUI.Properties.Resources.PrintPreviewHS;
			this.miFilePrintPreview.MergeIndex = 5;
			this.miFilePrintPreview.Name = "miFilePrintPreview";
			this.miFilePrintPreview.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.P | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.Control)));
			this.miFilePrintPreview.Size = new System.Drawing.Size(225, 22);
			this.miFilePrintPreview.Text = "Print Previe&w...";
			// 
			// miFilePrint
			// 
			this.miFilePrint.Image = global::WelmeLio.Editor.WinGUI.Properties.Resources.PrintHS;
			this.miFilePrint.MergeIndex = 6;
			this.miFilePrint.Name = "miFilePrint";
			this.miFilePrint.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.P | System.Windows.Forms.Keys.Control)));
			this.miFilePrint.Size = new System.Drawing.Size(225, 22);
			this.miFilePrint.Text = "&Print...";
			// 
			// miFilePageSetup
			// 
			this.miFilePageSetup.Image = global::WelmeLio.Editor.WinGUI.Properties.Resources.PrintSetupHS;
			this.miFilePageSetup.MergeIndex = 7;
			this.miFilePageSetup.Name = "miFilePageSetup";
			this.miFilePageSetup.Size = new System.Drawing.Size(225, 22);
			this.miFilePageSetup.Text = "Page Set&up...";
			// 
			// menuItem4
			// 
			this.menuItem4.MergeIndex = 8;
			this.menuItem4.Name = "menuItem4";
			this.menuItem4.Size = new System.Drawing.Size(222, 6);
			// 
			// miFileRecent
			// 
			this.miFileRecent.Name = "miFileRecent";
			this.miFileRecent.Size = new System.Drawing.Size(225, 22);
			this.miFileRecent.Text = "Recent &Files";
			// 
			// toolStripSeparator22
			// 
			this.toolStripSeparator22.Name = "toolStripSeparator22";
			this.toolStripSeparator22.Size = new System.Drawing.Size(222, 6);
			// 
			// miFileProperties
			// 
			this.miFileProperties.Image = global::WelmeLio.Editor.WinGUI.Properties.Resources.PropertiesHS;
			this.miFileProperties.Name = "miFileProperties";
			this.miFileProperties.Size = new System.Drawing.Size(225, 22);
			this.miFileProperties.Text = "Proper&ties...";
			// 
			// toolStripSeparator8
			// 
			this.toolStripSeparator8.Name = "toolStripSeparator8";
			this.toolStripSeparator8.Size = new System.Drawing.Size(222, 6);
			// 
			// miFileExit
			// 
			this.miFileExit.MergeIndex = 9;
			this.miFileExit.Name = "miFileExit";
			this.miFileExit.Size = new System.Drawing.Size(225, 22);
			this.miFileExit.Text = "E&xit";
			// 
			// miEdit
			// 
			this.miEdit.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miEditUndo,
            this.miEditRedo,
            this.toolStripSeparator1,
            this.miEditDeleteSelected,
            this.toolStripSeparator11,
            this.miEditCut,
            this.miEditCopy,
            this.miEditPaste,
            this.toolStripSeparator19,
            this.miEditCopyOther,
            this.miEditPasteOther,
            this.menuItem9,
            this.miEditFind,
            this.miEditFindNext,
            this.miEditReplace,
            this.toolStripSeparator3,
            this.miEditSelectAll,
            this.miEditSelectNone,
            this.miEditSelectToggleCell});
			this.miEdit.MergeIndex = 1;
			this.miEdit.Name = "miEdit";
			this.miEdit.Size = new System.Drawing.Size(39, 20);
			this.miEdit.Text = "&Edit";
			// 
			// miEditUndo
			// 
			this.miEditUndo.Image = global::WelmeLio.Editor.WinGUI.Properties.Resources.Edit_UndoHS;
			this.miEditUndo.Name = "miEditUndo";
			this.miEditUndo.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Z | System.Windows.Forms.Keys.Control)));
			this.miEditUndo.Size = new System.Drawing.Size(223, 22);
			this.miEditUndo.Text = "&Undo";
			// 
			// miEditRedo
			// 
			this.miEditRedo.Image = global::WelmeLio.Editor.WinGUI.Properties.Resources.Edit_RedoHS;
			this.miEditRedo.Name = "miEditRedo";
			this.miEditRedo.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Y | System.Windows.Forms.Keys.Control)));
			this.miEditRedo.Size = new System.Drawing.Size(223, 22);
			this.miEditRedo.Text = "Re&do";
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(220, 6);
			// 
			// miEditDeleteSelected
			// 
			this.miEditDeleteSelected.Image = global::WelmeLio.Editor.WinGUI.Properties.Resources.DeleteHS;
			this.miEditDeleteSelected.Name = "miEditDeleteSelected";
			this.miEditDeleteSelected.ShortcutKeys = System.Windows.Forms.Keys.Delete;
			this.miEditDeleteSelected.Size = new System.Drawing.Size(223, 22);
			this.miEditDeleteSelected.Text = "&Delete Selected";
			// 
			// toolStripSeparator11
			// 
			this.toolStripSeparator11.Name = "toolStripSeparator11";
			this.toolStripSeparator11.Size = new System.Drawing.Size(220, 6);
			// 
			// miEditCut
			// 
			this.miEditCut.Image = global::WelmeLio.Editor.WinGUI.Properties.Resources.CutHS;
			this.miEditCut.Name = "miEditCut";
			this.miEditCut.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.X | System.Windows.Forms.Keys.Control)));
			this.miEditCut.Size = new System.Drawing.Size(223, 22);
			this.miEditCut.Text = "Cu&t";
			// 
			// miEditCopy
			// 
			this.miEditCopy.Image = global::WelmeLio.Editor.WinGUI.Properties.Resources.CopyHS;
			this.miEditCopy.MergeIndex = 0;
			this.miEditCopy.Name = "miEditCopy";
			this.miEditCopy.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.C | System.Windows.Forms.Keys.Control)));
			this.miEditCopy.Size = new System.Drawing.Size(223, 22);
			this.miEditCopy.Text = "&Copy";
			// 
			// miEditPaste
			// 
			this.miEditPaste.Image = global::WelmeLio.Editor.WinGUI.Properties.Resources.PasteHS;
			this.miEditPaste.Name = "miEditPaste";
			this.miEditPaste.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.V | System.Windows.Forms.Keys.Control)));
			this.miEditPaste.Size = new System.Drawing.Size(223, 22);
			this.miEditPaste.Text = "&Paste";
			// 
			// toolStripSeparator19
			// 
			this.toolStripSeparator19.Name = "toolStripSeparator19";
			this.toolStripSeparator19.Size = new System.Drawing.Size(220, 6);
			// 
			// miEditCopyOther
			// 
			this.miEditCopyOther.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miEditCOHTML,
            this.miEditCOColumnNames,
            this.tssEditCOMarker});
			this.miEditCopyOther.Name = "miEditCopyOther";
			this.miEditCopyOther.Size = new System.Drawing.Size(223, 22);
			this.miEditCopyOther.Text = "Copy &Other";
			// 
			// miEditCOHTML
			// 
			this.miEditCOHTML.Image = global::WelmeLio.Editor.WinGUI.Properties.Resources.PublishPlanHS;
			this.miEditCOHTML.MergeIndex = 1;
			this.miEditCOHTML.Name = "miEditCOHTML";
			this.miEditCOHTML.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.C | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.Control)));
			this.miEditCOHTML.Size = new System.Drawing.Size(180, 22);
			this.miEditCOHTML.Text = "&HTML";
			// 
			// miEditCOColumnNames
			// 
			this.miEditCOColumnNames.Name = "miEditCOColumnNames";
			this.miEditCOColumnNames.Size = new System.Drawing.Size(180, 22);
			this.miEditCOColumnNames.Text = "Column &Names";
			// 
			// tssEditCOMarker
			// 
			this.tssEditCOMarker.Name = "tssEditCOMarker";
			this.tssEditCOMarker.Size = new System.Drawing.Size(177, 6);
			// 
			// miEditPasteOther
			// 
			this.miEditPasteOther.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miEditPOInsert,
            this.miEditPOAppend,
            this.miEditPOTransparent,
            this.toolStripSeparator27,
            this.miEditPOSpecial});
			this.miEditPasteOther.Name = "miEditPasteOther";
			this.miEditPasteOther.Size = new System.Drawing.Size(223, 22);
			this.miEditPasteOther.Text = "Paste O&ther";
			// 
			// miEditPOInsert
			// 
			this.miEditPOInsert.Name = "miEditPOInsert";
			this.miEditPOInsert.Size = new System.Drawing.Size(151, 22);
			this.miEditPOInsert.Text = "&Insert";
			// 
			// miEditPOAppend
			// 
			this.miEditPOAppend.Name = "miEditPOAppend";
			this.miEditPOAppend.Size = new System.Drawing.Size(151, 22);
			this.miEditPOAppend.Text = "&Append";
			// 
			// miEditPOTransparent
			// 
			this.miEditPOTransparent.Name = "miEditPOTransparent";
			this.miEditPOTransparent.Size = new System.Drawing.Size(151, 22);
			this.miEditPOTransparent.Text = "&Transparent";
			// 
			// toolStripSeparator27
			// 
			this.toolStripSeparator27.Name = "toolStripSeparator27";
			this.toolStripSeparator27.Size = new System.Drawing.Size(148, 6);
			// 
			// miEditPOSpecial
			// 
			this.miEditPOSpecial.Name = "miEditPOSpecial";
			this.miEditPOSpecial.Size = new System.Drawing.Size(151, 22);
			this.miEditPOSpecial.Text = "Paste Special...";
			// 
			// menuItem9
			// 
			this.menuItem9.MergeIndex = 2;
			this.menuItem9.Name = "menuItem9";
			this.menuItem9.Size = new System.Drawing.Size(220, 6);
			// 
			// miEditFind
			// 
			this.miEditFind.Image = global::WelmeLio.Editor.WinGUI.Properties.Resources.FindHS;
			this.miEditFind.MergeIndex = 3;
			this.miEditFind.Name = "miEditFind";
			this.miEditFind.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F | System.Windows.Forms.Keys.Control)));
			this.miEditFind.Size = new System.Drawing.Size(223, 22);
			this.miEditFind.Text = "&Find";
			// 
			// miEditFindNext
			// 
			this.miEditFindNext.Name = "miEditFindNext";
			this.miEditFindNext.ShortcutKeys = System.Windows.Forms.Keys.F3;
			this.miEditFindNext.Size = new System.Drawing.Size(223, 22);
			this.miEditFindNext.Text = "Find Next";
			// 
			// miEditReplace
			// 
			this.miEditReplace.Image = global::WelmeLio.Editor.WinGUI.Properties.Resources.SychronizeListHS;
			this.miEditReplace.Name = "miEditReplace";
			this.miEditReplace.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.H | System.Windows.Forms.Keys.Control)));
			this.miEditReplace.Size = new System.Drawing.Size(223, 22);
			this.miEditReplace.Text = "&Replace";
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(220, 6);
			// 
			// miEditSelectAll
			// 
			this.miEditSelectAll.MergeIndex = 6;
			this.miEditSelectAll.Name = "miEditSelectAll";
			this.miEditSelectAll.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.A | System.Windows.Forms.Keys.Control)));
			this.miEditSelectAll.Size = new System.Drawing.Size(223, 22);
			this.miEditSelectAll.Text = "Select &All";
			// 
			// miEditSelectNone
			// 
			this.miEditSelectNone.MergeIndex = 7;
			this.miEditSelectNone.Name = "miEditSelectNone";
			this.miEditSelectNone.Size = new System.Drawing.Size(223, 22);
			this.miEditSelectNone.Text = "Select &None";
			// 
			// miEditSelectToggleCell
			// 
			this.miEditSelectToggleCell.Name = "miEditSelectToggleCell";
			this.miEditSelectToggleCell.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.T | System.Windows.Forms.Keys.Control)));
			this.miEditSelectToggleCell.Size = new System.Drawing.Size(223, 22);
			this.miEditSelectToggleCell.Text = "&Toggle Cell Selection";
			// 
			// miView
			// 
			this.miView.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miViewColumns,
            this.toolStripSeparator16,
            this.miViewQuickFind,
            this.miViewEditPanel,
            this.miViewEditWith,
            this.miViewToolBox,
            this.miViewSummary,
            this.menuItem8,
            this.miViewRowPerPage,
            this.miViewCellContent,
            this.miViewGotoRow,
            this.miViewGotoColumn,
            this.menuItem11,
            this.miViewFontSize,
            this.menuItem1,
            this.miViewColWidthAuto,
            this.miViewColHeightAuto,
            this.miViewColHeightSingle});
			this.miView.MergeIndex = 2;
			this.miView.Name = "miView";
			this.miView.Size = new System.Drawing.Size(44, 20);
			this.miView.Text = "&View";
			// 
			// miViewColumns
			// 
			this.miViewColumns.Image = global::WelmeLio.Editor.WinGUI.Properties.Resources.ShowGridlinesHS;
			this.miViewColumns.MergeIndex = 3;
			this.miViewColumns.Name = "miViewColumns";
			this.miViewColumns.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.L | System.Windows.Forms.Keys.Control)));
			this.miViewColumns.Size = new System.Drawing.Size(208, 22);
			this.miViewColumns.Text = "&Column Layout ...";
			// 
			// toolStripSeparator16
			// 
			this.toolStripSeparator16.Name = "toolStripSeparator16";
			this.toolStripSeparator16.Size = new System.Drawing.Size(205, 6);
			// 
			// miViewQuickFind
			// 
			this.miViewQuickFind.Image = global::WelmeLio.Editor.WinGUI.Properties.Resources.Filter2HS;
			this.miViewQuickFind.MergeIndex = 0;
			this.miViewQuickFind.Name = "miViewQuickFind";
			this.miViewQuickFind.ShortcutKeys = System.Windows.Forms.Keys.F4;
			this.miViewQuickFind.Size = new System.Drawing.Size(208, 22);
			this.miViewQuickFind.Text = "&Quick Find";
			// 
			// miViewEditPanel
			// 
			this.miViewEditPanel.Image = global::WelmeLio.Editor.WinGUI.Properties.Resources.EditInformationHS;
			this.miViewEditPanel.Name = "miViewEditPanel";
			this.miViewEditPanel.ShortcutKeyDisplayString = "Ctrl+Enter";
			this.miViewEditPanel.Size = new System.Drawing.Size(208, 22);
			this.miViewEditPanel.Text = "&Edit Panel";
			// 
			// miViewEditWith
			// 
			this.miViewEditWith.Image = global::WelmeLio.Editor.WinGUI.Properties.Resources.Edit_External;
			this.miViewEditWith.Name = "miViewEditWith";
			this.miViewEditWith.Size = new System.Drawing.Size(208, 22);
			this.miViewEditWith.Text = "External Editor";
			// 
			// miViewToolBox
			// 
			this.miViewToolBox.Image = global::WelmeLio.Editor.WinGUI.Properties.Resources.Tools;
			this.miViewToolBox.Name = "miViewToolBox";
			this.miViewToolBox.ShortcutKeyDisplayString = "F5";
			this.miViewToolBox.Size = new System.Drawing.Size(208, 22);
			this.miViewToolBox.Text = "&Tool Box";
			// 
			// miViewSummary
			// 
			this.miViewSummary.Image = global::WelmeLio.Editor.WinGUI.Properties.Resources.LegendHS;
			this.miViewSummary.MergeIndex = 1;
			this.miViewSummary.Name = "miViewSummary";
			this.miViewSummary.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F11 | System.Windows.Forms.Keys.Control)));
			this.miViewSummary.Size = new System.Drawing.Size(208, 22);
			this.miViewSummary.Text = "&Summary";
			// 
			// menuItem8
			// 
			this.menuItem8.MergeIndex = 2;
			this.menuItem8.Name = "menuItem8";
			this.menuItem8.Size = new System.Drawing.Size(205, 6);
			// 
			// miViewRowPerPage
			// 
			this.miViewRowPerPage.Image = global::WelmeLio.Editor.WinGUI.Properties.Resources.ColumnsLeft_16x16;
			this.miViewRowPerPage.MergeIndex = 4;
			this.miViewRowPerPage.Name = "miViewRowPerPage";
			this.miViewRowPerPage.ShortcutKeys = System.Windows.Forms.Keys.F6;
			this.miViewRowPerPage.Size = new System.Drawing.Size(208, 22);
			this.miViewRowPerPage.Text = "Page per &Row  ...";
			// 
			// miViewCellContent
			// 
			this.miViewCellContent.Image = global::WelmeLio.Editor.WinGUI.Properties.Resources.SearchWebHS;
			this.miViewCellContent.Name = "miViewCellContent";
			this.miViewCellContent.Size = new System.Drawing.Size(208, 22);
			this.miViewCellContent.Text = "Cell Content Viewer ...";
			// 
			// miViewGotoRow
			// 
			this.miViewGotoRow.Name = "miViewGotoRow";
			this.miViewGotoRow.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.G | System.Windows.Forms.Keys.Control)));
			this.miViewGotoRow.Size = new System.Drawing.Size(208, 22);
			this.miViewGotoRow.Text = "&Go to Row ...";
			// 
			// miViewGotoColumn
			// 
			this.miViewGotoColumn.Name = "miViewGotoColumn";
			this.miViewGotoColumn.Size = new System.Drawing.Size(208, 22);
			this.miViewGotoColumn.Text = "Go to &Column ...";
			// 
			// menuItem11
			// 
			this.menuItem11.MergeIndex = 5;
			this.menuItem11.Name = "menuItem11";
			this.menuItem11.Size = new System.Drawing.Size(205, 6);
			// 
			// miViewFontSize
			// 
			this.miViewFontSize.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miViewFontSizePlus,
            this.miViewFontNormal,
            this.miViewFontMinus});
			this.miViewFontSize.MergeIndex = 6;
			this.miViewFontSize.Name = "miViewFontSize";
			this.miViewFontSize.Size = new System.Drawing.Size(208, 22);
			this.miViewFontSize.Text = "&Font Size";
			// 
			// miViewFontSizePlus
			// 
			this.miViewFontSizePlus.Image = global::WelmeLio.Editor.WinGUI.Properties.Resources.Zoom_In_icon;
			this.miViewFontSizePlus.MergeIndex = 0;
			this.miViewFontSizePlus.Name = "miViewFontSizePlus";
			this.miViewFontSizePlus.ShortcutKeys = System.Windows.Forms.Keys.F12;
			this.miViewFontSizePlus.Size = new System.Drawing.Size(139, 22);
			this.miViewFontSizePlus.Text = "&Larger";
			// 
			// miViewFontNormal
			// 
			this.miViewFontNormal.Image = global::WelmeLio.Editor.WinGUI.Properties.Resources.ActualSizeHS;
			this.miViewFontNormal.MergeIndex = 1;
			this.miViewFontNormal.Name = "miViewFontNormal";
			this.miViewFontNormal.ShortcutKeys = System.Windows.Forms.Keys.F11;
			this.miViewFontNormal.Size = new System.Drawing.Size(139, 22);
			this.miViewFontNormal.Text = "&Normal";
			// 
			// miViewFontMinus
			// 
			this.miViewFontMinus.Image = global::WelmeLio.Editor.WinGUI.Properties.Resources.Zoom_Out_icon;
			this.miViewFontMinus.MergeIndex = 2;
			this.miViewFontMinus.Name = "miViewFontMinus";
			this.miViewFontMinus.ShortcutKeys = System.Windows.Forms.Keys.F10;
			this.miViewFontMinus.Size = new System.Drawing.Size(139, 22);
			this.miViewFontMinus.Text = "&Smaller";
			// 
			// menuItem1
			// 
			this.menuItem1.MergeIndex = 7;
			this.menuItem1.Name = "menuItem1";
			this.menuItem1.Size = new System.Drawing.Size(205, 6);
			// 
			// miViewColWidthAuto
			// 
			this.miViewColWidthAuto.Image = global::WelmeLio.Editor.WinGUI.Properties.Resources.PageWidthHS;
			this.miViewColWidthAuto.MergeIndex = 0;
			this.miViewColWidthAuto.Name = "miViewColWidthAuto";
			this.miViewColWidthAuto.ShortcutKeys = System.Windows.Forms.Keys.F7;
			this.miViewColWidthAuto.Size = new System.Drawing.Size(208, 22);
			this.miViewColWidthAuto.Text = "Auto Column &Width";
			// 
			// miViewColHeightAuto
			// 
			this.miViewColHeightAuto.Image = global::WelmeLio.Editor.WinGUI.Properties.Resources.ExpandSpaceHS;
			this.miViewColHeightAuto.MergeIndex = 0;
			this.miViewColHeightAuto.Name = "miViewColHeightAuto";
			this.miViewColHeightAuto.ShortcutKeys = System.Windows.Forms.Keys.F8;
			this.miViewColHeightAuto.Size = new System.Drawing.Size(208, 22);
			this.miViewColHeightAuto.Text = "Auto Row &Height";
			// 
			// miViewColHeightSingle
			// 
			this.miViewColHeightSingle.Image = global::WelmeLio.Editor.WinGUI.Properties.Resources.ContractSpaceHS;
			this.miViewColHeightSingle.Name = "miViewColHeightSingle";
			this.miViewColHeightSingle.ShortcutKeys = System.Windows.Forms.Keys.F9;
			this.miViewColHeightSingle.Size = new System.Drawing.Size(208, 22);
			this.miViewColHeightSingle.Text = "Sin&gle Row Height";
			// 
			// miRow
			// 
			this.miRow.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miRowInsertAbove,
            this.miRowInsertBelow,
            this.miRowAppendRow,
            this.miRowDuplicateBelow,
            this.miRowDeleteRow,
            this.toolStripSeparator18,
            this.miRowMove,
            this.toolStripSeparator31,
            this.miRowSplit,
            this.miRowMerge,
            this.miRowRemoveEmpty,
            this.miRowRemoveDuplicate});
			this.miRow.Name = "miRow";
			this.miRow.Size = new System.Drawing.Size(42, 20);
			this.miRow.Text = "&Row";
			// 
			// miRowInsertAbove
			// 
			this.miRowInsertAbove.Image = global::WelmeLio.Editor.WinGUI.Properties.Resources.InsertRows_Above;
			this.miRowInsertAbove.Name = "miRowInsertAbove";
			this.miRowInsertAbove.ShortcutKeys = System.Windows.Forms.Keys.Insert;
			this.miRowInsertAbove.Size = new System.Drawing.Size(201, 22);
			this.miRowInsertAbove.Text = "&Insert Above";
			// 
			// miRowInsertBelow
			// 
			this.miRowInsertBelow.Image = global::WelmeLio.Editor.WinGUI.Properties.Resources.InsertRows_Below;
			this.miRowInsertBelow.Name = "miRowInsertBelow";
			this.miRowInsertBelow.ShortcutKeys = ((System.Windows.Forms.Keys)((((((System.Windows.Forms.Keys.LButton | System.Windows.Forms.Keys.MButton) 
            | System.Windows.Forms.Keys.Back) 
            | System.Windows.Forms.Keys.Space) 
            | System.Windows.Forms.Keys.Shift))));
			this.miRowInsertBelow.Size = new System.Drawing.Size(201, 22);
			this.miRowInsertBelow.Text = "Insert &Below";
			// 
			// miRowAppendRow
			// 
			this.miRowAppendRow.Image = global::WelmeLio.Editor.WinGUI.Properties.Resources.AppendRow;
			this.miRowAppendRow.Name = "miRowAppendRow";
			this.miRowAppendRow.ShortcutKeyDisplayString = "";
			this.miRowAppendRow.ShortcutKeys = ((System.Windows.Forms.Keys)((((((System.Windows.Forms.Keys.LButton | System.Windows.Forms.Keys.MButton) 
            | System.Windows.Forms.Keys.Back) 
            | System.Windows.Forms.Keys.Space) 
            | System.Windows.Forms.Keys.Control))));
			this.miRowAppendRow.Size = new System.Drawing.Size(201, 22);
			this.miRowAppendRow.Text = "&Append Row";
			// 
			// miRowDuplicateBelow
			// 
			this.miRowDuplicateBelow.Image = global::WelmeLio.Editor.WinGUI.Properties.Resources.DuplicateBelow;
			this.miRowDuplicateBelow.Name = "miRowDuplicateBelow";
			this.miRowDuplicateBelow.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.D | System.Windows.Forms.Keys.Control)));
			this.miRowDuplicateBelow.Size = new System.Drawing.Size(201, 22);
			this.miRowDuplicateBelow.Text = "Duplicate Belo&w";
			// 
			// miRowDeleteRow
			// 
			this.miRowDeleteRow.Image = global::WelmeLio.Editor.WinGUI.Properties.Resources.DeleteHS;
			this.miRowDeleteRow.Name = "miRowDeleteRow";
			this.miRowDeleteRow.Size = new System.Drawing.Size(201, 22);
			this.miRowDeleteRow.Text = "&Delete Rows(s)";
			// 
			// toolStripSeparator18
			// 
			this.toolStripSeparator18.Name = "toolStripSeparator18";
			this.toolStripSeparator18.Size = new System.Drawing.Size(198, 6);
			// 
			// miRowMove
			// 
			this.miRowMove.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miRowMoveTop,
            this.miRowMoveUp,
            this.miRowMoveDown,
            this.miRowMoveBottom});
			this.miRowMove.Name = "miRowMove";
			this.miRowMove.Size = new System.Drawing.Size(201, 22);
			this.miRowMove.Text = "Move";
			// 
			// miRowMoveTop
			// 
			this.miRowMoveTop.Image = global::WelmeLio.Editor.WinGUI.Properties.Resources.navigate_up2;
			this.miRowMoveTop.Name = "miRowMoveTop";
			this.miRowMoveTop.Size = new System.Drawing.Size(166, 22);
			this.miRowMoveTop.Text = "Top";
			// 
			// miRowMoveUp
			// 
			this.miRowMoveUp.Image = global::WelmeLio.Editor.WinGUI.Properties.Resources.MoveUpHS;
			this.miRowMoveUp.Name = "miRowMoveUp";
			this.miRowMoveUp.ShortcutKeys = ((System.Windows.Forms.Keys)((((System.Windows.Forms.Keys.RButton | System.Windows.Forms.Keys.MButton) 
            | System.Windows.Forms.Keys.Space) 
            | System.Windows.Forms.Keys.Alt)));
			this.miRowMoveUp.Size = new System.Drawing.Size(166, 22);
			this.miRowMoveUp.Text = "Up";
			// 
			// miRowMoveDown
			// 
			this.miRowMoveDown.Image = global::WelmeLio.Editor.WinGUI.Properties.Resources.MoveDownHS;
			this.miRowMoveDown.Name = "miRowMoveDown";
			this.miRowMoveDown.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Back | System.Windows.Forms.Keys.Space) 
            | System.Windows.Forms.Keys.Alt)));
			this.miRowMoveDown.Size = new System.Drawing.Size(166, 22);
			this.miRowMoveDown.Text = "Down";
			// 
			// miRowMoveBottom
			// 
			this.miRowMoveBottom.Image = global::WelmeLio.Editor.WinGUI.Properties.Resources.navigate_down2;
			this.miRowMoveBottom.Name = "miRowMoveBottom";
			this.miRowMoveBottom.Size = new System.Drawing.Size(166, 22);
			this.miRowMoveBottom.Text = "Bottom";
			// 
			// toolStripSeparator31
			// 
			this.toolStripSeparator31.Name = "toolStripSeparator31";
			this.toolStripSeparator31.Size = new System.Drawing.Size(198, 6);
			// 
			// miRowSplit
			// 
			this.miRowSplit.Image = global::WelmeLio.Editor.WinGUI.Properties.Resources.XSDSchema_GraphLeftToRight;
			this.miRowSplit.Name = "miRowSplit";
			this.miRowSplit.Size = new System.Drawing.Size(201, 22);
			this.miRowSplit.Text = "&Split..";
			// 
			// miRowMerge
			// 
			this.miRowMerge.Image = global::WelmeLio.Editor.WinGUI.Properties.Resources.XSDSchema_GraphRightToLeft;
			this.miRowMerge.Name = "miRowMerge";
			this.miRowMerge.Size = new System.Drawing.Size(201, 22);
			this.miRowMerge.Text = "&Merge...";
			// 
			// miRowRemoveEmpty
			// 
			this.miRowRemoveEmpty.Name = "miRowRemoveEmpty";
			this.miRowRemoveEmpty.Size = new System.Drawing.Size(201, 22);
			this.miRowRemoveEmpty.Text = "Remove &Empty";
			// 
			// miRowRemoveDuplicate
			// 
			this.miRowRemoveDuplicate.Name = "miRowRemoveDuplicate";
			this.miRowRemoveDuplicate.Size = new System.Drawing.Size(201, 22);
			this.miRowRemoveDuplicate.Text = "Remove Du&plicates";
			// 
			// miColumn
			// 
			this.miColumn.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miColumnSchema,
            this.toolStripSeparator10,
            this.miColumnInsertBefore,
            this.miColumnInsertAfter,
            this.miColumnDelete,
            this.toolStripSeparator14,
            this.miColumnSort,
            this.miColumnSortLast,
            this.miColumnSplit,
            this.miColumnMerge,
            this.miColumnRemoveEmpty,
            this.toolStripSeparator13,
            this.miColumnHeaderRow,
            this.miColumnRowHeader});
			this.miColumn.Name = "miColumn";
			this.miColumn.Size = new System.Drawing.Size(62, 20);
			this.miColumn.Text = "&Column";
			// 
			// miColumnSchema
			// 
			this.miColumnSchema.Image = global::WelmeLio.Editor.WinGUI.Properties.Resources.OrgChartHS;
			this.miColumnSchema.Name = "miColumnSchema";
			this.miColumnSchema.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.M | System.Windows.Forms.Keys.Control)));
			this.miColumnSchema.Size = new System.Drawing.Size(202, 22);
			this.miColumnSchema.Text = "&Edit Columns ...";
			// 
			// toolStripSeparator10
			// 
			this.toolStripSeparator10.Name = "toolStripSeparator10";
			this.toolStripSeparator10.Size = new System.Drawing.Size(199, 6);
			// 
			// miColumnInsertBefore
			// 
			this.miColumnInsertBefore.Image = global::WelmeLio.Editor.WinGUI.Properties.Resources.InsertColumns_Left;
			this.miColumnInsertBefore.Name = "miColumnInsertBefore";
			this.miColumnInsertBefore.ShortcutKeyDisplayString = "Ctrl + \'-\'";
			this.miColumnInsertBefore.ShortcutKeys = ((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.LButton | System.Windows.Forms.Keys.MButton 
            | System.Windows.Forms.Keys.Back 
            | System.Windows.Forms.Keys.ShiftKey 
            | System.Windows.Forms.Keys.Space 
            | System.Windows.Forms.Keys.F17 
            | System.Windows.Forms.Keys.Control));
			this.miColumnInsertBefore.Size = new System.Drawing.Size(202, 22);
			this.miColumnInsertBefore.Text = "&Insert Before";
			// 
			// miColumnInsertAfter
			// 
			this.miColumnInsertAfter.Image = global::WelmeLio.Editor.WinGUI.Properties.Resources.InsertColumns_Right;
			this.miColumnInsertAfter.Name = "miColumnInsertAfter";
			this.miColumnInsertAfter.ShortcutKeyDisplayString = "Ctrl + \'+\'";
			this.miColumnInsertAfter.ShortcutKeys = ((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.LButton | System.Windows.Forms.Keys.RButton 
            | System.Windows.Forms.Keys.Back 
            | System.Windows.Forms.Keys.ShiftKey 
            | System.Windows.Forms.Keys.Space 
            | System.Windows.Forms.Keys.F17 
            | System.Windows.Forms.Keys.Control));
			this.miColumnInsertAfter.Size = new System.Drawing.Size(202, 22);
			this.miColumnInsertAfter.Text = "Insert &After";
			// 
			// miColumnDelete
			// 
			this.miColumnDelete.Image = global::WelmeLio.Editor.WinGUI.Properties.Resources.DeleteHS;
			this.miColumnDelete.Name = "miColumnDelete";
			this.miColumnDelete.Size = new System.Drawing.Size(202, 22);
			this.miColumnDelete.Text = "&Delete Column(s)";
			// 
			// toolStripSeparator14
			// 
			this.toolStripSeparator14.Name = "toolStripSeparator14";
			this.toolStripSeparator14.Size = new System.Drawing.Size(199, 6);
			// 
			// miColumnSort
			// 
			this.miColumnSort.Image = global::WelmeLio.Editor.WinGUI.Properties.Resources.SortEdit;
			this.miColumnSort.Name = "miColumnSort";
			this.miColumnSort.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F10 | System.Windows.Forms.Keys.Control)));
			this.miColumnSort.Size = new System.Drawing.Size(202, 22);
			this.miColumnSort.Text = "&Sort ...";
			// 
			// miColumnSortLast
			// 
			this.miColumnSortLast.Image = global::WelmeLio.Editor.WinGUI.Properties.Resources.LastSort;
			this.miColumnSortLast.Name = "miColumnSortLast";
			this.miColumnSortLast.Size = new System.Drawing.Size(202, 22);
			this.miColumnSortLast.Text = "Apply &Last Sort";
			// 
			// miColumnSplit
			// 
			this.miColumnSplit.Image = global::WelmeLio.Editor.WinGUI.Properties.Resources.XSDSchema_GraphTopToBtm;
			this.miColumnSplit.Name = "miColumnSplit";
			this.miColumnSplit.Size = new System.Drawing.Size(202, 22);
			this.miColumnSplit.Text = "Spli&t ...";
			// 
			// miColumnMerge
			// 
			this.miColumnMerge.Image = global::WelmeLio.Editor.WinGUI.Properties.Resources.XSDSchema_GraphBtmToTop;
			this.miColumnMerge.Name = "miColumnMerge";
			this.miColumnMerge.Size = new System.Drawing.Size(202, 22);
			this.miColumnMerge.Text = "&Merge ...";
			// 
			// miColumnRemoveEmpty
			// 
			this.miColumnRemoveEmpty.Name = "miColumnRemoveEmpty";
			this.miColumnRemoveEmpty.Size = new System.Drawing.Size(202, 22);
			this.miColumnRemoveEmpty.Text = "Remove Empt&y";
			// 
			// toolStripSeparator13
			// 
			this.toolStripSeparator13.Name = "toolStripSeparator13";
			this.toolStripSeparator13.Size = new System.Drawing.Size(199, 6);
			// 
			// miColumnHeaderRow
			// 
			this.miColumnHeaderRow.Image = global::WelmeLio.Editor.WinGUI.Properties.Resources.AlignObjectsBottomHS;
			this.miColumnHeaderRow.Name = "miColumnHeaderRow";
			this.miColumnHeaderRow.Size = new System.Drawing.Size(202, 22);
			this.miColumnHeaderRow.Text = "Make &Header into Row";
			// 
			// miColumnRowHeader
			// 
			this.miColumnRowHeader.Image = global::WelmeLio.Editor.WinGUI.Properties.Resources.AlignObjectsTopHS;
			this.miColumnRowHeader.Name = "miColumnRowHeader";
			this.miColumnRowHeader.Size = new System.Drawing.Size(202, 22);
			this.miColumnRowHeader.Text = "Make &Row into Header";
			// 
			// miCell
			// 
			this.miCell.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miCellInsert,
            this.miCellDelete,
            this.toolStripSeparator12,
            this.miCellFill,
            this.miCellDupFrom,
            this.miCellDupTo,
            this.miCellShift,
            this.miCellRotate,
            this.toolStripSeparator32,
            this.miCellFillLookup,
            this.miCellFillProcess,
            this.miCellReplaceLookup,
            this.toolStripSeparator21,
            this.miCellClearContents});
			this.miCell.Name = "miCell";
			this.miCell.Size = new System.Drawing.Size(39, 20);
			this.miCell.Text = "Ce&ll";
			// 
			// miCellInsert
			// 
			this.miCellInsert.Image = global::WelmeLio.Editor.WinGUI.Properties.Resources.InsertCells;
			this.miCellInsert.Name = "miCellInsert";
			this.miCellInsert.Size = new System.Drawing.Size(214, 22);
			this.miCellInsert.Text = "&Insert ...";
			// 
			// miCellDelete
			// 
			this.miCellDelete.Image = global::WelmeLio.Editor.WinGUI.Properties.Resources.DeleteHS;
			this.miCellDelete.Name = "miCellDelete";
			this.miCellDelete.Size = new System.Drawing.Size(214, 22);
			this.miCellDelete.Text = "&Delete Cell(s) ...";
			// 
			// toolStripSeparator12
			// 
			this.toolStripSeparator12.Name = "toolStripSeparator12";
			this.toolStripSeparator12.Size = new System.Drawing.Size(211, 6);
			// 
			// miCellFill
			// 
			this.miCellFill.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miCellFillDown,
            this.miCellFillUp,
            this.miCellFillRight,
            this.miCellFillLeft});
			this.miCellFill.Name = "miCellFill";
			this.miCellFill.Size = new System.Drawing.Size(214, 22);
			this.miCellFill.Text = "&Fill";
			// 
			// miCellFillDown
			// 
			this.miCellFillDown.Image = global::WelmeLio.Editor.WinGUI.Properties.Resources.FillDownHS;
			this.miCellFillDown.Name = "miCellFillDown";
			this.miCellFillDown.Size = new System.Drawing.Size(105, 22);
			this.miCellFillDown.Text = "&Down";
			// 
			// miCellFillUp
			// 
			this.miCellFillUp.Image = global::WelmeLio.Editor.WinGUI.Properties.Resources.FillUpHS;
			this.miCellFillUp.Name = "miCellFillUp";
			this.miCellFillUp.Size = new System.Drawing.Size(105, 22);
			this.miCellFillUp.Text = "&Up";
			// 
			// miCellFillRight
			// 
			this.miCellFillRight.Image = global::WelmeLio.Editor.WinGUI.Properties.Resources.FillRightHS;
			this.miCellFillRight.Name = "miCellFillRight";
			this.miCellFillRight.Size = new System.Drawing.Size(105, 22);
			this.miCellFillRight.Text = "&Right";
			// 
			// miCellFillLeft
			// 
			this.miCellFillLeft.Image = global::WelmeLio.Editor.WinGUI.Properties.Resources.FillLeftHS;
			this.miCellFillLeft.Name = "miCellFillLeft";
			this.miCellFillLeft.Size = new System.Drawing.Size(105, 22);
			this.miCellFillLeft.Text = "&Left";
			// 
			// miCellDupFrom
			// 
			this.miCellDupFrom.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miCellDupFromAbove,
            this.miCellDupFromBelow,
            this.miCellDupFromLeft,
            this.miCellDupFromRight});
			this.miCellDupFrom.Name = "miCellDupFrom";
			this.miCellDupFrom.Size = new System.Drawing.Size(214, 22);
			this.miCellDupFrom.Text = "Duplicate From";
			// 
			// miCellDupFromAbove
			// 
			this.miCellDupFromAbove.Image = global::WelmeLio.Editor.WinGUI.Properties.Resources.FillDownHS;
			this.miCellDupFromAbove.Name = "miCellDupFromAbove";
			this.miCellDupFromAbove.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Back | System.Windows.Forms.Keys.Space) 
            | System.Windows.Forms.Keys.Control)));
			this.miCellDupFromAbove.Size = new System.Drawing.Size(173, 22);
			this.miCellDupFromAbove.Text = "&Above";
			// 
			// miCellDupFromBelow
			// 
			this.miCellDupFromBelow.Image = global::WelmeLio.Editor.WinGUI.Properties.Resources.FillUpHS;
			this.miCellDupFromBelow.Name = "miCellDupFromBelow";
			this.miCellDupFromBelow.ShortcutKeys = ((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.RButton | System.Windows.Forms.Keys.MButton 
            | System.Windows.Forms.Keys.Space 
            | System.Windows.Forms.Keys.Control));
			this.miCellDupFromBelow.Size = new System.Drawing.Size(173, 22);
			this.miCellDupFromBelow.Text = "&Below";
			// 
			// miCellDupFromLeft
			// 
			this.miCellDupFromLeft.Image = global::WelmeLio.Editor.WinGUI.Properties.Resources.FillRightHS;
			this.miCellDupFromLeft.Name = "miCellDupFromLeft";
			this.miCellDupFromLeft.ShortcutKeys = ((System.Windows.Forms.Keys)(((((System.Windows.Forms.Keys.LButton | System.Windows.Forms.Keys.RButton) 
            | System.Windows.Forms.Keys.MButton) 
            | System.Windows.Forms.Keys.Space) 
            | System.Windows.Forms.Keys.Control)));
			this.miCellDupFromLeft.Size = new System.Drawing.Size(173, 22);
			this.miCellDupFromLeft.Text = "&Left";
			// 
			// miCellDupFromRight
			// 
			this.miCellDupFromRight.Image = global::WelmeLio.Editor.WinGUI.Properties.Resources.FillLeftHS;
			this.miCellDupFromRight.Name = "miCellDupFromRight";
			this.miCellDupFromRight.ShortcutKeys = ((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.LButton | System.Windows.Forms.Keys.MButton 
            | System.Windows.Forms.Keys.Space 
            | System.Windows.Forms.Keys.Control));
			this.miCellDupFromRight.Size = new System.Drawing.Size(173, 22);
			this.miCellDupFromRight.Text = "&Right";
			// 
			// miCellDupTo
			// 
			this.miCellDupTo.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miCellDupToAbove,
            this.miCellDupToBelow,
            this.miCellDupToLeft,
            this.miCellDupToRight});
			this.miCellDupTo.Name = "miCellDupTo";
			this.miCellDupTo.Size = new System.Drawing.Size(214, 22);
			this.miCellDupTo.Text = "Duplicate To";
			// 
			// miCellDupToAbove
			// 
			this.miCellDupToAbove.Image = global::WelmeLio.Editor.WinGUI.Properties.Resources.FillUpHS;
			this.miCellDupToAbove.Name = "miCellDupToAbove";
			this.miCellDupToAbove.ShortcutKeys = ((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.RButton | System.Windows.Forms.Keys.MButton 
            | System.Windows.Forms.Keys.Space 
            | System.Windows.Forms.Keys.Shift 
            | System.Windows.Forms.Keys.Alt));
			this.miCellDupToAbove.Size = new System.Drawing.Size(199, 22);
			this.miCellDupToAbove.Text = "Above";
			// 
			// miCellDupToBelow
			// 
			this.miCellDupToBelow.Image = global::WelmeLio.Editor.WinGUI.Properties.Resources.FillDownHS;
			this.miCellDupToBelow.Name = "miCellDupToBelow";
			this.miCellDupToBelow.ShortcutKeys = ((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.Back | System.Windows.Forms.Keys.Space 
            | System.Windows.Forms.Keys.Shift 
            | System.Windows.Forms.Keys.Alt));
			this.miCellDupToBelow.Size = new System.Drawing.Size(199, 22);
			this.miCellDupToBelow.Text = "Below";
			// 
			// miCellDupToLeft
			// 
			this.miCellDupToLeft.Image = global::WelmeLio.Editor.WinGUI.Properties.Resources.FillLeftHS;
			this.miCellDupToLeft.Name = "miCellDupToLeft";
			this.miCellDupToLeft.ShortcutKeys = ((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.LButton | System.Windows.Forms.Keys.MButton 
            | System.Windows.Forms.Keys.Space 
            | System.Windows.Forms.Keys.Shift 
            | System.Windows.Forms.Keys.Alt));
			this.miCellDupToLeft.Size = new System.Drawing.Size(199, 22);
			this.miCellDupToLeft.Text = "Left";
			// 
			// miCellDupToRight
			// 
			this.miCellDupToRight.Image = global::WelmeLio.Editor.WinGUI.Properties.Resources.FillRightHS;
			this.miCellDupToRight.Name = "miCellDupToRight";
			this.miCellDupToRight.ShortcutKeys = ((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.LButton | System.Windows.Forms.Keys.RButton 
            | System.Windows.Forms.Keys.MButton 
            | System.Windows.Forms.Keys.Space 
            | System.Windows.Forms.Keys.Shift 
            | System.Windows.Forms.Keys.Alt));
			this.miCellDupToRight.Size = new System.Drawing.Size(199, 22);
			this.miCellDupToRight.Text = "Right";
			// 
			// miCellShift
			// 
			this.miCellShift.Name = "miCellShift";
			this.miCellShift.Size = new System.Drawing.Size(214, 22);
			this.miCellShift.Text = "&Shift...";
			// 
			// miCellRotate
			// 
			this.miCellRotate.Name = "miCellRotate";
			this.miCellRotate.Size = new System.Drawing.Size(214, 22);
			this.miCellRotate.Text = "&Rotate...";
			// 
			// toolStripSeparator32
			// 
			this.toolStripSeparator32.Name = "toolStripSeparator32";
			this.toolStripSeparator32.Size = new System.Drawing.Size(211, 6);
			// 
			// miCellFillLookup
			// 
			this.miCellFillLookup.Name = "miCellFillLookup";
			this.miCellFillLookup.Size = new System.Drawing.Size(214, 22);
			this.miCellFillLookup.Text = "Fill &Lookup...";
			// 
			// miCellFillProcess
			// 
			this.miCellFillProcess.Name = "miCellFillProcess";
			this.miCellFillProcess.Size = new System.Drawing.Size(214, 22);
			this.miCellFillProcess.Text = "Fill C&alculated...";
			// 
			// miCellReplaceLookup
			// 
			this.miCellReplaceLookup.Name = "miCellReplaceLookup";
			this.miCellReplaceLookup.Size = new System.Drawing.Size(214, 22);
			this.miCellReplaceLookup.Text = "Re&place Lookup...";
			// 
			// toolStripSeparator21
			// 
			this.toolStripSeparator21.Name = "toolStripSeparator21";
			this.toolStripSeparator21.Size = new System.Drawing.Size(211, 6);
			// 
			// miCellClearContents
			// 
			this.miCellClearContents.Image = global::WelmeLio.Editor.WinGUI.Properties.Resources.Erase;
			this.miCellClearContents.Name = "miCellClearContents";
			this.miCellClearContents.ShortcutKeyDisplayString = "Backspace";
			this.miCellClearContents.Size = new System.Drawing.Size(214, 22);
			this.miCellClearContents.Text = "&Clear Contents";
			// 
			// miFilter
			// 
			this.miFilter.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miFilterNew,
            this.menuItem14,
            this.miFilterAdd,
            this.miFilterRemove,
            this.miFilterJoin,
            this.menuItem15,
            this.miFilterClose});
			this.miFilter.MergeIndex = 3;
			this.miFilter.Name = "miFilter";
			this.miFilter.Size = new System.Drawing.Size(45, 20);
			this.miFilter.Text = "F&ilter";
			this.miFilter.DropDownOpened += new System.EventHandler(this.miFilter_DropDownOpened);
			// 
			// miFilterNew
			// 
			this.miFilterNew.Image = global::WelmeLio.Editor.WinGUI.Properties.Resources.Filter2HS;
			this.miFilterNew.MergeIndex = 0;
			this.miFilterNew.Name = "miFilterNew";
			this.miFilterNew.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F12 | System.Windows.Forms.Keys.Control)));
			this.miFilterNew.Size = new System.Drawing.Size(179, 22);
			this.miFilterNew.Text = "New Filter";
			// 
			// menuItem14
			// 
			this.menuItem14.MergeIndex = 1;
			this.menuItem14.Name = "menuItem14";
			this.menuItem14.Size = new System.Drawing.Size(176, 6);
			// 
			// miFilterAdd
			// 
			this.miFilterAdd.MergeIndex = 2;
			this.miFilterAdd.Name = "miFilterAdd";
			this.miFilterAdd.ShortcutKeyDisplayString = "";
			this.miFilterAdd.Size = new System.Drawing.Size(179, 22);
			this.miFilterAdd.Text = "Add Column";
			// 
			// miFilterRemove
			// 
			this.miFilterRemove.MergeIndex = 3;
			this.miFilterRemove.Name = "miFilterRemove";
			this.miFilterRemove.ShortcutKeyDisplayString = "";
			this.miFilterRemove.Size = new System.Drawing.Size(179, 22);
			this.miFilterRemove.Text = "Remove Column";
			// 
			// miFilterJoin
			// 
			this.miFilterJoin.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miFilterJoinColumn,
            this.miFilterJoinData});
			this.miFilterJoin.Name = "miFilterJoin";
			this.miFilterJoin.Size = new System.Drawing.Size(179, 22);
			this.miFilterJoin.Text = "Join";
			// 
			// miFilterJoinColumn
			// 
			this.miFilterJoinColumn.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miFilterJoinColumnAnd,
            this.miFilterJoinColumnOr});
			this.miFilterJoinColumn.Name = "miFilterJoinColumn";
			this.miFilterJoinColumn.Size = new System.Drawing.Size(117, 22);
			this.miFilterJoinColumn.Text = "Column";
			// 
			// miFilterJoinColumnAnd
			// 
			this.miFilterJoinColumnAnd.Name = "miFilterJoinColumnAnd";
			this.miFilterJoinColumnAnd.Size = new System.Drawing.Size(96, 22);
			this.miFilterJoinColumnAnd.Text = "And";
			// 
			// miFilterJoinColumnOr
			// 
			this.miFilterJoinColumnOr.Name = "miFilterJoinColumnOr";
			this.miFilterJoinColumnOr.Size = new System.Drawing.Size(96, 22);
			this.miFilterJoinColumnOr.Text = "Or";
			// 
			// miFilterJoinData
			// 
			this.miFilterJoinData.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miFilterJoinDataAnd,
            this.miFilterJoinDataOr});
			this.miFilterJoinData.Name = "miFilterJoinData";
			this.miFilterJoinData.Size = new System.Drawing.Size(117, 22);
			this.miFilterJoinData.Text = "Data";
			// 
			// miFilterJoinDataAnd
			// 
			this.miFilterJoinDataAnd.Name = "miFilterJoinDataAnd";
			this.miFilterJoinDataAnd.Size = new System.Drawing.Size(96, 22);
			this.miFilterJoinDataAnd.Text = "And";
			// 
			// miFilterJoinDataOr
			// 
			this.miFilterJoinDataOr.Name = "miFilterJoinDataOr";
			this.miFilterJoinDataOr.Size = new System.Drawing.Size(96, 22);
			this.miFilterJoinDataOr.Text = "Or";
			// 
			// menuItem15
			// 
			this.menuItem15.MergeIndex = 4;
			this.menuItem15.Name = "menuItem15";
			this.menuItem15.Size = new System.Drawing.Size(176, 6);
			// 
			// miFilterClose
			// 
			this.miFilterClose.MergeIndex = 5;
			this.miFilterClose.Name = "miFilterClose";
			this.miFilterClose.Size = new System.Drawing.Size(179, 22);
			this.miFilterClose.Text = "Close";
			// 
			// miTools
			// 
			this.miTools.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miToolsOptions,
            this.miToolsFileAssociations,
            this.miToolsManageTemplates});
			this.miTools.MergeIndex = 4;
			this.miTools.Name = "miTools";
			this.miTools.Size = new System.Drawing.Size(46, 20);
			this.miTools.Text = "&Tools";
			// 
			// miToolsOptions
			// 
			this.miToolsOptions.Image = global::WelmeLio.Editor.WinGUI.Properties.Resources.OptionsHS;
			this.miToolsOptions.MergeIndex = 0;
			this.miToolsOptions.Name = "miToolsOptions";
			this.miToolsOptions.Size = new System.Drawing.Size(185, 22);
			this.miToolsOptions.Text = "&Options ...";
			// 
			// miToolsFileAssociations
			// 
			this.miToolsFileAssociations.Name = "miToolsFileAssociations";
			this.miToolsFileAssociations.Size = new System.Drawing.Size(185, 22);
			this.miToolsFileAssociations.Text = "&File Separators ...";
			// 
			// miToolsManageTemplates
			// 
			this.miToolsManageTemplates.Name = "miToolsManageTemplates";
			this.miToolsManageTemplates.Size = new System.Drawing.Size(185, 22);
			this.miToolsManageTemplates.Text = "&Manage Templates ...";
			// 
			// miHelp
			// 
			this.miHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miHelpViewHelp,
            this.miHelpCheckNewVersion,
            this.miHelpCheckLicenses,
            this.miHelpManageLicenses,
            this.toolStripSeparator25,
            this.miHelpAbout});
			this.miHelp.MergeIndex = 5;
			this.miHelp.Name = "miHelp";
			this.miHelp.Size = new System.Drawing.Size(44, 20);
			this.miHelp.Text = "&Help";
			// 
			// miHelpViewHelp
			// 
			this.miHelpViewHelp.Name = "miHelpViewHelp";
			this.miHelpViewHelp.ShortcutKeys = System.Windows.Forms.Keys.F1;
			this.miHelpViewHelp.Size = new System.Drawing.Size(180, 22);
			this.miHelpViewHelp.Text = "View &Help";
			this.miHelpViewHelp.Visible = false;
			// 
			// miHelpCheckNewVersion
			// 
			this.miHelpCheckNewVersion.Name = "miHelpCheckNewVersion";
			this.miHelpCheckNewVersion.Size = new System.Drawing.Size(180, 22);
			this.miHelpCheckNewVersion.Text = "Check for &Updates...";
			// 
			// miHelpCheckLicenses
			// 
			this.miHelpCheckLicenses.Name = "miHelpCheckLicenses";
			this.miHelpCheckLicenses.Size = new System.Drawing.Size(180, 22);
			this.miHelpCheckLicenses.Text = "Check &Licenses...";
			// 
			// miHelpManageLicenses
			// 
			this.miHelpManageLicenses.Name = "miHelpManageLicenses";
			this.miHelpManageLicenses.Size = new System.Drawing.Size(180, 22);
			this.miHelpManageLicenses.Text = "&Manage Licenses...";
			// 
			// toolStripSeparator25
			// 
			this.toolStripSeparator25.Name = "toolStripSeparator25";
			this.toolStripSeparator25.Size = new System.Drawing.Size(177, 6);
			// 
			// miHelpAbout
			// 
			this.miHelpAbout.MergeIndex = 1;
			this.miHelpAbout.Name = "miHelpAbout";
			this.miHelpAbout.Size = new System.Drawing.Size(180, 22);
			this.miHelpAbout.Text = "&About";
			// 
			// timerGUI
			// 
			this.timerGUI.Tick += new System.EventHandler(this.timerGUI_Tick);
			// 
			// cmsReportHeader
			// 
			this.cmsReportHeader.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmRepHeadColInsBef,
            this.cmRepHeadColInsAft,
            this.cmRepHeadColDelete,
            this.toolStripSeparator17,
            this.cmRepHeadEditSchema,
            this.cmRepHeadSort,
            this.cmRepHeadSortLast,
            this.toolStripSeparator15,
            this.cmRepHeadCut,
            this.cmRepHeadCopy,
            this.cmRepHeadPaste,
            this.toolStripSeparator29,
            this.cmCopyNames,
            this.cmRepHeadMakeHeaderRow});
			this.cmsReportHeader.Name = "cmsReportHeader";
			this.cmsReportHeader.Size = new System.Drawing.Size(187, 264);
			this.cmsReportHeader.Opening += new System.ComponentModel.CancelEventHandler(this.cmsReportHeader_Opening);
			// 
			// cmRepHeadColInsBef
			// 
			this.cmRepHeadColInsBef.Image = global::WelmeLio.Editor.WinGUI.Properties.Resources.InsertColumns_Left;
			this.cmRepHeadColInsBef.Name = "cmRepHeadColInsBef";
			this.cmRepHeadColInsBef.Size = new System.Drawing.Size(186, 22);
			this.cmRepHeadColInsBef.Text = "Insert Column Before";
			// 
			// cmRepHeadColInsAft
			// 
			this.cmRepHeadColInsAft.Image = global::WelmeLio.Editor.WinGUI.Properties.Resources.InsertColumns_Right;
			this.cmRepHeadColInsAft.Name = "cmRepHeadColInsAft";
			this.cmRepHeadColInsAft.Size = new System.Drawing.Size(186, 22);
			this.cmRepHeadColInsAft.Text = "Insert Column After";
			// 
			// cmRepHeadColDelete
			// 
			this.cmRepHeadColDelete.Image = global::WelmeLio.Editor.WinGUI.Properties.Resources.DeleteHS;
			this.cmRepHeadColDelete.Name = "cmRepHeadColDelete";
			this.cmRepHeadColDelete.Size = new System.Drawing.Size(186, 22);
			this.cmRepHeadColDelete.Text = "Delete Column(s)";
			// 
			// toolStripSeparator17
			// 
			this.toolStripSeparator17.Name = "toolStripSeparator17";
			this.toolStripSeparator17.Size = new System.Drawing.Size(183, 6);
			// 
			// cmRepHeadEditSchema
			// 
			this.cmRepHeadEditSchema.Image = global::WelmeLio.Editor.WinGUI.Properties.Resources.OrgChartHS;
			this.cmRepHeadEditSchema.Name = "cmRepHeadEditSchema";
			this.cmRepHeadEditSchema.Size = new System.Drawing.Size(186, 22);
			this.cmRepHeadEditSchema.Text = "Edit Columns";
			// 
			// cmRepHeadSort
			// 
			this.cmRepHeadSort.Image = global::WelmeLio.Editor.WinGUI.Properties.Resources.SortEdit;
			this.cmRepHeadSort.Name = "cmRepHeadSort";
			this.cmRepHeadSort.Size = new System.Drawing.Size(186, 22);
			this.cmRepHeadSort.Text = "Sort";
			// 
			// cmRepHeadSortLast
			// 
			this.cmRepHeadSortLast.Image = global::WelmeLio.Editor.WinGUI.Properties.Resources.LastSort;
			this.cmRepHeadSortLast.Name = "cmRepHeadSortLast";
			this.cmRepHeadSortLast.Size = new System.Drawing.Size(186, 22);
			this.cmRepHeadSortLast.Text = "Apply Last Sort";
			// 
			// toolStripSeparator15
			// 
			this.toolStripSeparator15.Name = "toolStripSeparator15";
			this.toolStripSeparator15.Size = new System.Drawing.Size(183, 6);
			// 
			// cmRepHeadCut
			// 
			this.cmRepHeadCut.Image = global::WelmeLio.Editor.WinGUI.Properties.Resources.CutHS;
			this.cmRepHeadCut.Name = "cmRepHeadCut";
			this.cmRepHeadCut.Size = new System.Drawing.Size(186, 22);
			this.cmRepHeadCut.Text = "Cut";
			// 
			// cmRepHeadCopy
			// 
			this.cmRepHeadCopy.Image = global::WelmeLio.Editor.WinGUI.Properties.Resources.CopyHS;
			this.cmRepHeadCopy.Name = "cmRepHeadCopy";
			this.cmRepHeadCopy.Size = new System.Drawing.Size(186, 22);
			this.cmRepHeadCopy.Text = "Copy";
			// 
			// cmRepHeadPaste
			// 
			this.cmRepHeadPaste.Image = global::WelmeLio.Editor.WinGUI.Properties.Resources.PasteHS;
			this.cmRepHeadPaste.Name = "cmRepHeadPaste";
			this.cmRepHeadPaste.Size = new System.Drawing.Size(186, 22);
			this.cmRepHeadPaste.Text = "Paste";
			// 
			// toolStripSeparator29
			// 
			this.toolStripSeparator29.Name = "toolStripSeparator29";
			this.toolStripSeparator29.Size = new System.Drawing.Size(183, 6);
			// 
			// cmCopyNames
			// 
			this.cmCopyNames.Image = global::WelmeLio.Editor.WinGUI.Properties.Resources.CopyHS;
			this.cmCopyNames.Name = "cmCopyNames";
			this.cmCopyNames.Size = new System.Drawing.Size(186, 22);
			this.cmCopyNames.Text = "Copy Names";
			// 
			// cmRepHeadMakeHeaderRow
			// 
			this.cmRepHeadMakeHeaderRow.Image = global::WelmeLio.Editor.WinGUI.Properties.Resources.AlignObjectsBottomHS;
			this.cmRepHeadMakeHeaderRow.Name = "cmRepHeadMakeHeaderRow";
			this.cmRepHeadMakeHeaderRow.Size = new System.Drawing.Size(186, 22);
			this.cmRepHeadMakeHeaderRow.Text = "Make Header into Row";
			// 
			// Form_Main
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(984, 561);
			this.Controls.Add(this.tcViews);
			this.Controls.Add(this.tbMain);
			this.Controls.Add(this.statusBar);
			this.Controls.Add(this.mainMenu);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MainMenuStrip = this.mainMenu;
			this.MinimumSize = new System.Drawing.Size(700, 450);
			this.Name = "Form_Main";
			this.Text = "Tabella CSV Editor";
			this.Activated += new System.EventHandler(this.Form_Main_Activated);
			this.Deactivate += new System.EventHandler(this.Form_Main_Deactivate);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_Main_FormClosing);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form_Main_FormClosed);
			this.Load += new System.EventHandler(this.Form_Main_Load);
			this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Form_Main_MouseDown);
			this.cmReport.ResumeLayout(false);
			this.statusBar.ResumeLayout(false);
			this.statusBar.PerformLayout();
			this.tbMain.ResumeLayout(false);
			this.tbMain.PerformLayout();
			this.cmFilter.ResumeLayout(false);
			this.mainMenu.ResumeLayout(false);
			this.mainMenu.PerformLayout();
			this.cmsReportHeader.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
