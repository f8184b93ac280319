using System;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using System.Text.RegularExpressions;

using WelmeLio.ApplicationCore.Common;
using WelmeLio.Core.Text.Extensions;
using WelmeLio.Core.Forms.Extensions;
using WelmeLio.Core.Settings;
using WelmeLio.Core.Forms.Windows;
using WelmeLio.Core.DynamicTable.Interfaces;
using WelmeLio.Core.DynamicTable.ReportSource;
using WelmeLio.Core.DynamicTable.ReportSource.Views;
using WelmeLio.Core.DynamicTable.Events;
using WelmeLio.Editor.WinGUI.ControlsView;

namespace WelmeLio.Editor.WinGUI.Forms.Navigation
{
	/// <summary>
	/// Form for selecting an column to go to
	/// </summary>
	public partial class Form_GotoColumn : Form
	{
		/// <summary>
		/// Stored reference to generating control view instance
		/// </summary>
		private Control_View _controlView;
		/// <summary>
		/// Stored reference to current column view
		/// </summary>
		private ColumnViewCollection _cvcView = null;
		/// <summary>
		/// Regex for highlighting matching columns
		/// </summary>
		private Regex _reMaskHighlight = null;
		/// <summary>
		/// Current column selected
		/// </summary>
		private int _nCurrentCol = -1;
		/// <summary>
		/// True when form is initialising the UI
		/// </summary>
		private bool _bLoading = true;

		/// <summary>
		/// Construct an initialised instance of the GotoColumn form
		/// </summary>
		public Form_GotoColumn()
		{
			InitializeComponent();

			TabOrderManager tom = new TabOrderManager(this);
			tom.AddControlAction(ControlExtensions.EnableDoubleBuffering);
			tom.AddControlAction(ControlExtensions.ReplaceDefaultFont);

			tom.SetTabOrder(TabOrderManager.TabScheme.AcrossFirst);
		}

