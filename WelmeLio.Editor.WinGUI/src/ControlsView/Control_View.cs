using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

using WelmeLio.Core.DynamicTable;
using WelmeLio.Core.DynamicTable.CellOperation;
using WelmeLio.Core.DynamicTable.Extensions;
using WelmeLio.Core.DynamicTable.Grid.Editors;
using WelmeLio.Core.DynamicTable.Grid.EditorGrid;
using WelmeLio.Core.DynamicTable.Grid.Events;
using WelmeLio.Core.DynamicTable.Grid.Interfaces;
using WelmeLio.Core.DynamicTable.Interfaces;
using WelmeLio.Core.DynamicTable.ReportSource.Views;
using WelmeLio.Core.DynamicTable.Grid.CallBacks;
using WelmeLio.Core.Forms.CommandStructure;
using WelmeLio.Core.Forms.Controls;
using WelmeLio.Core.Text.Extensions;
using WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdsView;
using WelmeLio.Core.DynamicTable.ReportSource;
using WelmeLio.Editor.WinGUI.Events;
using WelmeLio.Editor.WinGUI.Code.Helper;
using WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdsMain;

namespace WelmeLio.Editor.WinGUI.ControlsView;

/// <summary>
/// The shared Control_View which should not be used directly but is required by the ControlView_Core and ControlView_Mini controls.
/// This control is a container for camps (Derived from ControlsBase) allowing a consistent GUI configuration.
/// The camp is added to the content area at runtime depending on the ViewMode.
/// </summary>
/// <remarks>
/// The control must be constructed with an IReportSource from a caller.  It cannot be changed after creation.
/// </remarks>
public class Control_View : UserControl, ICellSelectionContainer, IGridDisplay
{
	#region Members

	// The source being managed
	IReportSource _rsBase;
	private WelmeLio.Core.DynamicTable.ReportSource.Views.View _viewCurrent;

	// Managed updates
	private bool _bHoldUpdates;

	// The grid
	private EditorGridView _editorGrid;

	// Contexts
	private ContextMenuStrip _cmsHeader;
	private ContextMenuStrip _cmsCells;

	// Designer controls
	protected ShadedPanel pnlHeader;
	protected Button btnClose;
	private ToolStripTransparent tsLayout;
	private ToolStripButton tsbLayoutEdit;
	private ToolStripButton tsbLayoutReset;
	private ToolStripSplitButton tbbTemplateApply;
	private SplitContainer scMain;
	private ToolStripSplitButton tbbDocumentFormat;
	private IContainer components;

	private float _fltFontBaseSize = 9f;

	#endregion

	#region Construction / Distruction / Controls

	/// <summary>
	/// Initializes a new instance of the Control_View class.
	/// </summary>
	public Control_View()
	{
		InitializeComponent();
		InitializeGrid();

		Initialize();
	}

