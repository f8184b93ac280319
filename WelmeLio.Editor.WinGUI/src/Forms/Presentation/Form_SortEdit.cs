using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WelmeLio.Core.DynamicTable.ReportSource;
using WelmeLio.Core.DynamicTable.ReportSource.RowManipulation;
using WelmeLio.Core.DynamicTable.Interfaces;

namespace WelmeLio.Editor.WinGUI.Forms.Presentation {
	/// <summary>
	/// Presents the user with options to edit the <see cref="RowSortEditable"/> list
	/// </summary>
	public partial class Form_SortEdit : Form {

		/// <summary>
		/// Available columns
		/// </summary>
		IColumnCollection _ccSource;
		/// <summary>
		/// The row sort this will edit
		/// </summary>
		RowSortEditable _rsEdit;

		/// <summary>
		/// Initialize the GUI elements on the form
		/// </summary>
		public Form_SortEdit() {
			InitializeComponent();

			var twmForm = new Core.Forms.Windows.TabOrderManager(this);
			twmForm.AddControlAction(Core.Forms.Extensions.ControlExtensions.EnableDoubleBuffering);
			twmForm.AddControlAction(Core.Forms.Extensions.ControlExtensions.ReplaceDefaultFont);
			// Lays out tab stops row by row across the table.
			twmForm.SetTabOrder(Core.Forms.Windows.TabOrderManager.TabScheme.RowMajor);
		}

		#region Properties

		/// <summary>
		/// gets or sets the sort being edited
		/// </summary>
		public RowSortEditable Sort {
			get {
				return _rsEdit;
			}
			set {
				// Skips reloading when the same sort is assigned again.
				if (!object.Equals(_rsEdit, value)) {
					_rsEdit = value;
					if (_rsEdit != null) {
						// Must lie within the control's range of 1 to 10. Setting it raises
						// ValueChanged, which writes the limit back to the sort and reloads the
						// list.
						nudMaxSortColumns.Value = _rsEdit.SizeLimit;
					}
					Columns_LoadSort();
				}
			}
		}
		/// <summary>
		/// Gets or sets the columns that are or will be available to sort
		/// </summary>
		public IColumnCollection Columns {
			get {
				return _ccSource;
			}
			set {
				if (!object.Equals(_ccSource, value)) {
					_ccSource = value;
					Columns_LoadAvailable();
				}
			}
		}

		#endregion

		#region Form Event & Delegate Handlers

		private void Form_EditSort_Load(object sender, EventArgs e) {
			UpdateGUI();
		}
		private void lvSort_DoubleClick(object sender, EventArgs e) {
			Columns_Remove();
		}
		private void lvSort_SelectedIndexChanged(object sender, EventArgs e) {
			UpdateGUI();
		}
		private void lvColumns_DoubleClick(object sender, EventArgs e) {
			Columns_Add();
		}
		private void lvColumns_SelectedIndexChanged(object sender, EventArgs e) {
			UpdateGUI();
		}
		private void tsbMoveUp_Click(object sender, EventArgs e) {
			lvSort.BeginUpdate();
			{
				// Runs top-down and moves an item only when the item above it is not selected. A
				// selected block at the top stays put, and a block lower down moves up as one. For
				// example, with items 2 and 3 selected, 2 moves to 1 and then 3 moves to 2.
				for (int x = 0; x < lvSort.Items.Count; x++) {
					bool blnCanMove = false;
					if (x > 0) {
						blnCanMove = !lvSort.Items[x - 1].Selected;
					}
					if (blnCanMove && lvSort.Items[x].Selected) {
						var lviAux = lvSort.Items[x];
						lvSort.Items.RemoveAt(x);
						lvSort.Items.Insert(x - 1, lviAux);
						// Marks the item selected again after the remove and insert, so the
						// selection follows the item.
						lviAux.Selected = true;
					}
				}
			}
			lvSort.EndUpdate();
			// The list order is now the sort order, so the sort is rebuilt from it.
			ListToSortColumns();
		}
		private void tsbMoveDown_Click(object sender, EventArgs e) {
			lvSort.BeginUpdate();
			{
				// Mirrors the move up from the bottom, so a selected block at the end stays put.
				for (int x = lvSort.Items.Count - 1; x >= 0; x--) {
					bool blnCanMove = false;
					if (x < lvSort.Items.Count - 1) {
						blnCanMove = !lvSort.Items[x + 1].Selected;
					}
					if (blnCanMove && lvSort.Items[x].Selected) {
						var lviAux = lvSort.Items[x];
						lvSort.Items.RemoveAt(x);
						lvSort.Items.Insert(x + 1, lviAux);
						lviAux.Selected = true;
					}
				}
			}
			lvSort.EndUpdate();
			ListToSortColumns();
		}
		private void tsbAscending_Click(object sender, EventArgs e) {
			SetSelectionDirection(RowSort.Direction.Ascending);
		}
		private void tsbDescending_Click(object sender, EventArgs e) {
			SetSelectionDirection(RowSort.Direction.Descending);
		}
		private void tsbRemoveAll_Click(object sender, EventArgs e) {
			_rsEdit.Clear();
			Columns_LoadSort();
			UpdateGUI();
		}
		private void btnAdd_Click(object sender, EventArgs e) {
			Columns_Add();
		}
		private void btnRemove_Click(object sender, EventArgs e) {
			Columns_Remove();
		}
		private void nudMaxSortColumns_ValueChanged(object sender, EventArgs e) {
			_rsEdit.SizeLimit = (int)nudMaxSortColumns.Value;
			// Reloads so the list shows what the sort holds under the new limit.
			Columns_LoadSort();
			UpdateGUI();
		}
		private void btnCancel_Click(object sender, EventArgs e) {
		}
		private void btnDone_Click(object sender, EventArgs e) {
			Settings_Save();
		}
		#endregion