		/// <summary>
		/// Release any resources used by the form
		/// </summary>
		/// <param name="disposing">Are we disposing of all resources</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null) { components.Dispose(); }
				// Clearing the source through the property unhooks ColumnViewChanged, so the
				// column view keeps no reference to this disposed form.
				CurrentSource = null;
			}
			base.Dispose(disposing);
		}

		#region Properties

		/// <summary>
		/// Get/Set the control view for the form
		/// </summary>
		/// <remarks>
		/// The control view used to provide the column information
		/// </remarks>
		public Control_View CurrentSource
		{
			get
			{
				return _controlView;
			}
			set
			{
				// Set new (if different)
				if (!object.Equals(_controlView, value))
				{
					// Unset old
					if (_cvcView != null) { _cvcView.ColumnViewChanged -= cvcView_ColumnViewChanged; }
					_cvcView = null;
					// Set new
					_controlView = value;
					if (_controlView != null)
					{
						// Columns are read from the data view of the new source, so the list
						// reflects that view's order and widths.
						_cvcView = _controlView.DataView.ViewColumns;
					}
					// The list is reloaded and the change handler subscribed only when the new
					// source supplies a column view. The handler is removed from the old view
					// first, so it is never attached twice.
					if (_cvcView != null)
					{
						// Reload
						ReloadAll(rbFilterColumns.Checked);
						// Add any notifications we need
						_cvcView.ColumnViewChanged += cvcView_ColumnViewChanged;
					}
				}
			}
		}

		/// <summary>
		/// Get the column index of the selected column
		/// </summary>
		/// <remarks>
		/// The index has been normalised to be in the range 0 to Count-1
		/// </remarks>
		public int SelectedColumn
		{
			get
			{
				return _nCurrentCol;
			}
		}
		#endregion

		#region Form events

		/// <summary>
		/// Form load event
		/// </summary>
		/// <param name="sender">Source of the event</param>
		/// <param name="e">Event params</param>
		private void Form_GotoColumn_Load(object sender, EventArgs e)
		{
			// Load form settings from the users config
			Settings_Load();

			// Fill in the listview
			ReloadAll(rbFilterColumns.Checked);

			// We can now handle events etc
			_bLoading = false;

			// Set incoming from main form
			SetCurrentColumn();

			// Update the dialog controls
			UpdateControls();
		}
		/// <summary>
		/// Form closing event
		/// </summary>
		/// <param name="sender">Source of the event</param>
		/// <param name="e">Event params</param>
		private void Form_GotoColumn_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Save form settings
			Settings_Save();
		}
		/// <summary>
		/// Form closed event
		/// </summary>
		/// <param name="sender">Source of the event</param>
		/// <param name="e">Event params</param>
		private void Form_GotoColumn_FormClosed(object sender, FormClosedEventArgs e)
		{
			// Nothing
		}
		#endregion

		#region Highlight handling

		/// <summary>
		/// Highlight text changed event
		/// </summary>
		/// <param name="sender">Source of the event</param>
		/// <param name="e">Event params</param>
		private void tbHighlight_TextChanged(object sender, EventArgs e)
		{
			// Ignore event if loading controls etc
			if (_bLoading == true) { return; }

			// Create regex
			if (tbHighlight.Text.Length > 0)
			{
				// The pattern is rebuilt on every keystroke. Empty text clears it, so
				// Highlight_IsMatch falls back to its no-mask rule.
				_reMaskHighlight = tbHighlight.Text.WildcardToRegex(true, true);
			}
			else
			{
				_reMaskHighlight = null;
			}

			// Either filter or highlight
			if (rbFilterColumns.Checked == true)
			{
				// Reload all as we need to filter
				ReloadAll(true);
			}
			else
			{
				// Update highlight
				Highlight_Update();
			}
		}

		/// <summary>
		/// Highlight columns radio button checked change event
		/// </summary>
		/// <param name="sender">Source of the event</param>
		/// <param name="e">Event params</param>
		private void rbHighlightColumns_CheckedChanged(object sender, EventArgs e)
		{
			// Ignore event if loading controls etc
			if (_bLoading == true) { return; }

			// Either filter or highlight
			if (rbHighlightColumns.Checked == true)
			{
				// Reload all as we need to reload without filter
				ReloadAll(false);
			}
			if (rbFilterColumns.Checked == true)
			{
				// Reload all as we need to filter
				ReloadAll(true);
			}
			else
			{
				// Update highlight
				Highlight_Update();
			}
		}

		/// <summary>
		/// Filter columns radio button checked change event
		/// </summary>
		/// <param name="sender">Source of the event</param>
		/// <param name="e">Event params</param>
		private void rbFilterColumns_CheckedChanged(object sender, EventArgs e)
		{
			// Ignore event if loading controls etc
			if (_bLoading == true) { return; }

			// Either filter or highlight
			if (rbHighlightColumns.Checked == true)
			{
				// Reload all as we need to reload without filter
				ReloadAll(false);
			}
			if (rbFilterColumns.Checked == true)
			{
				// Reload all as we need to reload with filter
				ReloadAll(true);
			}
			else
			{
				// Update highlight
				Highlight_Update();
			}
		}
		#endregion

		/// <summary>
		/// Columns selected index changed event
		/// </summary>
		/// <param name="sender">Source of the event</param>
		/// <param name="e">Event params</param>
		private void lvColumns_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Ignore event if loading controls etc
			if (_bLoading == true) { return; }

			// Make a note of the current selection
			_nCurrentCol = -1;
			// The list has MultiSelect off, so a count of one means a column is chosen. Zero
			// leaves _nCurrentCol at -1, which disables Go to.
			if (lvColumns.SelectedItems.Count == 1)
			{
				ColumnView cvwSelected = (lvColumns.SelectedItems[0].Tag as ColumnView);
				// _nCurrentCol holds the index in the full column view, not the list position.
				// This keeps it valid when the list is filtered and shows fewer items than the
				// view.
				if (cvwSelected != null) { _nCurrentCol = _cvcView.IndexOf(cvwSelected.Column); }
			}
			// Update the dialog controls
			UpdateControls();

			// Check for tracking column etc
			CheckGotoColumn();
		}

		/// <summary>
		/// Track column check change event
		/// </summary>
		/// <param name="sender">Source of the event</param>
		/// <param name="e">Event params</param>
		private void cbTrackColumn_CheckedChanged(object sender, EventArgs e)
		{
			// Ignore event if loading controls etc
			if (_bLoading == true) { return; }

			// Check for tracking column etc
			CheckGotoColumn();
		}

		/// <summary>
		/// Column view change event from control view column view changed
		/// </summary>
		/// <param name="sender">Source of the event</param>
		/// <param name="e">Event params</param>
		private void cvcView_ColumnViewChanged(object sender, ColumnViewChangedEventArgs e)
		{
			// Ignore event if loading controls etc
			if (_bLoading == true) { return; }

			// Inserting, Deleted and Updated use e.Index directly as the list position when the
			// list shows every column. A filtered list, and Reset, rebuild the whole list in the
			// current mode.
			if ((rbFilterColumns.Checked == true) && (_reMaskHighlight != null) &&
				((e.Change == ColumnViewChangeType.Inserting) || (e.Change == ColumnViewChangeType.Deleted) || (e.Change == ColumnViewChangeType.Updated)))
			{
				ReloadAll(true);
				return;
			}
			switch (e.Change)
			{
				case ColumnViewChangeType.Inserting:
					{
						// Insert as an item
						ColumnView cvInsert = _cvcView[e.Index];
						// Two empty sub-items are added so that UpdateColumn can write Type and
						// Width into SubItems[1] and [2].
						ListViewItem lviNew = new ListViewItem(cvInsert.Column.Name);
						lviNew.SubItems.Add(string.Empty);
						lviNew.SubItems.Add(string.Empty);
						lviNew.Tag = cvInsert;
						UpdateColumn(lviNew);
						// The new item is placed at the same index it has in the column view.
						lvColumns.Items.Insert(e.Index, lviNew);
					}
					break;
				case ColumnViewChangeType.Deleted:
					{
						// Delete the listview item
						lvColumns.Items.RemoveAt(e.Index);
					}
					break;
				case ColumnViewChangeType.Updated:
					{
						// Update the item at the correct location
						ListViewItem lviUpdate = lvColumns.Items[e.Index];
						UpdateColumn(lviUpdate);
					}
					// Updated refreshes the name, type and width of the existing item without
					// moving it.
					break;
				case ColumnViewChangeType.Reset:
					{
						ReloadAll(rbFilterColumns.Checked);
					}
					break;
			}
		}
		#region Dialog buttons

		/// <summary>
		/// Go button click event
		/// </summary>
		/// <param name="sender">Source of the event</param>
		/// <param name="e">Event params</param>
		private void btnGoto_Click(object sender, EventArgs e)
		{
			// OK is set before closing so the caller can read SelectedColumn after ShowDialog
			// returns OK.
			this.DialogResult = DialogResult.OK;
			// Close the form
			this.Close();
		}

		/// <summary>
		/// Done button click event
		/// </summary>
		/// <param name="sender">Source of the event</param>
		/// <param name="e">Event params</param>
		/// <remarks>
		/// Close the form if the user has finished
		/// </remarks>
		private void btnDone_Click(object sender, EventArgs e)
		{
			// Close the form
			this.Close();
		}
		#endregion

		/// <summary>
		/// Find and highlight the current selection as the current item
		/// </summary>
		private void SetCurrentColumn()
		{
			// Get the first column currently selected in the dataview
			Column clmSelected = _controlView.Selection.CellColumns().FirstOrDefault();
			if (clmSelected != null)
			{
				// BeginUpdate and EndUpdate bracket the loop so the list repaints once rather than
				// once per item.
				lvColumns.BeginUpdate();
				foreach (ListViewItem lviSource in lvColumns.Items)
				{
					ColumnView cvwView = (lviSource.Tag as ColumnView);
					if ((cvwView != null) && (clmSelected.Equals(cvwView.Column)))
					{
						lviSource.Selected = true;
						// Scrolls the matching item into view so the current column is visible
						// when the dialog opens.
						lviSource.EnsureVisible();
					}
				}
				lvColumns.EndUpdate();
			}
		}
		/// <summary>
		/// If goto columns is checked then move to the columns location
		/// </summary>
		private void CheckGotoColumn()
		{
			// Move to column in edit window
			if ((cbTrackColumn.Checked) && (_nCurrentCol != -1))
			{
				// The main window is moved only when tracking is checked and exactly one column is
				// selected, because _nCurrentCol is -1 otherwise.
				_controlView.SelectColumn(_nCurrentCol);
			}
		}

		#region Helpers

		/// <summary>
		/// Update the controls to match the current selection
		/// </summary>
		private void UpdateControls()
		{
			// Nothing to go to if nothing selected
			btnGoto.Enabled = (_nCurrentCol != -1);
		}

		/// <summary>
		/// "ShowHelp" override
		/// </summary>
		/// <param name="cntrlSource">Source of the message</param>
		/// <param name="strHelpID">Help identifier to view</param>
		/// <remarks>
		/// Forwards to main window
		/// </remarks>
		private void ShowHelp(Control cntrlSource, string strHelpID)
		{
			// Help is forwarded only when the owner is the main form; otherwise the request does
			// nothing.
			Form_Main frmMain = this.Owner as Form_Main;
			if (frmMain != null) { frmMain.Help_Required(this); }
		}
		/// <summary>
		/// Reload all data
		/// </summary>
		/// <param name="bFilter">True to filter the columns</param>
		private void ReloadAll(bool bFilter)
		{
			// Start updating
			lvColumns.BeginUpdate();
			// Reload columns
			lvColumns.Items.Clear();
			if (_cvcView != null)
			{
				foreach (ColumnView cVWin in _cvcView)
				{
					ListViewItem lviNew;
					// Get highlight state
					bool bMatch = Highlight_IsMatch(cVWin.Column.Name, bFilter);
					// Determine if visible
					lviNew = null;
					// An item is built only when not filtering or when the name matches the mask.
					// Otherwise the column is skipped entirely.
					if (((bFilter == false) || (bMatch == true)))
					{
						lviNew = new ListViewItem(cVWin.Column.Name);
					}
					if (lviNew != null)
					{
						lviNew.SubItems.Add(string.Empty);
						lviNew.SubItems.Add(string.Empty);
						lviNew.Tag = cVWin;
						UpdateColumn(lviNew);
						// Highlight match if required
						if ((bFilter == false) && (bMatch == true))
						{
							// Only highlight mode colours matches. In filter mode every shown item
							// already matches, so no colour is needed.
							lviNew.BackColor = System.Drawing.Color.Yellow;
						}
						// Add item
						lvColumns.Items.Add(lviNew);
					}
				}
			}
			// Select first if any exist
			if (lvColumns.Items.Count > 0)
			{
				// Selecting the first item raises SelectedIndexChanged. During
				// Form_GotoColumn_Load this runs while _bLoading is still true, so the handler
				// ignores it. After loading, the same selection updates _nCurrentCol and, if
				// tracking is on, moves the main window.
				lvColumns.Items[0].Selected = true;
			}
			// Done
			lvColumns.EndUpdate();
		}

		/// <summary>
		/// Update the highlight
		/// </summary>
		private void Highlight_Update()
		{
			// Start updating
			lvColumns.BeginUpdate();
			// Update highlights
			foreach (ListViewItem lviColumn in lvColumns.Items)
			{
				// Get highlight state
				bool bMatch = Highlight_IsMatch(lviColumn.Text, false);
				// Update highlight
				lviColumn.BackColor = (bMatch == true) ? System.Drawing.Color.Yellow : lvColumns.BackColor;
			}
			// Done
			lvColumns.EndUpdate();
		}

		/// <summary>
		/// Get the highlight mask match status
		/// </summary>
		/// <param name="strTest">Test string</param>
		/// <param name="bFilter">True to filter the result, False to highlight result</param>
		/// <returns>True if match is found, otherwise false</returns>
		private bool Highlight_IsMatch(string strTest, bool bFilter)
		{
			// With no pattern, filter mode keeps every column (returns true) and highlight mode
			// colours none (returns false), so an empty Find box shows the full, uncoloured list
			// in both modes.
			if (_reMaskHighlight == null) { return (bFilter == true); }
			return _reMaskHighlight.IsMatch(strTest);
		}

		/// <summary>
		/// Update a single listview column data
		/// </summary>
		private void UpdateColumn(ListViewItem lviColumn)
		{
			// Get the view
			ColumnView cvwColumn = (ColumnView)lviColumn.Tag;
			// Update listview with column
			lviColumn.SubItems[0].Text = cvwColumn.Column.Name;
			// The type column shows the enum name of the column type.
			lviColumn.SubItems[1].Text = cvwColumn.Column.ColumnType.ToString();
			// The invariant culture keeps the width digits the same whatever the user's locale.
			lviColumn.SubItems[2].Text = cvwColumn.Width.ToString(CultureInfo.InvariantCulture);
		}
		#endregion

		#region Settings

		/// <summary>
		/// Load settings for the form
		/// </summary>
		private void Settings_Load()
		{
			// Load settings into components
			Setting sttUser = ExecutionContext.Current.UserSettings;
			// The same path and key names are used by Settings_Save, so they must stay in step.
			// The defaults turn on both filtering and tracking.
			Setting sttDialog = sttUser.AddPath("Dialog\\GotoColumn");
			{
				bool bFilter = sttDialog.GetValue("FilterColumns", true);
				cbTrackColumn.Checked = sttDialog.GetValue("TrackColumn", true);
				// Both radio buttons are set explicitly. This runs before _bLoading is cleared, so
				// their CheckedChanged handlers return without reloading.
				rbFilterColumns.Checked = bFilter;
				rbHighlightColumns.Checked = !bFilter;
			}
		}

		/// <summary>
		/// Save settings for the form
		/// </summary>
		private void Settings_Save()
		{
			// Save settings from components
			Setting sttUser = ExecutionContext.Current.UserSettings;
			Setting sttDialog = sttUser.AddPath("Dialog\\GotoColumn");
			{
				sttDialog["TrackColumn"] = cbTrackColumn.Checked;
				sttDialog["FilterColumns"] = rbFilterColumns.Checked;
			}
		}

		#endregion
	}
}
