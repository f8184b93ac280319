/*
 * Displays one row per source column beside a clickable destination cell, and lets the user map
 * each source column to a destination column, to "<Not Mapped>" or to "<New Column>". The mapping
 * data lives in one mapping entry per source column, and the grid rows are rebuilt from those
 * entries. One shared drop-down is moved into whichever destination cell is clicked, and closing
 * it writes the chosen entry back to that row's mapping. Public members close any open drop-down
 * first, so a pending choice is committed before the mappings are read or changed. In block mode
 * only the first row is editable, and every later row takes the next destination in list order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using WelmeLio.Core.DynamicTable.Extensions;
using WelmeLio.Core.DynamicTable.Interfaces;
using WelmeLio.Core.DynamicTable.ReportSource;
using WelmeLio.Core.Forms.Controls;
using WelmeLio.Core.Forms.Extensions;

namespace WelmeLio.Editor.WinGUI.Controls
{
	/// <summary>
	/// Control for manual management of a source-destination schema mapping
	/// </summary>
	/// <remarks>Caller must not directly modify source and destination columns passed to, or obtained from, this control while in use.</remarks>
	public class Control_ColumnMappings : UserControl
	{
		/// <summary>
		/// Backing delegate for the MappingChanged event, whose add and remove accessors combine
		/// into and remove from this field.
		/// </summary>
		private event EventHandler _eventMappingChanged;

		private IColumnCollection _columnsSource = null;
		private IColumnCollection _columnsDestination = null;
		private bool _bAllowNewColumn = true;
		/// <summary>
		/// Holds one entry per source column, in source order, and is rebuilt whenever
		/// SourceColumns changes. Index i here matches index i in both label arrays and data row i
		/// + _intTitleOffset in the grid.
		/// </summary>
		private readonly MappingCollection _mappingsDestination = new MappingCollection();
		private bool _bMapBlockOfColumns = false;

		/// <summary>
		/// Source name labels, indexed by mapping row; replaced with empty arrays when the rows are
		/// torn down.
		/// </summary>
		private Label[] _alblSource = null;
		/// <summary>
		/// Holds a clickable LabelHover for editable rows, or a plain Label for the fixed rows
		/// below row 0 in block mode.
		/// </summary>
		private Control[] _alblDest = null;
		/// <summary>
		/// Set to 1 when a title row sits above the data rows and 0 when there are no rows, so data
		/// row i is placed at grid row i + _intTitleOffset.
		/// </summary>
		private int _intTitleOffset = 0;

		/// <summary>
		/// Entries offered by the drop-down and bound as its DataSource: the two placeholder
		/// entries (unless in block mode) followed by one entry per destination column, carrying
		/// that column's index as its ordinal.
		/// </summary>
		private readonly List<Mapping.Column> _lstDestColumns = new List<Mapping.Column>();
		/// <summary>
		/// The single editor shared by every row; it exists only while destination columns are set,
		/// and its Tag holds the row being edited, or -1 when hidden.
		/// </summary>
		private ComboBox _comboBoxDest = null;

		/// <summary>
		/// The ordinals -1 and -2 mark the two placeholder entries; Editor_ConfigureDest colours
		/// cells by these values, and Clear and MappedColumnCount treat -1 as unmapped.
		/// </summary>
		private readonly Mapping.Column _mapcolNotMapped = new Mapping.Column("<Not Mapped>", -1);
		private readonly Mapping.Column _mapcolNewColumn = new Mapping.Column("<New Column>", -2);

		private IContainer components = null;
		private TableLayoutPanel tlpData;

		/// <summary>
		/// Initialises a new instance.
		/// </summary>
		public Control_ColumnMappings()
		{
			// Fills the drop-down list with the placeholder entries before any destination is
			// known, so Editor_UpdateFollowing and AutoDetect always have a list to search.
			InitializeComponent();
			Mapping_DestUpdateList(null);
		}

		/// <summary>
		/// Gets and sets the source schema column definitions. 
		/// </summary>
		public IColumnCollection SourceColumns
		{
			get
			{
				return _columnsSource;
			}

			set
			{
				if (!object.Equals(_columnsSource, value))
				{
					// The open editor's Tag is a row index into the old rows, so its choice must
					// be committed before those rows are discarded.
					Editor_Close();

					if (_columnsSource != null)
					{
						Mappings_SourceClose();
					}

					_columnsSource = value;

					// Rebuilding from the new source discards every existing mapping, including
					// destinations that were chosen earlier.
					Mappings_Initialise(_columnsSource);
					Mappings_SourceInitialise();
				}
			}
		}

		/// <summary>
		/// Gets and sets the destination schema column definitions. 
		/// </summary>
		public IColumnCollection DestinationColumns
		{
			get
			{
				return _columnsDestination;
			}

			set
			{
				if (!object.Equals(_columnsDestination, value))
				{
					if (_columnsDestination != null)
					{
						Mapping_DestClose();
					}

					_columnsDestination = value;

					// Existing mappings keep their destination entries here; only the drop-down
					// list, the column widths and the displayed cells are refreshed.
					Mapping_DestInitialise(_columnsDestination);
					UpdateColumnProportions(true);
					MappingsToControls();
				}
			}
		}

		/// <summary>
		/// Gets the schema mapping from source to destination. 
		/// </summary>
		public MappingCollection Mappings
		{
			get
			{
				// Commits a choice still open in the drop-down, so the caller sees the current
				// selection.
				Editor_Close();
				return _mappingsDestination;
			}
		}

		/// <summary>
		/// Gets and sets whether the mapping can include an additional destination column. 
		/// </summary>
		public bool AllowNewColumn
		{
			get
			{
				return _bAllowNewColumn;
			}

			set
			{
				_bAllowNewColumn = value;
			}
		}

		/// <summary>
		/// Gets and sets whether only the first column in the source schema can be mapped.  
		/// </summary>
		public bool MapBlockOfColumns
		{
			get
			{
				return _bMapBlockOfColumns;
			}

			set
			{
				if (!object.Equals(_bMapBlockOfColumns, value))
				{
					_bMapBlockOfColumns = value;

					// The placeholder entries are dropped from the list in block mode and restored
					// outside it, so the list and the rows must be rebuilt before any destination
					// is propagated.
					Mapping_DestInitialise(_columnsDestination);
					UpdateColumnProportions(true);
					Mappings_SourceInitialise();

					if (_bMapBlockOfColumns)
					{
						// When switching into block mode, the later rows continue from the first
						// row's current destination instead of restarting at the first destination
						// column.
						Editor_UpdateFollowing(false);
						OnMappingChanged();
					}
				}
			}
		}

		/// <summary>
		/// Clears the schema mappings. Source and destination schemas remain the same.
		/// </summary>
		public void Clear()
		{
			Editor_Close();

			if (_bMapBlockOfColumns)
			{
				// In block mode, clearing restarts the sequence at the first list entry, so row 0
				// gets destination column 0, row 1 gets column 1, and so on.
				Editor_UpdateFollowing(true);
				OnMappingChanged();
				return;
			}

			Mapping mapping;

			int intCountClear = 0;

			for (int intI = 0; intI < _mappingsDestination.Count; intI++)
			{
				mapping = _mappingsDestination[intI];

				// Any ordinal other than -1 is reset, so "<New Column>" rows (-2) are cleared
				// along with real destinations.
				if (Mapping_GetDestintation(mapping).Ordinal != -1)
				{
					mapping.Destination = _mapcolNotMapped;
					intCountClear++;
				}
			}

			if (intCountClear > 0)
			{
				MappingsToControls();
				OnMappingChanged();
			}
		}

		/// <summary>
		/// Auto detects the schema mappings by matching source and destination column names.
		/// </summary>
		/// <param name="bPreserve">When `true`, existing schema mappings are kept where no destination column with the same name is found. When `false`, such schema mappings are cleared.</param>
		public void AutoDetect(bool bPreserve)
		{
			Editor_Close();

			if (_bMapBlockOfColumns)
			{
				// AutoDetect does no name matching in block mode; like Clear, it resets the
				// sequence to start at the first destination column.
				Editor_UpdateFollowing(true);
				OnMappingChanged();
				return;
			}

			Mapping mapping;

			int intCountMatch = 0;

			for (int intI = 0; intI < _mappingsDestination.Count; intI++)
			{
				mapping = _mappingsDestination[intI];

				Mapping.Column mapColScheme = Mapping_GetDestintation(mapping);
				Mapping.Column mapColMatch = Mapping_FindDestColumn(mapping, bPreserve);

				// Only rows whose destination actually changes are counted, so the redraw and the
				// event are skipped when nothing differs.
				if (string.Compare(mapColScheme.Name, mapColMatch.Name, StringComparison.OrdinalIgnoreCase) != 0)
				{
					mapping.Destination = mapColMatch;
					intCountMatch++;
				}
			}

			if (intCountMatch > 0)
			{
				MappingsToControls();
				OnMappingChanged();
			}
		}

		/// <summary>
		/// Counts the number of schema mappings defined. If `0`, no mappings are defined. See `MapBlockOfColumns` property.
		/// </summary>
		public int MappedColumnCount()
		{
			int intCount = 0;

			Editor_Close();

			Mapping mapping;

			for (int intI = 0; intI < _mappingsDestination.Count; intI++)
			{
				mapping = _mappingsDestination[intI];

				// Rows showing "<New Column>" (-2) are counted as mapped, and when no destination
				// columns are set every row resolves to -2, so every row counts.
				if (Mapping_GetDestintation(mapping).Ordinal != -1)
				{
					intCount++;
				}
			}

			return intCount;
		}

		/// <summary>
		/// Updates the source schema's column names. 
		/// </summary>
		public void RefreshSourceNames()
		{
			if (_columnsSource != null)
			{
				{
					Column column;

					int intColumn = 0;

					// Names are matched to rows by position, stopping at the shorter of the two
					// collections, and the rows themselves are not rebuilt.
					for (; intColumn < _columnsSource.Count && intColumn < _mappingsDestination.Count; intColumn++)
					{
						column = _columnsSource[intColumn];

						_mappingsDestination[intColumn].UpdateSourceName(column.Name);
					}
				}

				MappingsToControls();
			}
		}

		/// <summary>
		/// Counts the preferred width of the control. 
		/// </summary>
		public int GetPreferedWidth()
		{
			int intWidth = 0;

			int intWidthSource = 0;
			int intWidthDest = 0;

			using (var g = CreateGraphics())
			{
				if (_columnsSource != null)
				{
					intWidthSource = g.MeasureMaxStringWidth(_columnsSource.GetColumnNames(), Font);
				}

				if (_columnsDestination != null)
				{
					intWidthDest = g.MeasureMaxStringWidth(_columnsDestination.GetColumnNames(), Font);
				}
				else
				{
					intWidthDest = g.MeasureStringWidth(_mapcolNewColumn.Name, Font);
				}
			}

			// Always reserves one scroll bar's width. For example, a 100-pixel source name and an
			// 80-pixel destination name give 100 + 80 + 17 + 20 = 217 if the scroll bar is 17
			// pixels wide.
			intWidth = SystemInformation.VerticalScrollBarWidth;

			if (VerticalScroll.Visible)
			{
				intWidth = SystemInformation.VerticalScrollBarWidth;
			}

			intWidth += intWidthSource + intWidthDest + 20;
			return intWidth;
		}

		/// <summary>
		/// Invoked when the schema mappings have changed. Tasks such as validation should be performed as a result.
		/// </summary>
		public event EventHandler MappingChanged
		{
			add
			{
				_eventMappingChanged += value;
			}
			remove
			{
				_eventMappingChanged -= value;
			}
		}

		/// <summary>
		/// Raises the `MappingChanged` event.
		/// </summary>
		protected internal virtual void OnMappingChanged()
		{
			if (_eventMappingChanged != null)
			{
				_eventMappingChanged(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// Event handler for select.
		/// </summary>
		private void cbbSelect_MouseClick(object sender, MouseEventArgs e)
		{
			// Only the editable destination cells are LabelHover controls, so clicks on fixed
			// labels are ignored; the Tag holds the row index set in Mappings_SourceInitialise.
			var lblSelect = sender as LabelHover;
			// Any other open edit is committed first, so at most one row is edited at a time.
			Editor_Close();

			if (lblSelect != null)
			{
				var intRow = (int)lblSelect.Tag;
				Editor_Show(intRow);
			}
		}

		/// <summary>
		/// Event handler for select.
		/// </summary>
		private void cbbSelect_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Picking an entry commits it immediately and hides the drop-down. While Tag is -1, as
			// when Editor_Show presets the selection, this close does nothing, but the event is
			// still raised.
			Editor_Close();

			OnMappingChanged();
		}

		/// <summary>
		/// Sets up the mapping collection.
		/// </summary>
		private void Mappings_Initialise(IColumnCollection columnsSource)
		{
			_mappingsDestination.Clear();

			if (columnsSource != null)
			{
				{
					Column column;

					int intColumn = 0;

					for (; intColumn < columnsSource.Count; intColumn++)
					{
						column = columnsSource[intColumn];

						// Each entry records the source name and its position, which later serves
						// as the index into the label arrays.
						_mappingsDestination.Add(column.Name, intColumn);
					}
				}
			}
		}

		/// <summary>
		/// Sets up layout.
		/// </summary>
		private void Mappings_SourceInitialise()
		{
			tlpData.SuspendLayout();

			// Removes the old rows and their click handlers before new ones are created, so
			// repeated calls do not stack controls.
			Mappings_SourceClose();

			tlpData.AutoSize = true;
			tlpData.AutoSizeMode = AutoSizeMode.GrowAndShrink;

			UpdateColumnProportions(false);

			// Grid column 0 holds source names, column 1 is a fixed 5-pixel spacer, and column 2
			// holds destination cells.
			tlpData.RowCount = _mappingsDestination.Count;

			_alblSource = new Label[_mappingsDestination.Count];
			_alblDest = new Control[_mappingsDestination.Count];

			_intTitleOffset = 0;

			Mapping mapping;

			// A title row is added only when there are rows to label, which is what makes
			// _intTitleOffset 1.
			if (_mappingsDestination.Count > 0)
			{
				tlpData.RowStyles.Add(new RowStyle());

				Label lblTitle = new LabelRounded();

				lblTitle.Location = new Point(0, 0);
				lblTitle.Size = new Size(29, 40);
				lblTitle.Margin = new Padding(0, 0, 3, 6);
				lblTitle.Dock = DockStyle.Fill;
				lblTitle.Name = "lblSourceTitle";
				lblTitle.TextAlign = ContentAlignment.MiddleCenter;
				lblTitle.AutoSize = false;
				lblTitle.BorderStyle = BorderStyle.FixedSingle;
				lblTitle.BackColor = SystemColors.ControlLight;
				lblTitle.Text = "Source Columns";

				tlpData.Controls.Add(lblTitle, 0, _intTitleOffset);

				lblTitle = new LabelRounded();

				lblTitle.Location = new Point(0, 0);
				lblTitle.Size = new Size(29, 40);
				lblTitle.Margin = new Padding(3, 0, 0, 6);
				lblTitle.Dock = DockStyle.Fill;
				lblTitle.Name = "lblDestTitle";
				lblTitle.TextAlign = ContentAlignment.MiddleCenter;
				lblTitle.AutoSize = false;
				lblTitle.BorderStyle = BorderStyle.FixedSingle;
				lblTitle.BackColor = SystemColors.ControlLight;
				lblTitle.Text = "Destination Columns";

				tlpData.Controls.Add(lblTitle, 2, _intTitleOffset);

				tlpData.RowStyles[_intTitleOffset].SizeType = SizeType.Absolute;
				tlpData.RowStyles[_intTitleOffset].Height = 29;
				_intTitleOffset++;
			}

			{
				Label lbl;
				LabelHover cbb;
				Label lblFixed;

				int intI = 0;

				for (; intI < _mappingsDestination.Count; intI++)
				{
					mapping = _mappingsDestination[intI];

					tlpData.RowStyles.Add(new RowStyle());

					lbl = new Label();

					lbl.Location = new Point(0, 0);
					lbl.Margin = new Padding(0, 0, 3, 3);
					lbl.Dock = DockStyle.Fill;
					lbl.Name = "lblSource" + $"{intI:000}";
					lbl.TextAlign = ContentAlignment.MiddleLeft;
					lbl.AutoSize = true;
					lbl.BorderStyle = BorderStyle.FixedSingle;
					lbl.BackColor = SystemColors.ControlLight;
					lbl.Text = mapping.Source.Name;
					lbl.Tag = intI;

					tlpData.Controls.Add(lbl, 0, intI + _intTitleOffset);

					_alblSource[intI] = lbl;

					// In block mode only row 0 gets a clickable cell; every later row gets a plain
					// label that Editor_UpdateFollowing fills in.
					if (!_bMapBlockOfColumns || intI == 0)
					{
						cbb = new LabelHover();

						cbb.Location = new Point(0, 0);
						cbb.Size = new Size(lbl.Height, lbl.Height);
						cbb.Margin = new Padding(3, 0, 0, 3);
						cbb.Dock = DockStyle.Fill;
						cbb.Name = "lblDest" + $"{intI:000}";

						// The initial colour and text come from the resolved destination, so rows
						// with no destination show "<Not Mapped>".
						Editor_ConfigureDest(cbb, Mapping_GetDestintation(mapping));

						cbb.Tag = intI;
						cbb.MouseClick += cbbSelect_MouseClick;

						tlpData.Controls.Add(cbb, 2, intI + _intTitleOffset);

						_alblDest[intI] = cbb;
					}
					else
					{
						lblFixed = new Label();

						lblFixed.Location = new Point(0, 0);
						lblFixed.Size = new Size(lbl.Height, lbl.Height);
						lblFixed.Margin = new Padding(3, 0, 0, 3);
						lblFixed.Dock = DockStyle.Fill;
						lblFixed.Name = "lblDest" + $"{intI:000}";
						lblFixed.TextAlign = ContentAlignment.MiddleLeft;
						lblFixed.AutoSize = true;
						lblFixed.BorderStyle = BorderStyle.FixedSingle;
						lblFixed.BackColor = SystemColors.ControlLight;

						lblFixed.Tag = intI;

						tlpData.Controls.Add(lblFixed, 2, intI + _intTitleOffset);

						_alblDest[intI] = lblFixed;
					}

					tlpData.RowStyles[intI + _intTitleOffset].SizeType = SizeType.AutoSize;
				}
			}

			tlpData.ResumeLayout();
		}

		/// <summary>
		/// Resets layout.
		/// </summary>
		private void Mappings_SourceClose()
		{
			LabelHover lblCbb;

			// The shared drop-down may also sit in these controls; it is removed by Clear below
			// but kept in its field for reuse.
			foreach (Control control in tlpData.Controls)
			{
				lblCbb = control as LabelHover;

				if (lblCbb != null)
				{
					lblCbb.MouseClick -= cbbSelect_MouseClick;
					lblCbb.Tag = null;
				}
			}

			tlpData.Controls.Clear();
			tlpData.RowStyles.Clear();

			_alblSource = new Label[0];
			_alblDest = new Control[0];
		}

		/// <summary>
		/// Sets up the editing controls.
		/// </summary>
		private void Mapping_DestInitialise(IColumnCollection columnsDest)
		{
			// The old drop-down is disposed and a new one is bound to the refreshed list, so stale
			// entries never stay bound.
			Mapping_DestClose();

			Mapping_DestUpdateList(columnsDest);

			if (columnsDest != null)
			{
				_comboBoxDest = new ComboBox();

				_comboBoxDest.DropDownStyle = ComboBoxStyle.DropDownList;
				_comboBoxDest.FlatStyle = FlatStyle.Popup;

				_comboBoxDest.Location = new Point(0, 0);
				_comboBoxDest.Margin = new Padding(3, 0, 0, 3);
				_comboBoxDest.Dock = DockStyle.Fill;
				_comboBoxDest.Name = "cbbDestSelect";
				// A Tag of -1 marks the editor as hidden, which Editor_Close checks before writing
				// anything back.
				_comboBoxDest.Tag = -1;
				_comboBoxDest.DataSource = _lstDestColumns;
				_comboBoxDest.ValueMember = "Ordinal";
				_comboBoxDest.DisplayMember = "Name";
				_comboBoxDest.SelectedIndexChanged += cbbSelect_SelectedIndexChanged;
			}
		}

		/// <summary>
		/// Sets up the editing controls list.
		/// </summary>
		private void Mapping_DestUpdateList(IColumnCollection columnsDest)
		{
			_lstDestColumns.Clear();

			// Block mode offers only real destination columns, so list index k holds destination
			// column k; Editor_UpdateFollowing relies on this.
			if (!_bMapBlockOfColumns)
			{
				_lstDestColumns.Add(_mapcolNotMapped);

				if (_bAllowNewColumn)
				{
					_lstDestColumns.Add(_mapcolNewColumn);
				}
			}

			if (columnsDest != null)
			{
				{
					Column column;

					int intColumn = 0;

					for (; intColumn < columnsDest.Count; intColumn++)
					{
						column = columnsDest[intColumn];
						_lstDestColumns.Add(new Mapping.Column(column.Name, intColumn));
					}
				}
			}
		}

		/// <summary>
		/// Resets eding controls.
		/// </summary>
		private void Mapping_DestClose()
		{
			if (_comboBoxDest != null)
			{
				// Unbinding the list before unhooking and disposing keeps the shared list from
				// staying attached to a disposed control.
				_comboBoxDest.DataSource = null;
				_comboBoxDest.SelectedIndexChanged -= cbbSelect_SelectedIndexChanged;
				_comboBoxDest.Dispose();
				_comboBoxDest = null;
			}
		}

		/// <summary>
		/// Updates column space proportions.
		/// </summary>
		private void UpdateColumnProportions(bool bLayout)
		{
			float fltSourceWidth = 50;
			float fltDestWidth = 50;

			if (_columnsSource != null)
			{
				using (var g = CreateGraphics())
				{
					fltSourceWidth = g.MeasureMaxStringWidth(_columnsSource.GetColumnNames(), Font);

					if (_columnsDestination != null)
					{
						fltDestWidth = g.MeasureMaxStringWidth(_columnsDestination.GetColumnNames(), Font);
						// This relies on the drop-down existing whenever destination columns are
						// set, which Mapping_DestInitialise ensures before this method is called
						// from the setters.
						_comboBoxDest.DropDownWidth = (int)fltDestWidth + SystemInformation.VerticalScrollBarWidth;
					}
					else
					{
						fltDestWidth = g.MeasureStringWidth(_mapcolNewColumn.Name, Font);
					}
				}
			}

			if (bLayout)
			{
				tlpData.SuspendLayout();
			}

			// The widths are percentages of the space left after the spacer column. For example,
			// widths of 120 and 80 give 60% and 40%, and with no source columns both default to
			// 50%.
			tlpData.ColumnStyles[0].Width = ((fltSourceWidth / (fltSourceWidth + fltDestWidth)) * 100.0f);
			tlpData.ColumnStyles[2].Width = ((fltDestWidth / (fltSourceWidth + fltDestWidth)) * 100.0f);

			if (bLayout)
			{
				tlpData.ResumeLayout(false);
			}
		}

		/// <summary>
		/// Shows editor.
		/// </summary>
		private void Editor_Show(int intRow)
		{
			if (_comboBoxDest == null)
			{
				return;
			}

			LabelHover lblSelect = _alblDest[intRow] as LabelHover;
			// Resolves placeholders so the drop-down preselects the entry the cell currently
			// shows.
			Mapping.Column mapColCurrent = Mapping_GetDestintation(_mappingsDestination[intRow]);

			// Replacing the cell relays out the grid and can reset scrolling. The
			// AutoScrollPosition getter returns negative offsets while the setter expects positive
			// ones, hence the negation below.
			Point pntScrollPos = AutoScrollPosition;

			tlpData.SuspendLayout();

			// The selection is set before Tag takes the row, so the change event this raises does
			// not commit or close the editor.
			_comboBoxDest.SelectedItem = mapColCurrent;
			_comboBoxDest.Tag = intRow;
			_comboBoxDest.Visible = true;

			tlpData.Controls.Remove(lblSelect);
			tlpData.Controls.Add(_comboBoxDest, 2, intRow + _intTitleOffset);

			tlpData.ResumeLayout();

			pntScrollPos.X *= -1;
			pntScrollPos.Y *= -1;

			AutoScrollPosition = pntScrollPos;

			// Opens the list at once, so one click on a cell shows the choices.
			_comboBoxDest.DroppedDown = true;
		}

		/// <summary>
		/// Hides editor.
		/// </summary>
		private void Editor_Close()
		{
			if (_comboBoxDest == null)
			{
				return;
			}

			int intRow = (int)_comboBoxDest.Tag;

			if (intRow != -1)
			{
				LabelHover lblSelect = _alblDest[intRow] as LabelHover;
				// The selected item comes from _lstDestColumns, so the mapping then holds a
				// reference to that shared entry.
				Mapping.Column mapColDest = (Mapping.Column)_comboBoxDest.SelectedItem;

				_mappingsDestination[intRow].Destination = mapColDest;

				Point pntScrollPos = AutoScrollPosition;

				tlpData.SuspendLayout();

				Editor_ConfigureDest(lblSelect, mapColDest);

				_comboBoxDest.Tag = -1;
				_comboBoxDest.Visible = false;
				tlpData.Controls.Remove(_comboBoxDest);
				tlpData.Controls.Add(lblSelect, 2, intRow + _intTitleOffset);

				// Changing row 0 in block mode shifts every later row to follow it.
				if (_bMapBlockOfColumns && intRow == 0)
				{
					Editor_UpdateFollowing(false);
				}

				tlpData.ResumeLayout(false);

				pntScrollPos.X *= -1;
				pntScrollPos.Y *= -1;

				AutoScrollPosition = pntScrollPos;
			}
		}

		/// <summary>
		/// Updates the columns from the first column selected.
		/// </summary>
		private void Editor_UpdateFollowing(bool bReset)
		{
			if (_mappingsDestination.Count == 0)
			{
				return;
			}

			Mapping mapping;

			int intListIndex = -1;

			Mapping mappingFirst = _mappingsDestination[0];

			if (mappingFirst.Destination != null)
			{
				// Matching is by name, case-insensitively, because the stored destination may be
				// an entry from an earlier list that has since been rebuilt.
				intListIndex = _lstDestColumns.FindIndex(
					column => string.Compare(column.Name, mappingFirst.Destination.Name, StringComparison.OrdinalIgnoreCase) == 0);
			}

			// A reset, or a first destination not found in the list, restarts at index 0.
			if (bReset || intListIndex < 0)
			{
				intListIndex = 0;
			}

			// For example, with destinations A, B and C and row 0 set to B, four rows become B, C,
			// none and none, and each row without a destination shows empty text.
			for (int intI = 0; intI < _mappingsDestination.Count; intI++)
			{
				mapping = _mappingsDestination[intI];

				if (intListIndex < _lstDestColumns.Count)
				{
					mapping.Destination = _lstDestColumns[intListIndex];
					_alblDest[intI].Text = mapping.Destination.Name;
				}
				else
				{
					mapping.Destination = null;
					_alblDest[intI].Text = string.Empty;
				}

				intListIndex++;
			}
		}

		/// <summary>
		/// Configures the destination column control.
		/// </summary>
		private void Editor_ConfigureDest(Control cntConfig, Mapping.Column mapColDest)
		{
			// A null destination leaves the cell as it was.
			if (mapColDest == null)
			{
				return;
			}

			var lblDisplay = cntConfig as LabelHover;

			// Plain labels are not LabelHover controls, so the fixed block-mode labels are left
			// untouched here.
			if (lblDisplay != null)
			{
				lblDisplay.Text = mapColDest.Name;

				switch (mapColDest.Ordinal)
				{
					case -2:
						lblDisplay.BorderColor = Color.Goldenrod;
						lblDisplay.BackColor = Color.PaleGoldenrod;
						break;

					case -1:
						lblDisplay.BorderColor = Color.Gainsboro;
						lblDisplay.BackColor = BackColor;
						break;

					default:
						lblDisplay.BorderColor = Color.DarkGreen;
						lblDisplay.BackColor = Color.PaleGreen;
						break;
				}
			}
		}

		/// <summary>
		/// Updates order positions to match control contents.
		/// </summary>
		private void MappingsToControls()
		{
			// Refreshes text and colours in the existing rows without rebuilding them, so it
			// assumes the label arrays match the current mapping count.
			tlpData.SuspendLayout();

			{
				Mapping mapping;

				int intI = 0;

				for (; intI < _mappingsDestination.Count; intI++)
				{
					mapping = _mappingsDestination[intI];

					_alblSource[intI].Text = mapping.Source.Name;
					Editor_ConfigureDest(_alblDest[intI], Mapping_GetDestintation(mapping));
				}
			}

			UpdateColumnProportions(false);

			tlpData.ResumeLayout();
		}

		/// <summary>
		/// With no destination columns every row resolves to "&lt;New Column&gt;", whatever it
		/// stores; otherwise a missing destination shows as "&lt;Not Mapped&gt;".
		/// </summary>
		private Mapping.Column Mapping_GetDestintation(Mapping mappingUpdate)
		{
			if (_columnsDestination == null)
			{
				return _mapcolNewColumn;
			}
			else if (mappingUpdate.Destination == null)
			{
				return _mapcolNotMapped;
			}
			return mappingUpdate.Destination;
		}

		private Mapping.Column Mapping_FindDestColumn(Mapping mappingFind, bool bPreserve)
		{
			// Finds the first list entry, placeholders included, whose name equals the source name
			// case-insensitively.
			Mapping.Column mapColMatch = _lstDestColumns.Find(
				mapping => string.Compare(mapping.Name, mappingFind.Source.Name, StringComparison.OrdinalIgnoreCase) == 0);

			if (mapColMatch == null)
			{
				// With bPreserve, a row that already has a destination but no name match keeps
				// that destination; otherwise it becomes unmapped.
				if (bPreserve && mappingFind.Destination != null)
				{
					return mappingFind.Destination;
				}

				return _mapcolNotMapped;
			}

			return mapColMatch;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Only the components container is disposed here; the child controls are disposed with
			// the control's own Controls collection by the base class.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Sets up the child controls.
		/// </summary>
		private void InitializeComponent()
		{
			tlpData = new TableLayoutPanel();
			SuspendLayout();

			tlpData.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			tlpData.ColumnCount = 3;
			tlpData.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
			tlpData.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 5F));
			tlpData.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
			tlpData.Location = new Point(0, 0);
			tlpData.Margin = new Padding(0);
			tlpData.Name = "tlpData";
			tlpData.RowCount = 2;
			tlpData.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
			tlpData.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
			tlpData.Size = new Size(352, 70);
			tlpData.TabIndex = 1;

			AutoScaleDimensions = new SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			AutoScroll = true;
			Controls.Add(tlpData);
			Name = "Control_ColumnMappings";
			Size = new Size(352, 356);
			ResumeLayout(false);
		}
	}
}