	/// <summary>
	/// Clean up any resources being used and closes the current report.
	/// </summary>
	/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
	protected override void Dispose(bool disposing)
	{
		if (disposing)
		{
			if (components != null)
				components.Dispose();
			// CloseReport runs inside the disposing branch, so the event and command cleanup
			// happens only on an explicit Dispose, not from a finalizer.
			CloseReport();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Required method for Designer support.
	/// </summary>
	private void InitializeComponent()
	{
		var resources = new ComponentResourceManager(typeof(Control_View));
		scMain = new SplitContainer();
		pnlHeader = new ShadedPanel();
		tsLayout = new ToolStripTransparent();
		tsbLayoutEdit = new ToolStripButton();
		tsbLayoutReset = new ToolStripButton();
		tbbTemplateApply = new ToolStripSplitButton();
		btnClose = new Button();
		tbbDocumentFormat = new ToolStripSplitButton();
		((ISupportInitialize)scMain).BeginInit();
		scMain.Panel1.SuspendLayout();
		scMain.SuspendLayout();
		pnlHeader.SuspendLayout();
		tsLayout.SuspendLayout();
		SuspendLayout();
		// 
		// scMain
		// 
		scMain.CausesValidation = false;
		scMain.Dock = DockStyle.Fill;
		scMain.FixedPanel = FixedPanel.Panel1;
		scMain.Location = new Point(0, 0);
		scMain.Name = "scMain";
		scMain.Orientation = Orientation.Horizontal;
		scMain.Panel1.Controls.Add(pnlHeader);
		scMain.Panel1MinSize = 36;
		scMain.Panel2MinSize = 150;
		scMain.Size = new Size(560, 360);
		scMain.SplitterDistance = 36;
		scMain.TabIndex = 14;
		scMain.TabStop = false;
		// 
		// pnlHeader
		// 
		pnlHeader.Angle = 0.4f;
		pnlHeader.BackColor = Color.PaleGoldenrod;
		pnlHeader.BorderStyle = BorderStyle.FixedSingle;
		pnlHeader.Contrast = 0.8f;
		pnlHeader.Controls.Add(tsLayout);
		pnlHeader.Controls.Add(btnClose);
		pnlHeader.Direction = LinearGradientMode.Vertical;
		pnlHeader.Dock = DockStyle.Fill;
		pnlHeader.Location = new Point(0, 0);
		pnlHeader.Name = "pnlHeader";
		pnlHeader.Size = new Size(560, 36);
		pnlHeader.TabIndex = 11;
		// 
		// tsLayout
		// 
		tsLayout.BackColor = Color.Transparent;
		tsLayout.Dock = DockStyle.None;
		tsLayout.Items.AddRange(new ToolStripItem[] { tsbLayoutEdit, tsbLayoutReset, tbbTemplateApply });
		tsLayout.Location = new Point(4, 4);
		tsLayout.Name = "tsLayout";
		tsLayout.Size = new Size(121, 25);
		tsLayout.TabIndex = 13;
		tsLayout.Text = "Column Layout";
		// 
		// tsbLayoutEdit
		// 
		tsbLayoutEdit.DisplayStyle = ToolStripItemDisplayStyle.Image;
		tsbLayoutEdit.Image = Properties.Resources.ShowGridlinesHS;
		tsbLayoutEdit.ImageTransparentColor = Color.Magenta;
		tsbLayoutEdit.Name = "tsbLayoutEdit";
		tsbLayoutEdit.Size = new Size(23, 22);
		tsbLayoutEdit.Text = "Edit Layout";
		tsbLayoutEdit.ToolTipText = "Edit the current Layout";
		// 
		// tsbLayoutReset
		// 
		tsbLayoutReset.DisplayStyle = ToolStripItemDisplayStyle.Image;
		tsbLayoutReset.Image = Properties.Resources.OptionsHS;
		tsbLayoutReset.ImageTransparentColor = Color.Magenta;
		tsbLayoutReset.Name = "tsbLayoutReset";
		tsbLayoutReset.Size = new Size(23, 22);
		tsbLayoutReset.Text = "Reset Layout";
		tsbLayoutReset.ToolTipText = "Reset the current Layout to the original column layout";
		// 
		// tbbTemplateApply
		// 
		tbbTemplateApply.DisplayStyle = ToolStripItemDisplayStyle.Image;
		tbbTemplateApply.Image = Properties.Resources.ApplyLayout;
		tbbTemplateApply.ImageTransparentColor = Color.Magenta;
		tbbTemplateApply.Name = "tbbTemplateApply";
		tbbTemplateApply.Size = new Size(32, 22);
		tbbTemplateApply.Text = "Apply Saved Template";
		tbbTemplateApply.ToolTipText = "Apply a saved Template to the current Layout\r\n(layout only)";
		tbbTemplateApply.DropDownOpening += new EventHandler(tbbLayoutApply_DropDownOpening);
		// 
		// btnClose
		// 
		btnClose.Anchor = AnchorStyles.Top | AnchorStyles.Right;
		btnClose.FlatAppearance.BorderColor = Color.Silver;
		btnClose.FlatAppearance.MouseDownBackColor = SystemColors.GradientActiveCaption;
		btnClose.FlatAppearance.MouseOverBackColor = SystemColors.GradientInactiveCaption;
		btnClose.FlatStyle = FlatStyle.Flat;
		btnClose.Image = (Image)resources.GetObject("btnClose.Image");
		btnClose.Location = new Point(537, 8);
		btnClose.Margin = new Padding(0);
		btnClose.Name = "btnClose";
		btnClose.Size = new Size(16, 16);
		btnClose.TabIndex = 12;
		btnClose.TabStop = false;
		btnClose.Click += new EventHandler(btnClose_Click);
		// 
		// tbbDocumentFormat
		// 
		tbbDocumentFormat.DisplayStyle = ToolStripItemDisplayStyle.Text;
		tbbDocumentFormat.Image = (Image)resources.GetObject("tbbDocumentFormat.Image");
		tbbDocumentFormat.ImageTransparentColor = Color.Magenta;
		tbbDocumentFormat.Name = "tbbDocumentFormat";
		tbbDocumentFormat.Size = new Size(78, 22);
		tbbDocumentFormat.Text = "Seperators";
		tbbDocumentFormat.ToolTipText = "Select the seperator formats";
		// 
		// Control_View
		// 
		Controls.Add(scMain);
		Name = "Control_View";
		Size = new Size(560, 360);
		Load += new EventHandler(Control_View_Load);
		scMain.Panel1.ResumeLayout(false);
		((ISupportInitialize)scMain).EndInit();
		scMain.ResumeLayout(false);
		pnlHeader.ResumeLayout(false);
		pnlHeader.PerformLayout();
		tsLayout.ResumeLayout(false);
		tsLayout.PerformLayout();
		ResumeLayout(false);
	}

	/// <summary>
	/// Creates the editor grid and places it in the content area (skipped in design mode).
	/// </summary>
	private void InitializeGrid()
	{
		// In design mode no grid is created, so every member that uses _editorGrid would throw
		// NullReferenceException in the designer.
		if (DesignMode)
			return;

		_editorGrid = new EditorGridView();
		((ISupportInitialize)_editorGrid).BeginInit();
		scMain.Panel2.SuspendLayout();
		_editorGrid.Dock = DockStyle.Fill;
		_editorGrid.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
		_editorGrid.Location = new Point(0, 43);
		_editorGrid.Name = "editorGrid";
		_editorGrid.Size = new Size(560, 317);
		_editorGrid.TabIndex = 0;
		_editorGrid.SelectionChanged += new EventHandler(editorGrid_SelectionChanged);
		_editorGrid.ColumnHeaderDoubleClicked += new ColumnMouseEventHandler(editorGrid_ColumnHeaderDoubleClicked);
		_editorGrid.CellEditorOpening += new EventHandler(editorGrid_CellEditorOpening);
		_editorGrid.CellEditBegin += new CellEditEventHandler(editorGrid_CellEditBegin);
		_editorGrid.CellEditCommit += new CellEditEventHandler(editorGrid_CellEditCommit);
		_editorGrid.CellEditorClosed += new EventHandler(editorGrid_CellEditorClosed);
		_editorGrid.KeyDown += new KeyEventHandler(editorGrid_KeyDown);
		_editorGrid.MouseDown += new MouseEventHandler(editorGrid_MouseDown);
		scMain.Panel2.Controls.Add(_editorGrid);
		((ISupportInitialize)_editorGrid).EndInit();
		scMain.Panel2.ResumeLayout(false);
	}

	#endregion

	#region Properties

	/// <summary>
	/// Returns the host control that the report is embedded within
	/// </summary>
	public Control_ViewHost Host
	{
		get
		{ // Get Windows Parent
			var parent = Parent;
			// Walks up the parent chain until it finds a Control_ViewHost. If the control is not
			// inside a host, parent becomes null and the next step throws NullReferenceException.
			while (parent is not Control_ViewHost)
			{
				parent = parent.Parent;
			}
			return (Control_ViewHost)parent;
		}
	}

	/// <summary>
	/// Gets or set the base report that is presented and linked to the view.
	/// </summary>
	public IReportSource BaseSource
	{
		// Assigning a value Equals to the current one does nothing, so setting the same source
		// twice keeps the open view and its subscriptions. Any other value, including null, first
		// runs CloseReport, which tears down commands, events and the view before the new source
		// is taken.
		get => _rsBase; set
		{
			if (!Equals(_rsBase, value))
			{
				// Close current report
				CloseReport();

				//  Save a copy of base
				_rsBase = value;
				if (_rsBase != null)
				{
					// Sign up for events
					InitializeCommands();
					// Paired with the unsubscribe in CloseReport. The source is only replaced
					// through this setter, so each subscribe is matched by one unsubscribe before
					// the field changes.
					_rsBase.NameChanged += Report_NameChanged;

					// Open the report view
					_viewCurrent = OpenReport(_rsBase);
					// When OpenReport returns null the source stays stored and subscribed, but the
					// grid keeps the null DataSource set by CloseReport and UpdateInterface is not
					// called.
					if (_viewCurrent != null)
					{
						// The grid is bound before the widths link is made, so ViewColumns
						// receives the grid's own width container for the view it is now showing.
						_editorGrid.DataSource = _viewCurrent;
						
						// Attach
						_viewCurrent.ViewColumns.ColumnWidths = _editorGrid.ColumnWidths;

						// Update the Interface / content
						UpdateInterface();
					}
				}
			}
		}
	}

	/// <summary>
	/// The current view that is presented and linked to the grid
	/// </summary>
	public IReportSource DataSource =>
		// Get World
		_viewCurrent;

	/// <summary>
	/// The current view that is presented and linked to the grid.
	/// </summary>
	public WelmeLio.Core.DynamicTable.ReportSource.Views.View DataView =>
		// Get World
		_viewCurrent;

	/// <summary>
	/// Gets the activ <see cref="Form_Main"/> where this control is placed upon
	/// </summary>
	protected Form_Main MainForm => FindForm() as Form_Main;

	public ICell CurrentCell
	{
		get => _editorGrid.CurrentCell; 
		// A new Cell is built from the column and row of the value passed in, so a null value
		// throws NullReferenceException.
		set => _editorGrid.CurrentCell = new Cell ( value.Column , value.Row );
	}

	/// <summary>
	/// Invoking this cell will return the last cell that was clicked in the view
	/// </summary>
	public ICell LastCellHit => (ICell)_editorGrid.LastHitCell;

	/// <summary>
	/// Invoking this cell will return the last column that was clicked in the view
	/// </summary>
	public Column LastColumnHit {
		get {
			Column crRet = null;
			Cell crHit = _editorGrid.LastHitCell;	
			// Row headers and hits outside the column range return null here, not a Column.
			if ((crHit.IsCell || crHit.IsFullColumn) && _viewCurrent.Columns.IsIndexInRange (crHit.Column) ) {
				crRet = _viewCurrent.Columns[crHit.Column];
			}
			return crRet;
		}
	}

	/// <summary>
	/// Invoking this column will return the last column index that was clicked in the view
	/// </summary>
	public int LastColumnIndexHit => _editorGrid.LastHitCell.Column;

	/// <summary>
	/// The cell value independent of the cell mode or double row as not applicable.
	/// </summary>
	public object LastValueHit {
		get {
			object objRet = null;
			Cell crHit = _editorGrid.LastHitCell;
			if (crHit.IsCell) {
				// Only a hit on a real cell reads a value. Header and row hits return null.
				objRet = _viewCurrent[crHit.Row, crHit.Column];
			}
			return objRet;
		}
	}

	public ICellSelection Selection => (ICellSelection)_editorGrid.Selection;

	public EditorGridView.AutoHeight AutoHeightMode { get => _editorGrid.AutoHeightMode; set => _editorGrid.AutoHeightMode = value; }

	/// <summary>
	/// Gets the IColumnWidthContainer instance that this grid uses.
	/// </summary>
	public IColumnWidthContainer ColumnWidths => _editorGrid.ColumnWidths;

	/// <summary>
	/// Gets or sets a value indicating whether line numbers are shown in the grid.
	/// </summary>
	public bool ShowLineNumbers { get => _editorGrid.ShowLineNumbers; set => _editorGrid.ShowLineNumbers = value; }

	#endregion

	#region Look and Feel Mapping

	/// <summary>
	/// Gets or sets the Font to use to display the report headers.
	/// </summary>
	public virtual Font HeaderFont
	{
		get => null; 
		set { }
	}

	/// <summary>
	/// Gets or sets the Color to use when displaying the report headers.
	/// </summary>
	/// <remarks>To use a Color, select the Custom property and then click the
	/// ellipsis (...) button.  The Color Builder is displayed with three tabs to
	/// choose from: System, Web, and Custom.</remarks>
	public virtual Color HeaderFontColor
	{
		get => Color.Empty; set { }
	}

	/// <summary>
	/// Gets or sets the Color to use when displaying the report headers.
	/// </summary>
	/// <remarks>To use a Color, select the Custom property and then click the
	/// ellipsis (...) button.  The Color Builder is displayed with three tabs to
	/// choose from: System, Web, and Custom.</remarks>
	public Color HeaderBackColor { 
		get => pnlHeader.BackColor; set => pnlHeader.BackColor = value; 
	}
		

	/// <summary>
	/// Gets or sets the Font to use to display the report contents.
	/// </summary>
	public virtual Font ReportFont {
		get => _editorGrid.Font; 
		set {
			_editorGrid.Font = value;
			// The base size is kept so that Zoom(0) can return to this font's size.
			_fltFontBaseSize = value.Size;
		}
	}

	/// <summary>
	/// Gets or sets the Color to use when displaying the report contents.
	/// </summary>
	/// <remarks>To use a Color, select the Custom property and then click the
	/// ellipsis (...) button.  The Color Builder is displayed with three tabs to
	/// choose from: System, Web, and Custom.</remarks>
	public virtual Color ReportFontColor { 
		get => _editorGrid.ForeColor; 
		set => _editorGrid.ForeColor = value; 
	}
	
	public virtual Color ReportFontColorML
	{
		get => _editorGrid.ForeColorML; 
		set => _editorGrid.ForeColorML = value; 
	}

	/// <summary>
	/// Gets or sets the Color to make the report background.  After this Property, then the
	/// ReportAlternatingBackColor will be used for every other row in the report.  This produces a
	/// banding effect for easier readability.
	/// </summary>
	/// <remarks>To use a Color, select the Custom property and then click the
	/// ellipsis (...) button.  The Color Builder is displayed with three tabs to
	/// choose from: System, Web, and Custom.</remarks>
	public virtual Color ReportBackColor { 
		get => _editorGrid.BackColor; 
		set => _editorGrid.BackColor = value; 
	}

	/// <summary>
	/// Gets or sets the Color to make the banded row (every other row) in the report background.
	/// </summary>
	/// <remarks>To use a Color, select the Custom property and then click the
	/// ellipsis (...) button.  The Color Builder is displayed with three tabs to
	/// choose from: System, Web, and Custom.</remarks>
	public virtual Color ReportAlternatingBackColor { 
		get => _editorGrid.AlternatingBackColor; 
		set => _editorGrid.AlternatingBackColor = value; 
	}
		
	#endregion

	#region Context Menus

	/// <summary>
	/// Gets or sets the context menu to use for cell selections.
	/// </summary>
	public override ContextMenuStrip ContextMenuStrip { get => _cmsCells; set => _cmsCells = value; }

	/// <summary>
	/// Gets or sets the context menu to use for cell selections.
	/// </summary>
	public ContextMenuStrip ContextMenuReport { get => _cmsCells; set => _cmsCells = value; }

	/// <summary>
	/// Gets or sets the context menu displaying for column headers.
	/// </summary>
	public ContextMenuStrip ContextMenuReportHeader { get => _cmsHeader; set => _cmsHeader = value; }
	#endregion

	#region Selection

	/// <summary>
	/// Gets or sets a value indicating whether update event notification should be suspended.
	/// </summary>
	public bool HoldUpdates { get => _bHoldUpdates; set { if (_bHoldUpdates != value) { if (_bHoldUpdates) OnSelectionChanged(); _bHoldUpdates = value; } } }

	#endregion

	private void tbbLayoutApply_DropDownOpening(object sender, EventArgs e)
	{
		TemplatesHelper.Template_ListButtonOpen(tbbTemplateApply, Layout_Appy);
	}
	private void Layout_Appy(object sender, EventArgs e)
	{
		if (MainForm is Form_Main mc)
		{
			if (sender is ToolStripMenuItem tsmi)
			{
				// A menu item with no string Tag starts the download command. Any other item
				// applies the template named by its Tag.
				if (string.IsNullOrEmpty(tsmi.Tag as string))
					// Launch downloads
					mc.CommandBroker.Execute(typeof(CmdProductDownload));
				else
					mc.CommandBroker.Execute(typeof(CmdTemplateApply), (string)tsmi.Tag);
			}
		}

	}
	#region Events

	/// <summary>
	/// Occurs when the selection region for this table has changed.  This occurs when the
	/// user drags across a selection creating another cell region selection, for example.
	/// </summary>
	/// <remarks>To hold off update notification, set this property to false.  This is useful for
	/// batch operations.</remarks>
	private event EventHandler _eventSelectionChanged;
	/// <summary>
	/// Occurs when the selection region for this table has changed.  This occurs when the
	/// user drags across a selection creating another cell region selection, for example.
	/// </summary>
	/// <remarks>To hold off update notification, set this property to false.  This is useful for
	/// batch operations.</remarks>
	public event EventHandler SelectionChanged {
		add {_eventSelectionChanged += value; }
		remove { _eventSelectionChanged -= value; }
	}
	/// <summary>
	/// For internal virtual class use only, to pass events to listeners
	/// </summary>
	protected internal virtual void OnSelectionChanged()
	{
		_eventSelectionChanged?.Invoke(this, EventArgs.Empty);
	}

	/// <summary>
	/// The view has changed all the column switches.
	/// </summary>
	private event EventHandler _eventViewChanged;
	/// <summary>
	/// The view has changed all the column switches.
	/// </summary>
	public event EventHandler ViewChanged {
		add { _eventViewChanged += value; }
		remove { _eventViewChanged -= value; }
	}
	/// <summary>
	/// For internal virtual class use only, to pass events to listeners
	/// </summary>
	protected internal virtual void OnViewChanged()
	{
		_eventViewChanged?.Invoke ( this, EventArgs.Empty );
	}

	/// <summary>
	/// The view has indicated it should be closed.
	/// </summary>
	private event EventHandler _eventCloseClicked;
	/// <summary>
	/// The view has indicated it should be closed.
	/// </summary>
	public event EventHandler CloseClicked {
		add { _eventCloseClicked += value; }
		remove { _eventCloseClicked -= value; }
	}
	/// <summary>
	/// For internal virtual class use only, to pass events to listeners
	/// </summary>
	protected internal virtual void OnCloseClicked()
	{
		_eventCloseClicked?.Invoke ( this, EventArgs.Empty );
	}

	/// <summary>
	/// The view has requested a row to be shown for editing.
	/// </summary>
	private event ShowEditableRowEventHandler _eventShowEditableRow;
	/// <summary>
	/// The view has requested a row to be shown for editing.
	/// </summary>
	public event ShowEditableRowEventHandler ShowEditableRow {
		add { _eventShowEditableRow += value; }
		remove { _eventShowEditableRow -= value; }
	}

	/// <summary>
	/// A cell editor is opening in the view.
	/// </summary>
	private event EventHandler _eventCellEditorOpening;
	/// <summary>
	/// A cell editor is opening in the view.
	/// </summary>
	public event EventHandler CellEditorOpening {
		add { _eventCellEditorOpening += value; }
		remove { _eventCellEditorOpening -= value; }
	}
	protected internal virtual void OnCellEditorOpening()
	{
		_eventCellEditorOpening?.Invoke(this, EventArgs.Empty);
	}

	/// <summary>
	/// A cell editor in the view has closed.
	/// </summary>
	private event EventHandler _eventCellEditorClosing;
	/// <summary>
	/// A cell editor in the view has closed.
	/// </summary>
	public event EventHandler CellEditorClosing {
		add { _eventCellEditorClosing += value; }
		remove { _eventCellEditorClosing -= value; }
	}
	protected internal virtual void OnCellEditorClosing()
	{
		_eventCellEditorClosing?.Invoke(this, EventArgs.Empty);
	}
	protected internal virtual void CheckGotoRow(int intRowIndex)
	{
		// Plain table views never raise ShowEditableRow. For other views the row index is checked
		// against the range first, so an index of -1 or past the end is ignored.
		if (_viewCurrent is not WelmeLio.Core.DynamicTable.ReportSource.Views.ViewTable)
		{
			if (_viewCurrent.Rows.IsIndexInRange(intRowIndex)) 
			{
				if (_eventShowEditableRow != null)
				{
					_eventShowEditableRow(this, new ShowEditableRowEventArgs(_viewCurrent.Rows[intRowIndex]));
				}
			}
		}
	}
	#endregion

	#region I/F ICellSelectionContainer

	/// <summary>
	/// Tells a cell selection container to hold off of any updates until told otherwise.  This is good
	/// for batch updates where the processing is being done in mass.  The world should not be updated
	/// until all the work is completed.
	/// </summary>
	public void BeginLargeUpdate()
	{
		// Set
		HoldUpdates = true;
		// The hold is set before the grid enters its large update, and EndLargeUpdate releases it
		// after the grid finishes. This ordering means the catch-up SelectionChanged sees the
		// final selection.
		_editorGrid.BeginLargeUpdate();
	}
	/// <summary>
	/// Tells a cell selection container to resume updates after a large update.
	/// </summary>
	public void EndLargeUpdate()
	{
		// End update
		_editorGrid.EndLargeUpdate();
		HoldUpdates = false;
	}

	/// <summary>
	/// For the cell rendering, sets the preview Delegate for the color highlighting of cells across the view to be dynamically adjusted for
	/// the formatting of individual cells.
	/// </summary>
	/// <param name="cellPreviewAdjustmentDelegate">Preview delegate for handling individual cell rendering</param>
	/// <returns>the previous function callback, if any</returns>
	public CellPreviewAdjustmentDelegate SetPreviewDelegate(CellPreviewAdjustmentDelegate cellPreviewAdjustmentDelegate)
	{
		// Capture
		CellPreviewAdjustmentDelegate crRet = _editorGrid.PreviewAdjustmentDelegate;
		// Set
		_editorGrid.PreviewAdjustmentDelegate = cellPreviewAdjustmentDelegate;
		// Return
		return crRet;
	}
	/// <summary>
	/// For the cell rendering, gets the preview Delegate for the color highlighting of cells across the view to be dynamically adjusted for
	/// the formatting of individual cells.
	/// </summary>
	/// <returns>Preview delegate for handling individual cell rendering</returns>
	public CellPreviewAdjustmentDelegate GetPreviewDelegate()
	{
		return _editorGrid.PreviewAdjustmentDelegate;
	}
	/// <summary>
	/// Resets the preview Delegate for handling the color highlighting of cells.
	/// </summary>
	public void ResetPreviewDelegate()
	{
		// Reset
		_editorGrid.PreviewAdjustmentDelegate = null;
	}


	/// <summary>
	/// Sets the color used to preview channels in greyscale mode, when the particular channel is preview selected.
	/// Great for visually identifying channels information.   The function returns the old color used.
	/// </summary>
	/// <param name="Color">The color to use</param>
	public Color SetPreviewColor(Color Color)
	{
		// Capture
		var colRet = _editorGrid.PreviewHighlightColor;
		// Set
		_editorGrid.PreviewHighlightColor = Color;
		// Return
		return colRet;
	}
	/// <summary>
	/// Gets the color used to indicate where the preview is being performed.
	/// </summary>
	public Color GetPreviewColor()
	{
		return _editorGrid.PreviewHighlightColor;
	}
	/// <summary>
	/// Resets the color used to indicate where the preview is being performed back to transparent/none.
	/// </summary>
	public void ResetPreviewColor()
	{
		_editorGrid.PreviewHighlightColor = Color.Transparent;
	}

	/// <summary>
	/// Selects all the cells in the underlying table producing a single large cell region consisting of all cells.  Use this property to remove
	/// all cell selection and return to not having anything selected.
	/// </summary>
	public void SelectAll(bool bSelected)
	{
		_editorGrid.SelectAll(bSelected);
	}

	/// <summary>
	/// Selects the row indicated and updates the selection container with the new content.  Doesn't ensure
	/// row index is visible in the view.
	/// </summary>
	/// <param name="nRow">the row index to select as a single cell region</param>
	public void SelectRow(int nRow)
	{
		_editorGrid.SelectRows(nRow, 1);
	}
	/// <summary>
	/// Selects all rows in the underlying table from the specified index in rnStart and extends forward by rnCount.
	/// </summary>
	/// <param name="nRow">the starting row index to select</param>
	/// <param name="intCount">the number of rows to select after the initial row</param>
	public void SelectRows(int nRow, int intCount)
	{
		_editorGrid.SelectRows(nRow, intCount);
	}

	/// <summary>
	/// Selects the column indicated and updates the selection container with the new content.
	/// </summary>
	/// <param name="nColumn">the column index to select as a single cell region</param>
	public void SelectColumn(Column nColumn)
	{
		_editorGrid.SelectColumn(nColumn);
	}
	/// <summary>
	/// Selects the column indicated and updates the selection container with the new content.
	/// </summary>
	/// <param name="nColumn">the column index to select as a single cell region</param>
	public void SelectColumn(int nColumn)
	{
		_editorGrid.SelectColumns(nColumn, 1);
	}
	/// <summary>
	/// Selects all columns in the underlying table from the specified index in Start and extends forward by Count.
	/// </summary>
	/// <param name="nColumn">the starting column index to select</param>
	/// <param name="intCount">the number of columns to select after the initial column</param>
	public void SelectColumns(int nColumn, int intCount)
	{
		_editorGrid.SelectColumns(nColumn, intCount);
	}

	/// <summary>
	/// Selects the cell indicated and updates the selection container with the new content.
	/// </summary>
	/// <param name="crTarget">the cell to select as a single cell region</param>
	public void SelectCell(Cell crTarget)
	{
		_editorGrid.SelectCell(crTarget);
	}
	/// <summary>
	/// Selects the cell rectangle region indicated and updates the selection container with the new content.
	/// </summary>
	/// <param name="crTarget">the cell rectangle to select as a single region</param>
	public void SelectCells(CellRect crTarget)
	{
		_editorGrid.SelectCells(crTarget);
	}

	/// <summary>
	/// Moves the current cell selection up one cell position and selects that from the current bottom selection of the previous region
	/// </summary>
	public void SelectionMoveUp()
	{
		// Move
		_editorGrid.MoveSelectionUp();
	}
	/// <summary>
	/// Returns whether a MoveSelectionUp operation will work
	/// </summary>
	public bool SelectionCanMoveUp()
	{
		// Each SelectionCanMove check needs a non-empty selection and tests only the current cell
		// against the edge, row 0 or column 0 for up and left, and the last index for down and
		// right.
		if (_editorGrid.Selection.CellCount > 0)
			if ((_editorGrid.CurrentCell.Row > 0))
				return true;
		return false;
	}

	/// <summary>
	/// Moves the current cell selection down one cell position and selects that from the current bottom selection of the previous region
	/// </summary>
	public void SelectionMoveDown()
	{
		// Move
		_editorGrid.MoveSelectionDown();
	}
	/// <summary>
	/// Returns whether a MoveSelectionDown operation will work
	/// </summary>
	public bool SelectionCanMoveDown()
	{
		if (_editorGrid.Selection.CellCount > 0)
			if ((_editorGrid.CurrentCell.Row < _editorGrid.DataSource.Rows.Count - 1))
				return true;
		return false;
	}

	/// <summary>
	/// Moves the current cell selection one cell position left and selects that from the current bottom selection of the previous region
	/// </summary>
	public void SelectionMoveLeft()
	{
		// Move
		_editorGrid.MoveSelectionLeft();
	}
	/// <summary>
	/// Returns whether a MoveSelectionLeft operation will work
	/// </summary>
	public bool SelectionCanMoveLeft()
	{
		if (_editorGrid.Selection.CellCount > 0)
			if (_editorGrid.CurrentCell.Column > 0)
				return true;
		return false;
	}

	/// <summary>
	/// Moves the current cell selection one cell position right and selects that from the current bottom selection of the previous region
	/// </summary>
	public void SelectionMoveRight()
	{
		// Move
		_editorGrid.MoveSelectionRight();
	}
	/// <summary>
	/// Returns whether a MoveSelectionRight operation will work
	/// </summary>
	public bool SelectionCanMoveRight ( ) {
		if (_editorGrid.Selection.CellCount > 0) 
			if (_editorGrid.CurrentCell.Column < _editorGrid.DataSource.Columns.Count - 1) 
				return true;
		return false;
	}


	/// <summary>
	/// Creates a selection view based on the current selection.  This is a temporary object view based off of this table of the specified selection 
	/// Work with off of this and the underlying table.
	/// </summary>
	/// <remarks>Work on this view as if it were the actual table underneath.  The rules will apply to the view.  ColumnCaptions are automatically carried 
	/// along providing complete column switch information.</remarks>
	public IReportSource CreateSelectionView()
	{
		ViewSelection viRet = null;

		if (_viewCurrent is not null)
		{
			// A snapshot of the current columns is taken before the selection view is built. Each
			// column of the new view is then visible only if the current view already contains it.
			var alCopyToDelete = _viewCurrent.Columns.ToList();
			viRet = new ViewSelection(_viewCurrent, _viewCurrent.Rows);
			foreach (var vc in viRet.ViewColumns)
				vc.Visible = alCopyToDelete.Contains(vc.Column);
		}
		return viRet;
	}
		
		

	#endregion

	#region I/F ICellSelectionContainer Iterators

	/// <summary>
	/// Creates an iterator that can walk the underlying view source returning the cell values in row major positional order.
	/// </summary>
	/// <returns>An IReportIterator that can walk all the cells in the underlying report source</returns>
	public ICellIterator CreateIterator(CellRect crBounds)
	{
		return new CellIterator(_viewCurrent, crBounds);
	}
	/// <summary>
	/// Creates an iterator that can walk the underlying view source returning the cell values in row major positional order.
	/// </summary>
	/// <returns>An IReportIterator that can walk all the cells in the underlying report source</returns>
	public ICellIterator CreateIterator()
	{
		return new CellIterator(_viewCurrent);
	}

	/// <summary>
	/// Gets the last selection area in screen coordinates for last row selection.
	/// </summary>
	public Rectangle GetSelectionScreenRect()
	{
		return _editorGrid.GetSelectionScreenRectangle();
	}

	/// <summary>
	/// Causes the view to redraw itself.  Useful for columns added or formatting changes where the view does not automatrically produce a redraw.
	/// </summary>
	/// <param name="bUpdate">Whether to update the header information and auto width</param>
	public void Redraw(bool bUpdate)
	{
		_editorGrid.Redraw(bUpdate);
	}
	/// <summary>
	/// Automatically adjusts the width of all columns to be sized optimally for each column.  This does not perform
	/// automatic row selection.
	/// </summary>
	public void AutoWidthColumns()
	{
		_editorGrid.AutoWidthColumns();
	}

	/// <summary>
	/// Moves the view to put the specifed row of the underlying data in view
	/// </summary>
	/// <param name="nRowIndex">the row index to ensure is visible in the viewable area</param>
	public void GotoRow(int nRowIndex)
	{
		_editorGrid.EnsureRowVisible(nRowIndex);
	}


	/// <summary>
	/// Moves the view to position the column indicated so it is visible by the user.
	/// </summary>
	/// <param name="colIndex">The column to ensure is visible</param>
	public void GotoColumn(Column colIndex)
	{
		// Ensure visible (auto-scrolls if required)
		_editorGrid.EnsureColumnVisible(colIndex);
	}
	/// <summary>
	/// Moves the view to position the column indicated so it is visible by the user.
	/// </summary>
	/// <param name="nColumnIndex">The column to ensure is visible</param>
	public void GotoColumn(int nColumnIndex)
	{
		// Ensure visible (auto-scrolls if required)
		_editorGrid.EnsureColumnVisible(nColumnIndex);
	}

	/// <summary>
	/// Increase or decreases the zoom level of the font by the amount specified.  If nOffset is zero, then the
	/// font sizes return to the nominal level from the scaled view.
	/// </summary>
	/// <param name="nOffset">The zoom offset amount from zero indicating the current size</param>
	public void Zoom(float nOffset)
	{
		// Get Font
		Font Current = _editorGrid.Font;
		// A zero offset restores the base size kept by ReportFont. Any other offset is relative to
		// the current size, for example 9 + 1.5 gives 10.5, and a second call with 1.5 gives 12.
		var fSize = _fltFontBaseSize;
		// Get Windows Offset Size
		if (nOffset != 0)
		{
			fSize = Current.Size + nOffset;
		}
		// Commit, Zoom has a min/max and doesn't allow repetitive resizes, a guard will prevent known errors.
		if ((fSize > 0) && (fSize < 100) && (fSize != Current.Size))
		{
			// A new Font is built because Font.Size cannot be changed. The old font is disposed
			// only after the grid holds the new one. Sizes of 0 or below, 100 or above, or equal
			// to the current size are ignored, so no font is replaced for nothing.
			_editorGrid.Font = new Font(Current.FontFamily, fSize);
			Current.Dispose();
			// Column widths depend on the font metrics, so they are recomputed after every zoom
			// step.
			_editorGrid.AutoWidthColumns();
		}
	}

	public void StartEditRow(int intRow) { _editorGrid.StartEditRow(intRow); }
	public void StopEditing() { _editorGrid.StopEditing(); }
		

	#endregion

	#region Event Handling

	private void Control_View_Load ( object sender , EventArgs e ) {
	}

	/// <summary>
	/// Close button on the poser was clicked
	/// </summary>
	/// <param name="sender">Object triggering event</param>
	/// <param name="e">Additional event values</param>
	private void btnClose_Click ( object sender , EventArgs e ) {
		// Event your done
		OnCloseClicked ();
	}

	private void editorGrid_SelectionChanged(object sender, EventArgs e)
	{
		// Any business
		if (!_bHoldUpdates)
			OnSelectionChanged();
	}

	/// <summary>
	/// Keydown over the grid for processing
	/// </summary>
	/// <param name="sender">Object triggering event</param>
	/// <param name="e">Additional event values</param>
	private void editorGrid_KeyDown ( object sender , KeyEventArgs e ) {
		// Dispose the key event
		Keys keycode = e.KeyData & Keys.KeyCode;

		// Process special keys
		if (keycode == Keys.Return || keycode == Keys.F2) 
		{
			// Only a selection exactly one row high leads to a row edit request. Return or F2 over
			// a multi-row selection does nothing here.
			if (_editorGrid.Selection.Bounds.Height == 1)
				CheckGotoRow ( _editorGrid.Selection.Bounds.TopRow );
		}

	}

	private void editorGrid_ColumnHeaderDoubleClicked ( EditorGridView sender , ColumnMouseEventArgs e ) {
		Column colHover;

		// Check for sort
		if ( ExecutionContext.Current.HeaderDoubleClickAction == ( ExecutionContext.HeaderAction.Sort))
		{
			// Lookup
			colHover = _viewCurrent.Columns[e.Column];

			// Sort Execute
			MainForm.CommandBroker.Execute(typeof(CmdSortExecute), colHover, (e.ModifierKeys == Keys.Shift));
		}
	}

	private void editorGrid_CellEditorOpening(object sender, EventArgs e)
	{
		OnCellEditorOpening();
	}
	/// <summary>
	/// Edit begins so size the text box according to content
	/// </summary>
	private void editorGrid_CellEditBegin ( EditorGridView sender , CellEditEventArgs e ) {
		if (e.Editor is EditorText et)
		{
			// Apply
			int intLines = 1;

			// Get
			string strText = _viewCurrent[e.Row, e.Column] as string;
			if (!string.IsNullOrEmpty(strText))
				intLines = Math.Max(1, LineBreak.CountBreaks(strText) + 1);

			// Apply
			et.MinimumHeightLines = intLines;
		}
	}
	private void editorGrid_CellEditCommit ( EditorGridView sender , CellEditEventArgs e ) {
		var cmd = new CmdEditCapture ( this );
		// The value is written to every cell in the current selection, not only the edited cell.
		// CmdEditCapture is created before the write and executed after it, so the command can see
		// the state on both sides of the change.
		_viewCurrent.SetValue ( Selection.CreateIterator(), e.Editor.CellValue ); // since this is for text editing this is single operation and doesn't require pseudo transaction / retain elsewhere
		MainForm.CommandBroker.Execute ( cmd );
		// Marks the commit as done here so the grid does not store the value itself as well.
		e.ValueHandled = true;
	}

	private void editorGrid_CellEditorClosed ( object sender , EventArgs e ) {
		OnCellEditorClosing();
	}

	private void editorGrid_MouseDown(object sender, MouseEventArgs e)
	{
		// Correct button
		if (e.Button == MouseButtons.Right)
		{
			// Data Context
			if (_editorGrid.LastHitCell.IsFullRow || _editorGrid.LastHitCell.IsCell)
			{
				// Have one?
				if (_cmsCells != null)
				{
					var r = _editorGrid.GetCellRectangle(_editorGrid.LastHitCell);
					_cmsCells.Show(_editorGrid, e.X, r.Bottom - 1);
				}
			}
			// Data Context
			if (_editorGrid.LastHitCell.IsFullColumn)
			{
				// Have one?
				if (_cmsHeader != null)
				{
					var r = _editorGrid.GetCellRectangle(_editorGrid.LastHitCell);
					_cmsHeader.Show(_editorGrid, e.X, r.Bottom - 1);
				}
			}
		}
	}
	/// <summary>
	/// The name has changed in the underlying source update events
	/// </summary>
	/// <param name="sender">unused</param>
	/// <param name="e">unused</param>
	private void Report_NameChanged(object sender, EventArgs e)
	{
		UpdateName();
	}

	#endregion

	#region Internal Members

	/// <summary>
	/// Gets or sets a boolean indicating whether to enable the close button on the container.
	/// </summary>
	protected bool EnableClose { get => btnClose.Visible; set => btnClose.Visible = value; }
	/// <summary>
	/// Gets or sets a boolean indicating whether to allow editing of the cells or not.
	/// </summary>
	protected internal bool EnableEditing { get => !_editorGrid.ReadOnly; set => _editorGrid.ReadOnly = !value; }

	/// <summary>
	/// Virtual member for the current view source being used.  This provides tool basics for management.
	/// </summary>
	protected WelmeLio.Core.DynamicTable.ReportSource.Views.View _CurrentSource { get => _viewCurrent; set => _viewCurrent = value; }
	#endregion

	#region Virtual Functions

	/// <summary>
	/// Opens the given report source and returns the view to present in the grid.
	/// </summary>
	protected virtual WelmeLio.Core.DynamicTable.ReportSource.Views.View OpenReport(IReportSource rsNew)
	{
		// All must be overridden
		throw new NotImplementedException("This needs to be overridden");
	}

	/// <summary>
	/// Target allocation for commands
	/// </summary>
	/// <param name="bEditingCells"></param>
	/// <returns></returns>
	protected internal virtual Target CreateCommandTarget(bool bEditingCells)
	{
		throw new NotImplementedException("This needs to be overridden");
	}
	/// <summary>
	/// Updates the camp and dependents upon a base source.
	/// </summary>
	protected virtual void UpdateInterface()
	{
	}
	/// <summary>
	/// Informs the camp that the name has updates and needs refreshed.
	/// </summary>
	protected virtual void UpdateName()
	{
	}

	/// <summary>
	/// BeginInvoked by frame layout to ensure the grid has the requied focused to begin accepting keystrokes and the like
	/// </summary>
	protected internal virtual void Activated()
	{
		// Focus
		Select();
		// Grid focus
		ActiveControl = _editorGrid;
	}

	#endregion

	#region Implementation


	/// <summary>
	/// Closes any existing source managed by this control.
	/// </summary>
	protected virtual void CloseReport()
	{
		// Rid commands
		CloseCommands();

		// Grid Unlink
		_editorGrid.DataSource = null;

		// Clear base
		if (_rsBase != null)
			// Remove sign up for events
			_rsBase.NameChanged -= Report_NameChanged;


		// Close view (if any) column switches unlink from grid
		if (_viewCurrent != null)
		{
			// Detach grid from the data source, because we need to dispose of it
			_viewCurrent.ViewColumns.ColumnWidths = null;

			// Only kill if exists and dies to a caller directly in term of a custom view
			if (!(_viewCurrent == _rsBase))
				_viewCurrent.Dispose();
		}

		//	Closed
		_rsBase = null;
		// Both fields are cleared last, so the close steps above still see the old source and
		// view. The grid is unbound first so it never draws from a view that is being disposed.
		_viewCurrent = null;
	}

	/// <summary>
	/// Sets up the core container defaults
	/// </summary>
	private void Initialize()
	{
	}

	/// <summary>
	/// Detects the state of input nodes and adds appropriate command sources
	/// </summary>
	private void InitializeCommands()
	{
		// Obtain Main
		if (MainForm is Form_Main fmaMain)
		{	// Add Targeted Controls
			// These registrations need Form_Main, which is found with FindForm. If the control is
			// not yet on that form when the source is set, the buttons are not registered.
			fmaMain.CommandBroker.SourceControls.Add(tsbLayoutEdit, typeof(CmdLayoutEdit));
			fmaMain.CommandBroker.SourceControls.Add(tsbLayoutReset , typeof(CmdLayoutReset));
			fmaMain.CommandBroker.SourceControls.Add(tbbTemplateApply, typeof(CmdTemplateApply));
		}
	}
	/// <summary>
	/// Clears internal commands
	/// </summary>
	private void CloseCommands()
	{
		// Obtain Main
		var fmaMain = MainForm;
		// Clean
		TemplatesHelper.Template_ListButtonClose(tbbTemplateApply, Layout_Appy);

		// Remove Targeted Controls
		if (fmaMain != null)
		{
			// Remove Targeted Controls
			fmaMain.CommandBroker.SourceControls.Remove(tsbLayoutEdit);
			fmaMain.CommandBroker.SourceControls.Remove(tsbLayoutReset);
			fmaMain.CommandBroker.SourceControls.Remove(tbbTemplateApply);
		}
	}

	#endregion

}