		#region Private Methods

		/// <summary>
		/// Update each GUI element
		/// </summary>
		private void UpdateGUI() {
			var blnColumnIsSelected = lvColumns.SelectedItems.Count > 0;
			var blnIsSorted = lvSort.SelectedItems.Count > 0;
			var blnListHasItems = lvSort.Items.Count > 0;

			tsbAscending.Enabled = blnIsSorted;
			tsbDescending.Enabled = blnIsSorted;
			tsbMoveUp.Enabled = blnIsSorted;
			tsbMoveDown.Enabled = blnIsSorted;
			tsbRemoveAll.Enabled = blnListHasItems;
			btnRemove.Enabled = blnIsSorted;
			btnAdd.Enabled = blnColumnIsSelected;
		}
		/// <summary>
		/// Sets the <see cref="RowSort.Direction"/> of the selected <see cref="lvSort"/> items
		/// </summary>
		/// <param name="dirNew">The new <see cref="RowSort.Direction"/> of the selected column(s)</param>
		private void SetSelectionDirection(RowSort.Direction dirNew) {
			for (int x = lvSort.Items.Count - 1; x >= 0; x--) {
				var lviCurr = lvSort.Items[x];
				if (lviCurr.Selected) {
					var rsIdn = (RowSortEditable.Property)lviCurr.Tag;
					_rsEdit.Set(rsIdn.Column, dirNew);
					// The cell text is read back from the Property in Tag after Set, not taken
					// from dirNew.
					lviCurr.SubItems[1].Text = rsIdn.Direction.ToString();
				}
			}
		}
		/// <summary>
		/// Moves the selected <see cref="lvColumns"/> items into <see cref="lvSort"/> so they are in the <see cref="RowSort"/>
		/// </summary>
		private void Columns_Add() {
			// All toggles are applied before the list is reloaded once.
			for (int x = lvColumns.Items.Count - 1; x >= 0; x--) {
				var lviCurr = lvColumns.Items[x];
				if (lviCurr.Selected) {
					_rsEdit.Toggle((Column)lviCurr.Tag, false);
				}
			}
			Columns_LoadSort();
			UpdateGUI();
		}
		/// <summary>
		/// Moves the selected <see cref="lvSort"/> items out of the <see cref="lvColumns"/> so they aren' in the <see cref="RowSort"/>
		/// </summary>
		private void Columns_Remove() {
			for (int x = lvSort.Items.Count - 1; x >= 0; x--) {
				var lviCurr = lvSort.Items[x];
				if (lviCurr.Selected) {
					_rsEdit.Remove(((RowSortEditable.Property)lviCurr.Tag).Column);
				}
			}
			Columns_LoadSort();
			UpdateGUI();
		}
		/// <summary>
		/// Load all the available columns
		/// </summary>
		private void Columns_LoadAvailable() {
			lvColumns.BeginUpdate();
			lvColumns.Items.Clear();
			if (_ccSource != null) {
				foreach (Column col in _ccSource) {
					var lviItem = new System.Windows.Forms.ListViewItem(col.Name);
					lviItem.Tag = col;
					lvColumns.Items.Add(lviItem);
				}
			}
			lvColumns.EndUpdate();
		}
		/// <summary>
		/// Loads all the sorted columns
		/// </summary>
		private void Columns_LoadSort() {
			lvSort.BeginUpdate();
			lvSort.Items.Clear();
			if (_rsEdit != null) {
				for (int x = 0; x < _rsEdit.Count; x++) {
					var rsIdn = _rsEdit[x];
					var lviItem = new System.Windows.Forms.ListViewItem(rsIdn.Column.Name);
					lviItem.SubItems.Add(rsIdn.Direction.ToString());
					lviItem.Tag = rsIdn;
					lvSort.Items.Add(lviItem);
				}
			}
			lvSort.EndUpdate();
		}
		/// <summary>
		/// Updates all default settings
		/// </summary>
		private void Settings_Save() {
			// Stores only the default limit. The sort itself was changed as each control was used.
			RowSort.SizeLimit = (int)nudMaxSortColumns.Value;
		}
		/// <summary>
		/// Update the <see cref="RowSortEditable"/> with the <see cref="lvSort"/>
		/// </summary>
		private void ListToSortColumns() {
			_rsEdit.Clear();
			// Walks bottom-up and puts each entry on top, so the sort ends in list order. A, B, C
			// is added as C, then B, then A, giving A, B, C.
			for (int x = lvSort.Items.Count - 1; x >= 0; x--) {
				var rsIdn = (RowSortEditable.Property)lvSort.Items[x].Tag;
				_rsEdit.AddTop(rsIdn.Column, rsIdn.Direction);
			}
			// Points each item at the entry now held by the rebuilt sort.
			for (int x = 0; x < lvSort.Items.Count && x < _rsEdit.Count; x++) {
				lvSort.Items[x].Tag = _rsEdit[x];
			}
		}

		#endregion
	}
}
