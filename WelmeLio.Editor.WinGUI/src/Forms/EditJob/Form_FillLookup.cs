/*
 * Runs the Fill Lookup dialog, which collects a two-column value list (Lookup Value to Fill Value)
 * in an in-memory table shown in the editor grid, along with the lookup and fill columns, the
 * missing-lookup action, the transparent-fill option and the apply-to scope. The caller assigns
 * Columns, which fills both combo boxes, and then shows the form. On Load, saved settings are
 * restored and the list table's two columns are typed from the chosen document columns. The Fill
 * button stays enabled only while the two chosen columns differ and the list has rows. Rows come
 * from pasting, importing a file through the import wizard, or adding and deleting rows by hand.
 * After the dialog closes, the caller reads the chosen columns, SelectedRows, MissingAction and
 * MakeLookupList().
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using WelmeLio.Core;
using WelmeLio.Core.Forms.Extensions;
using WelmeLio.Core.Forms.Windows;
using WelmeLio.Core.DynamicTable.ReportSource.Views;
using WelmeLio.Core.DynamicTable.Grid;
using WelmeLio.Core.DynamicTable.GUI.Constant;
using WelmeLio.Core.DynamicTable.CellOperation;
using WelmeLio.Core.DynamicTable.Extensions;
using WelmeLio.Core.DynamicTable.DataOperation.Input;
using WelmeLio.Core.TextTable.Shared;
using WelmeLio.Core.Settings;
using WelmeLio.Editor.WinGUI.Wizards.ImportWizard;
using WelmeLio.Core.IO;
using WelmeLio.Core.DynamicTable.Interfaces;
using WelmeLio.Core.DynamicTable.ReportSource;

namespace WelmeLio.Editor.WinGUI.Forms.EditJob
{
	public partial class Form_FillLookup : Form
	{
		// Members
		private IColumnCollection _ccSource = null;						// Specified Columns
		/// <summary>
		/// Backing table for the value list; its "Lookup Value" and "Fill Value" columns are
		/// created by UpdateLookupList.
		/// </summary>
		private readonly WelmeLio.Core.DynamicTable.ReportSource.Table _tblLookupList;
		private readonly ViewTable _viewLookupList;
		/// <summary>
		/// Blocks the combo-box change handlers until Load finishes, because binding DataSource in
		/// LoadColumns raises SelectedIndexChanged.
		/// </summary>
		private bool _bLoading = true;

		public Form_FillLookup()
		{
			InitializeComponent();

			_tblLookupList = new WelmeLio.Core.DynamicTable.ReportSource.Table();
			_tblLookupList.Name = "Fill Lookup List";
			_viewLookupList = _tblLookupList.CreateSimpleView();
			// Row events keep the Fill button's enabled state in step with the row count.
			_viewLookupList.Rows.RowChange += Rows_RowChange;
			_viewLookupList.Rows.RowBlockChange += Rows_RowBlockChange;
			editorGridView.DataSource = _viewLookupList;

			TabOrderManager tabOrder = new TabOrderManager(this);
			tabOrder.AddControlAction(ControlExtensions.EnableDoubleBuffering);
			tabOrder.AddControlAction(ControlExtensions.ReplaceDefaultFont);
			tabOrder.SetTabOrder(TabOrderManager.TabScheme.AcrossFirst);

			Disposed += Form_FillLookup_Disposed;
		}

		/// <summary>
		/// Detaches the handlers registered in the constructor.
		/// </summary>
		private void Form_FillLookup_Disposed(object sender, EventArgs e)
		{
			_viewLookupList.Rows.RowChange -= Rows_RowChange;
			_viewLookupList.Rows.RowBlockChange -= Rows_RowBlockChange;
			Disposed -= Form_FillLookup_Disposed;
		}

		public IColumnCollection Columns
		{
			get { return _ccSource; }
			set
			{
				// Assigning the same collection again does nothing, so current selections are
				// kept.
				if (!object.Equals(_ccSource, value))
				{
					_ccSource = value;
					LoadColumns();
				}
			}
		}

		public Column LookupColumn
		{
			get { return (Column)cbLookupColumn.SelectedItem; }
			set { cbLookupColumn.SelectedItem = value; }
		}

		public Column FillColumn
		{
			get { return (Column)cbFillColumn.SelectedItem; }
			set { cbFillColumn.SelectedItem = value; }
		}

		public bool SelectedRows
		{
			get { return rbApplyToSelection.Checked; }
			set
			{
				rbApplyToDocument.Checked = !value;
				rbApplyToSelection.Checked = value;
			}
		}

		/// <summary>
		/// Returns the text box contents (possibly "") when "Set to:" is checked; null means leave
		/// the existing value.
		/// </summary>
		public object MissingAction
		{
			get
			{
				if (rbMissingSetValue.Checked)
					return tbMissingValue.Text;
				return null; // Leave
			}
		}

		/// <summary>
		/// Rows whose lookup cell is empty, or not a string, are skipped, and a later duplicate key
		/// overwrites an earlier one. For example, rows (A,1), (B,""), (A,2) give {A:2, B:""}, or
		/// {A:2} when Fill Transparent is checked.
		/// </summary>
		public Dictionary<object, object> MakeLookupList()
		{
			Dictionary<object, object> listMap = new Dictionary<object, object>();

			bool bFillTransparent = cbFillTransparent.Checked;

			// These named columns exist only after UpdateLookupList has run, which Load
			// guarantees.
			var cLookupValue = _tblLookupList.Columns["Lookup Value"];
			var cFillValue = _tblLookupList.Columns["Fill Value"];
			foreach (Row row in _tblLookupList.Rows)
			{
				string strLookupValue = row[cLookupValue] as string;
				string strFillValue = row[cFillValue] as string;

				if (string.IsNullOrEmpty(strLookupValue)) continue;

				if (string.IsNullOrEmpty(strFillValue))
				{
					if (bFillTransparent)
						continue;
				}

				listMap[strLookupValue] = strFillValue;
			}

			return listMap;
		}

		/// <summary>
		/// Settings are restored and columns are built before _bLoading is cleared, so UpdateGUI
		/// sees the final state.
		/// </summary>
		private void Form_FillLookup_Load(object sender, EventArgs e)
		{
			Settings_Load();

			UpdateLookupList();

			_bLoading = false;
			UpdateGUI();
		}

		private void Form_FillLookup_FormClosing(object sender, FormClosingEventArgs e)
		{
		}

		/// <summary>
		/// Settings are saved only on Fill; Cancel discards changes to the options.
		/// </summary>
		private void btnDone_Click(object sender, EventArgs e)
		{
			Settings_Save();
		}

		private void cbLookupColumn_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (_bLoading) return;

			UpdateLookupList();
			UpdateGUI();
		}

		private void cbFillColumn_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (_bLoading) return;

			UpdateLookupList();
			UpdateGUI();
		}

		private void tsmiPasteOver_Click(object sender, EventArgs e)
		{
			_viewLookupList.Rows.Clear();

			LookupList_Paste(false);
			editorGridView.AutoWidthColumns();
		}

		private void tsmiPasteAppend_Click(object sender, EventArgs e)
		{
			LookupList_Paste(false);
			editorGridView.AutoWidthColumns();
		}

		private void tsmiPasteTransparent_Click(object sender, EventArgs e)
		{
			LookupList_Paste(true);
			editorGridView.AutoWidthColumns();
		}

		private void tsmiRowAppend_Click(object sender, EventArgs e)
		{
			LookupList_AddRows(CellPlacement.Append);
		}

		private void tsmiRowInsert_Click(object sender, EventArgs e)
		{
			LookupList_AddRows(CellPlacement.Above);
		}

		private void tsmiRowInsertBelow_Click(object sender, EventArgs e)
		{
			LookupList_AddRows(CellPlacement.Below);
		}

		private void tsmiRowDelete_Click(object sender, EventArgs e)
		{
			LookupList_DeleteRows();
		}

		private void tsbImport_Click(object sender, EventArgs e)
		{
			LookupList_Import();
			editorGridView.AutoWidthColumns();
		}

		private void tsbRemoveAll_Click(object sender, EventArgs e)
		{
			_viewLookupList.Rows.Clear();
			editorGridView.Redraw(true);
		}

		private void Rows_RowChange(IRowCollection sender, WelmeLio.Core.DynamicTable.Events.RowChangeEventArgs e)
		{
			UpdateGUI();
		}
		private void Rows_RowBlockChange(IRowCollection sender, WelmeLio.Core.DynamicTable.Events.RowBlockChangeEventArgs e)
		{
			UpdateGUI();
		}

		private void UpdateGUI()
		{
			// Compares by reference, so when nothing is selected (both null) the button is
			// disabled.
			btnDone.Enabled = (FillColumn != LookupColumn) && (_viewLookupList.Rows.Count > 0);
		}

		/// <summary>
		/// Both parameters are ignored; help is forwarded only when the owner is Form_Main.
		/// </summary>
		private void ShowHelp(Control cntrlSource, string strHelpID)
		{
			if (Owner is Form_Main)
				(Owner as Form_Main).Help_Required(this);
		}

		// Columns
		private void LoadColumns()
		{
			// Clears the old bindings first so neither combo keeps showing the previous
			// collection.
			cbLookupColumn.DataSource = null;
			cbFillColumn.DataSource = null;

			if (_ccSource != null)
			{
				// Each combo gets its own list; binding both to one list would share a currency
				// manager, and selecting in one would move the other.
				var ccList = _ccSource.ToList();
				cbLookupColumn.DisplayMember = "Name";
				cbLookupColumn.DataSource = ccList;

				ccList = _ccSource.ToList();
				cbFillColumn.DisplayMember = "Name";
				cbFillColumn.DataSource = ccList;
			}
		}

		/// <summary>
		/// Rebuilds the value list's column set on a copy, then applies it to the table.
		/// </summary>
		private void UpdateLookupList()
		{
			// The Value List
			var ccList = _tblLookupList.CopyColumns();
			ccList.BeginEdit();
			var cLV = ccList.FindAdd("Lookup Value");
			// Resets to the default type first, so clearing a selection does not leave the
			// previous column's type in place.
			cLV.ColumnType = default(Column.StorageType);
			var cFV = ccList.FindAdd("Fill Value");
			cFV.ColumnType = default(Column.StorageType);

			var cLookup = this.LookupColumn;
			var cFill = this.FillColumn;

			if (cLookup != null)
				cLV.ColumnType = cLookup.ColumnType;
			if (cFill != null)
				cFV.ColumnType = cFill.ColumnType;

			ccList.EndEdit();

			_tblLookupList.ApplyColumnChanges(ccList);
		}

		/// <summary>
		/// Reads text from the clipboard, splits it with the default delimiters and inserts it into
		/// the value list; clipboard content that is not text is ignored.
		/// </summary>
		private void LookupList_Paste(bool emptyTransparent)
		{
			IDataObject dataObject;
			try
			{
				// The clipboard can be held by another process, so a read failure shows a message
				// instead of throwing.
				dataObject = Clipboard.GetDataObject();
			}
			catch (Exception)
			{
				ClipboardData.ShowErrorMessage(this);
				return;
			}

			CellBlock cbInsert;

			string strText = dataObject.GetData(typeof(string)) as string;
			if (strText != null)
			{
				// The target row is Count, so pasted cells always go after the existing rows,
				// starting at the selection's left column.
				var cellDest = new WelmeLio.Core.DynamicTable.CellOperation.Cell(editorGridView.Selection.Bounds.LeftColumn, _viewLookupList.Rows.Count);

				DelimeterSet delimeters = ExecutionContext.Current.DefaultDelimeters();
				bool bTruncation;
				cbInsert = WelmeLio.Core.DynamicTable.CellOperation.CellBlock.FromDelimetedText(strText, delimeters, true, ExecutionContext.Current.MaxCellSizeBytes, out bTruncation);

				_viewLookupList.RangeInsert(cellDest, cbInsert, true, emptyTransparent);
			}
		}

		/// <summary>
		/// With rows 2–4 selected, Above inserts 3 rows at index 2 and Below inserts 3 rows at
		/// index 5; Append always adds exactly one row at the end.
		/// </summary>
		private void LookupList_AddRows(CellPlacement placementAdd)
		{
			int rowIndexInsert = -1;
			int iInsertCount = Math.Max(1, editorGridView.Selection.Bounds.Height);
			// A column-only selection has no row position, so it falls back to Append.
			if (editorGridView.Selection.IsColumns() && !editorGridView.Selection.IsRows())
				placementAdd = CellPlacement.Append;

			switch (placementAdd)
			{
				case CellPlacement.Above: rowIndexInsert = editorGridView.Selection.Bounds.TopRow; break;
				case CellPlacement.Below: rowIndexInsert = editorGridView.Selection.Bounds.BottomRow + 1; break;
				case CellPlacement.Append:
					rowIndexInsert = _viewLookupList.Rows.Count;
					iInsertCount = 1;
					break;
			}
			// Any index the row collection rejects, such as one past the end, becomes Count.
			if (!_viewLookupList.Rows.IsIndexInRange(rowIndexInsert))
			{
				// Force Append
				rowIndexInsert = _viewLookupList.Rows.Count;
			}
			// InsertNew returns the first new row's index, or -1; the first cell of that row is
			// then selected.
			rowIndexInsert = _viewLookupList.Rows.InsertNew(rowIndexInsert, iInsertCount);
			if (rowIndexInsert != -1)
				editorGridView.SelectCell(new WelmeLio.Core.DynamicTable.CellOperation.Cell(0, rowIndexInsert));
		}

		public void LookupList_DeleteRows()
		{
			_viewLookupList.RowsDelete(editorGridView.Selection);
		}

		/// <summary>
		/// Runs the import wizard against the value list's columns and, on OK, loads the mapped
		/// file data into the table. Returns true whether or not the user confirms.
		/// </summary>
		public bool LookupList_Import()
		{
			using (FormImportTextWizard frm = new FormImportTextWizard())
			{
				// Import settings live under their own path, apart from the dialog options.
				frm.Settings = ExecutionContext.Current.UserSettings.AddPath("Dialog\\FillLookup\\Import");
				frm.FileFilter = ExecutionContext.Current.AscociatedFiles.MakeOpenFilter(true);
				frm.ClipboardMode = false;

				frm.DestinationColumns = _viewLookupList.Columns;

				// Show the form
				if (frm.ShowDialog(this) == DialogResult.OK)
				{
					using (CSVReader csv = frm.CreateCSVReader())
					{
						WelmeLio.Core.DynamicTable.DataOperation.Input.ImportData data
							= new WelmeLio.Core.DynamicTable.DataOperation.Input.ImportFile(csv, frm.Mappings.BuildMappingArray());
						data.LoadInline(_tblLookupList);
					}
				}
			}
			return true;
		}

		// Settings
		private void Settings_Load()
		{
			// Shares this path with Settings_Save; defaults are "Set to:" on, Fill Transparent
			// off, and the placeholder text shown.
			Setting uiSettings = ExecutionContext.Current.UserSettings.AddPath("Dialog\\FillLookup");

			rbMissingSetValue.Checked = uiSettings.GetValue<bool>("SetMissing", true);
			rbMissingLeave.Checked = !rbMissingSetValue.Checked;
			cbFillTransparent.Checked = uiSettings.GetValue<bool>("FillTransparent", false);
			tbMissingValue.Text = uiSettings.GetValue<string>("MissingValue", "# Missing #");
		}

		private void Settings_Save()
		{
			Setting uiSettings = ExecutionContext.Current.UserSettings.AddPath("Dialog\\FillLookup");

			uiSettings["SetMissing"] = rbMissingSetValue.Checked;
			uiSettings["FillTransparent"] = cbFillTransparent.Checked;
			uiSettings["MissingValue"] = tbMissingValue.Text;
		}
	}
}
