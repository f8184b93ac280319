/*
 * Presents a dialog that edits one filter on a column of a report view. The caller sets
 * CurrentSource to bind the column list, and optionally sets FilterEdit to load an existing
 * filter. Picking a column refills the comparison list to suit the column's storage type and
 * rebuilds the value editors. Picking a comparison rebuilds the editors too. Before either
 * drop-down opens, the current inputs are saved as a filter so they can be put back after the
 * rebuild. Add/Update stores a new filter in FilterEdit and returns OK, Delete returns Abort, and
 * Cancel clears FilterEdit.
 */
#region Using Directives

using WelmeLio.Core.Forms.Extensions;
using WelmeLio.Core.Forms.Windows;
using WelmeLio.Core.DynamicTable.ReportSource;
using WelmeLio.Core.DynamicTable.ReportSource.Views;
using WelmeLio.Core.Forms.Collections;
using WelmeLio.Core.DynamicTable.Extensions;
using WelmeLio.Core.DynamicTable.Grid.Editors;

using System.ComponentModel;
using System.Windows.Forms;
using System;

#endregion

namespace WelmeLio.Editor.WinGUI.Forms.Presentation
{
	public class Form_Filter : Form
	{
		#region Constructors

		/// <summary>
		/// Polarity is filled once here because it never depends on the column; the width is read
		/// after layout so that CreateControls can grow the form from this base.
		/// </summary>
		public Form_Filter()
		{
			InitializeComponent();
			FillPolarity();

			var tomMain = new TabOrderManager(this);
			tomMain.AddControlAction(ControlExtensions.EnableDoubleBuffering);
			tomMain.AddControlAction(ControlExtensions.ReplaceDefaultFont);
			tomMain.SetTabOrder(TabOrderManager.TabScheme.AcrossFirst);

			this._intBaseWidth = this.Width;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			cbColumn = new ComboBox();
			cbComparison = new ComboBox();
			btnCancel = new Button();
			btnUpdate = new Button();
			lblAnd = new Label();
			label1 = new Label();
			label2 = new Label();
			lblType = new Label();
			btnDelete = new Button();
			cbPolarity = new ComboBox();
			tableLayoutPanel = new TableLayoutPanel();
			cbIgnoreAccents = new CheckBox();
			cbMatchCase = new CheckBox();
			tableLayoutPanel.SuspendLayout();
			SuspendLayout();
			// 
			// cbColumn
			// 
			tableLayoutPanel.SetColumnSpan(cbColumn, 5);
			cbColumn.Dock = DockStyle.Fill;
			cbColumn.DropDownStyle = ComboBoxStyle.DropDownList;
			cbColumn.Location = new System.Drawing.Point(45, 3);
			cbColumn.Name = "cbColumn";
			cbColumn.Size = new System.Drawing.Size(412, 21);
			cbColumn.TabIndex = 0;
			cbColumn.DropDown += cbColumn_DropDown;
			cbColumn.SelectedIndexChanged += cbColumn_SelectedIndexChanged;
			// 
			// cbComparison
			// 
			cbComparison.Dock = DockStyle.Fill;
			cbComparison.DropDownStyle = ComboBoxStyle.DropDownList;
			cbComparison.Location = new System.Drawing.Point(135, 55);
			cbComparison.Name = "cbComparison";
			cbComparison.Size = new System.Drawing.Size(160, 21);
			cbComparison.TabIndex = 1;
			cbComparison.DropDown += cbComparison_DropDown;
			cbComparison.SelectedIndexChanged += cbComparison_SelectedIndexChanged;
			// 
			// btnCancel
			// 
			btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			btnCancel.DialogResult = DialogResult.Cancel;
			btnCancel.Location = new System.Drawing.Point(397, 139);
			btnCancel.Name = "btnCancel";
			btnCancel.Size = new System.Drawing.Size(75, 30);
			btnCancel.TabIndex = 4;
			btnCancel.Text = "Cancel";
			btnCancel.Click += btnCancel_Click;
			// 
			// btnUpdate
			// 
			btnUpdate.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			btnUpdate.Location = new System.Drawing.Point(235, 139);
			btnUpdate.Name = "btnUpdate";
			btnUpdate.Size = new System.Drawing.Size(75, 30);
			btnUpdate.TabIndex = 2;
			btnUpdate.Text = "Add";
			btnUpdate.Click += btnUpdate_Click;
			// 
			// lblAnd
			// 
			lblAnd.AutoSize = true;
			lblAnd.Dock = DockStyle.Fill;
			lblAnd.Location = new System.Drawing.Point(366, 52);
			lblAnd.Name = "lblAnd";
			lblAnd.Size = new System.Drawing.Size(25, 27);
			lblAnd.TabIndex = 4;
			lblAnd.Text = "and";
			lblAnd.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			lblAnd.Visible = false;
			// 
			// label1
			// 
			label1.AutoSize = true;
			label1.Dock = DockStyle.Fill;
			label1.Location = new System.Drawing.Point(0, 0);
			label1.Margin = new Padding(0);
			label1.Name = "label1";
			label1.Size = new System.Drawing.Size(42, 27);
			label1.TabIndex = 5;
			label1.Text = "Column";
			label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label2
			// 
			label2.AutoSize = true;
			label2.Dock = DockStyle.Fill;
			label2.Location = new System.Drawing.Point(0, 27);
			label2.Margin = new Padding(0);
			label2.Name = "label2";
			label2.Size = new System.Drawing.Size(42, 25);
			label2.TabIndex = 6;
			label2.Text = "Type";
			label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblType
			// 
			lblType.AutoSize = true;
			lblType.BorderStyle = BorderStyle.Fixed3D;
			tableLayoutPanel.SetColumnSpan(lblType, 5);
			lblType.Dock = DockStyle.Fill;
			lblType.Location = new System.Drawing.Point(45, 30);
			lblType.Margin = new Padding(3);
			lblType.Name = "lblType";
			lblType.Padding = new Padding(2);
			lblType.Size = new System.Drawing.Size(412, 19);
			lblType.TabIndex = 7;
			lblType.Text = "Type";
			lblType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// btnDelete
			// 
			btnDelete.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			btnDelete.Location = new System.Drawing.Point(316, 139);
			btnDelete.Name = "btnDelete";
			btnDelete.Size = new System.Drawing.Size(75, 30);
			btnDelete.TabIndex = 3;
			btnDelete.Text = "Delete";
			btnDelete.Click += btnDelete_Click;
			// 
			// cbPolarity
			// 
			cbPolarity.Dock = DockStyle.Fill;
			cbPolarity.DropDownStyle = ComboBoxStyle.DropDownList;
			cbPolarity.Location = new System.Drawing.Point(45, 55);
			cbPolarity.Name = "cbPolarity";
			cbPolarity.Size = new System.Drawing.Size(84, 21);
			cbPolarity.TabIndex = 8;
			// 
			// tableLayoutPanel
			// 
			tableLayoutPanel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			tableLayoutPanel.ColumnCount = 6;
			tableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
			tableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
			tableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
			tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
			tableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
			tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
			tableLayoutPanel.Controls.Add(cbIgnoreAccents, 2, 3);
			tableLayoutPanel.Controls.Add(label1, 0, 0);
			tableLayoutPanel.Controls.Add(cbPolarity, 1, 2);
			tableLayoutPanel.Controls.Add(lblAnd, 4, 2);
			tableLayoutPanel.Controls.Add(cbColumn, 1, 0);
			tableLayoutPanel.Controls.Add(label2, 0, 1);
			tableLayoutPanel.Controls.Add(lblType, 1, 1);
			tableLayoutPanel.Controls.Add(cbComparison, 2, 2);
			tableLayoutPanel.Controls.Add(cbMatchCase, 1, 3);
			tableLayoutPanel.Location = new System.Drawing.Point(12, 12);
			tableLayoutPanel.Name = "tableLayoutPanel";
			tableLayoutPanel.RowCount = 4;
			tableLayoutPanel.RowStyles.Add(new RowStyle());
			tableLayoutPanel.RowStyles.Add(new RowStyle());
			tableLayoutPanel.RowStyles.Add(new RowStyle());
			tableLayoutPanel.RowStyles.Add(new RowStyle());
			tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
			tableLayoutPanel.Size = new System.Drawing.Size(460, 118);
			tableLayoutPanel.TabIndex = 9;
			// 
			// cbIgnoreAccents
			// 
			cbIgnoreAccents.AutoSize = true;
			cbIgnoreAccents.Location = new System.Drawing.Point(135, 82);
			cbIgnoreAccents.Name = "cbIgnoreAccents";
			cbIgnoreAccents.Size = new System.Drawing.Size(97, 17);
			cbIgnoreAccents.TabIndex = 10;
			cbIgnoreAccents.Text = "Ignore accents";
			cbIgnoreAccents.UseVisualStyleBackColor = true;
			// 
			// cbMatchCase
			// 
			cbMatchCase.AutoSize = true;
			cbMatchCase.Checked = true;
			cbMatchCase.CheckState = CheckState.Checked;
			cbMatchCase.Location = new System.Drawing.Point(45, 82);
			cbMatchCase.Name = "cbMatchCase";
			cbMatchCase.Size = new System.Drawing.Size(83, 17);
			cbMatchCase.TabIndex = 9;
			cbMatchCase.Text = "Match Case";
			cbMatchCase.UseVisualStyleBackColor = true;
			// 
			// Form_Filter
			// 
			AcceptButton = btnUpdate;
			AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			CancelButton = btnCancel;
			ClientSize = new System.Drawing.Size(484, 181);
			Controls.Add(tableLayoutPanel);
			Controls.Add(btnDelete);
			Controls.Add(btnUpdate);
			Controls.Add(btnCancel);
			FormBorderStyle = FormBorderStyle.SizableToolWindow;
			MinimumSize = new System.Drawing.Size(500, 205);
			Name = "Form_Filter";
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Text = "Add Filter Column";
			Load += Form_Filter_Load;
			tableLayoutPanel.ResumeLayout(false);
			tableLayoutPanel.PerformLayout();
			ResumeLayout(false);

		}

		#endregion
		#region Properties

		/// <summary>
		/// Each column is wrapped in a ListEntry shown by its Name, so the selected item has to be
		/// unwrapped through Column; a null view empties the list.
		/// </summary>
		public WelmeLio.Core.DynamicTable.ReportSource.Views.View CurrentSource
		{
			get
			{
				return _rsCurrent;
			}
			set
			{
				_rsCurrent = value;

				if (_rsCurrent != null)
				{
					cbColumn.DataSource = new ListEntryCollection((System.Collections.IEnumerable)_rsCurrent.Columns, "Name");
					cbColumn.DisplayMember = "Name";
					cbColumn.ValueMember = "Value";
				}
				else
				{
					cbColumn.DataSource = null;
				}
			}
		}

		/// <summary>
		/// Returns the column held in the selected ListEntry's Value, or null when nothing is
		/// selected.
		/// </summary>
		public Column Column
		{
			get
			{
				if (cbColumn.SelectedIndex != -1)
				{
					return (Column)((ListEntry)cbColumn.SelectedItem).Value;
				}
				else
				{
					return null;
				}
			}
			set
			{
				cbColumn.SelectedItem = value;
			}
		}

		public bool ColumnEnabled
		{
			get
			{
				return cbColumn.Enabled;
			}
			set
			{
				cbColumn.Enabled = value;
			}
		}

		/// <summary>
		/// The setter loads the filter into the inputs, including its comparison. That step uses
		/// the comparison list, which is filled only once a column is selected. After the dialog
		/// closes this holds the new filter on OK, null on Cancel, and is left unchanged on Delete.
		/// </summary>
		public Filter FilterEdit
		{
			get
			{
				return this._filtEdit;
			}
			set
			{
				this._filtEdit = value;
				FilterToControls(this._filtEdit, true);
			}
		}

		#endregion
		#region Load / Close Events

		/// <summary>
		/// The buttons are set at load, so they reflect whatever FilterEdit the caller assigned
		/// after construction.
		/// </summary>
		private void Form_Filter_Load(object sender, EventArgs e)
		{
			CheckButtons();
		}

		#endregion
		#region GUI Events

		/// <summary>
		/// Saves the inputs before the user may change column, so the values can be put back into
		/// the new editors.
		/// </summary>
		private void cbColumn_DropDown(object sender, EventArgs e)
		{
			this._filtTemp = ControlsToFilter();
		}

		private void cbColumn_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (cbColumn.SelectedIndex != -1)
			{
				lblType.Text = Column.ColumnType.ToString();
			}
			else
			{
				lblType.Text = "-";
			}

			// Rebinding the comparison list is done with _bUpdateingFilter set, so editors are not
			// rebuilt by its change event; FilterToControls rebuilds them when a snapshot exists,
			// otherwise they are rebuilt directly.
			FillComparisons();

			// With a saved filter, its comparison is reselected and its values restored; without
			// one, the editors are just rebuilt for the new column.
			if (this._filtTemp != null)
			{
				FilterToControls(this._filtTemp, true);
				this._filtTemp = null;
			}
			else
			{
				CreateControls();
			}
		}
		private void cbComparison_DropDown(object sender, EventArgs e)
		{
			this._filtTemp = ControlsToFilter();
		}

		/// <summary>
		/// Skipped while the code itself is rebinding or selecting; otherwise the saved values are
		/// restored without their type, so the comparison the user just picked stays.
		/// </summary>
		private void cbComparison_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (!this._bUpdateingFilter)
			{
				CreateControls();

				if (this._filtTemp != null)
				{
					FilterToControls(this._filtTemp, false);
					this._filtTemp = null;
				}
			}
		}

		/// <summary>
		/// The filter is built before closing so the caller can read it from FilterEdit.
		/// </summary>
		private void btnUpdate_Click(object sender, EventArgs e)
		{
			this._filtEdit = ControlsToFilter();

			DialogResult = DialogResult.OK;
			Close();
		}

		private void btnDelete_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Abort;
			Close();
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			this._filtEdit = null;

			DialogResult = DialogResult.Cancel;
			Close();
		}

		#endregion
		#region Members

		WelmeLio.Core.DynamicTable.ReportSource.Views.View _rsCurrent = null;
		Filter _filtTemp = null;
		Filter _filtEdit = null;

		/// <summary>
		/// Set while the code changes the comparison list or selection, so the change handler does
		/// not rebuild the editors a second time.
		/// </summary>
		bool _bUpdateingFilter = false;

		/// <summary>
		/// The value editors in table cells (3,2) and (5,2); the upper one exists only for Between.
		/// </summary>
		Control _cntlValueLower = null;
		Control _cntlValueUpper = null;

		ComboBox cbColumn;
		ComboBox cbComparison;
		Button btnCancel;
		Button btnUpdate;
		Label lblAnd;
		Label label1;
		Label label2;
		Label lblType;
		Button btnDelete;
		ComboBox cbPolarity;
		TableLayoutPanel tableLayoutPanel;
		readonly int _intBaseWidth;
		CheckBox cbMatchCase;
		CheckBox cbIgnoreAccents;
		Container components = null;

		#endregion
		#region Methods

		/// <summary>
		/// A filter with no Owner counts as new, so Delete is hidden and Add takes Delete's place.
		/// Otherwise Update sits 4 pixels left of Delete: with Delete at 316 and width 75, Update
		/// goes to 316 - 75 - 4 = 237.
		/// </summary>
		private void CheckButtons()
		{
			//Add (Not Delete)

			if (this._filtEdit == null || this._filtEdit.Owner == null)
			{
				btnDelete.Visible = false;
				btnUpdate.Text = "Add";
				btnUpdate.Left = btnDelete.Left;

				//Delete (Not Add)
			}
			else
			{
				btnDelete.Visible = true;
				btnUpdate.Text = "Update";
				btnUpdate.Left = btnDelete.Left - btnUpdate.Width - 4;
			}
		}

		/// <summary>
		/// Blank is always offered first once a column is chosen. Boolean columns get only Blank,
		/// strings get text comparisons, and Date and numeric types get range comparisons. The case
		/// and accent boxes are enabled only for strings, disabled for range types, and left as
		/// they were for Boolean.
		/// </summary>
		private void FillComparisons()
		{
			var elcComparison = new ListEntryCollection();

			this._bUpdateingFilter = true;

			if (Column != null)
			{
				elcComparison.Add(new ListEntry(Filter.Comparison.Blank));

				switch (Column.ColumnType)
				{
					case Column.StorageType.Boolean:
						break;

					case Column.StorageType.String:
						elcComparison.Add(new ListEntry(Filter.Comparison.EqualTo));
						elcComparison.Add(new ListEntry(Filter.Comparison.NotEqualTo));
						elcComparison.Add(new ListEntry(Filter.Comparison.Contains));
						elcComparison.Add(new ListEntry(Filter.Comparison.StartsWith));
						elcComparison.Add(new ListEntry(Filter.Comparison.EndsWith));
						cbMatchCase.Enabled = true;
						cbIgnoreAccents.Enabled = true;
						break;

					case Column.StorageType.Date:

					case Column.StorageType.Int16:
					case Column.StorageType.Int32:
					case Column.StorageType.Int64:
					case Column.StorageType.Indexed:
					case Column.StorageType.Decimal:
					case Column.StorageType.Double:
						elcComparison.Add(new ListEntry(Filter.Comparison.LessThan));
						elcComparison.Add(new ListEntry(Filter.Comparison.GreaterThan));
						elcComparison.Add(new ListEntry(Filter.Comparison.Between));
						cbMatchCase.Enabled = false;
						cbIgnoreAccents.Enabled = false;
						break;

					default:
						break;
				}
			}

			cbComparison.DataSource = elcComparison;
			cbComparison.DisplayMember = "Name";
			cbComparison.ValueMember = "Value";

			this._bUpdateingFilter = false;
		}

		/// <summary>
		/// The value is the filter's Invert flag: false for "Is/Does", true for the negated form.
		/// </summary>
		private void FillPolarity()
		{
			var elcPolarity = new ListEntryCollection();

			elcPolarity.Add(new ListEntry("Is/Does", false));
			elcPolarity.Add(new ListEntry("Is/Does Not", true));

			cbPolarity.DataSource = elcPolarity;
			cbPolarity.DisplayMember = "Name";
			cbPolarity.ValueMember = "Value";
		}
		/// <summary>
		/// Disposes the old editors, then makes new ones of the column's cell editor type and
		/// places them in the table. For an Int32 column with Between, the form grows by 40 +
		/// lblAnd.Width + 40. With one editor, that editor spans columns 3 to 5 and the form grows
		/// by the width alone.
		/// </summary>
		private void CreateControls()
		{
			int intWidth = 100;

			//Remove Previous Controls
			if (this._cntlValueLower != null)
			{
				tableLayoutPanel.Controls.Remove(this._cntlValueLower);
				this._cntlValueLower.Dispose();
				this._cntlValueLower = null;
			}

			if (this._cntlValueUpper != null)
			{
				tableLayoutPanel.Controls.Remove(this._cntlValueUpper);
				this._cntlValueUpper.Dispose();
				this._cntlValueUpper = null;
			}

			if (Column != null)
			{
				//New Controls
				var Type_Editor = CellEditor.GetEditorType(Column);

				switch (Column.ColumnType)
				{
					case Column.StorageType.String:
					case Column.StorageType.Boolean:
						//Lower only
						this._cntlValueLower = (Control)Activator.CreateInstance(Type_Editor);
						break;

					case Column.StorageType.Date:

					case Column.StorageType.Int16:
					case Column.StorageType.Int32:
					case Column.StorageType.Int64:
					case Column.StorageType.Indexed:
					case Column.StorageType.Decimal:
					case Column.StorageType.Double:

						//Lower
						this._cntlValueLower = (Control)Activator.CreateInstance(Type_Editor);

						if (IsBetween)
						{
							//Upper
							this._cntlValueUpper = (Control)Activator.CreateInstance(Type_Editor);
						}
						else
						{
							// Only a single date value gets a check box, so that value can be left
							// unset.
							if(this._cntlValueLower is System.Windows.Forms.DateTimePicker dateTimePicker)
							{
								dateTimePicker.ShowCheckBox = true;
							}
						}
						break;
				}

				//Width
				switch (Column.ColumnType)
				{
					case Column.StorageType.Boolean:
						intWidth = 40;
						break;

					case Column.StorageType.Date:
						intWidth = 80;
						break;

					case Column.StorageType.String:
						intWidth = 80;
						break;

					case Column.StorageType.Int16:
					case Column.StorageType.Int32:
						intWidth = 40;
						break;

					case Column.StorageType.Int64:
					case Column.StorageType.Indexed:
					case Column.StorageType.Decimal:
					case Column.StorageType.Double:
						intWidth = 40;
						break;
				}
			}

			//Configure
			int intOverall = 0;

			if (this._cntlValueLower != null)
			{
				this._cntlValueLower.Dock = DockStyle.Fill;
				this._cntlValueLower.Margin = new Padding(3);
				this._cntlValueLower.AutoSize = true;
				ConfigEditor(this._cntlValueLower);
				tableLayoutPanel.Controls.Add(this._cntlValueLower, 3, 2);

				if (this._cntlValueUpper != null)
				{
					lblAnd.Visible = true;
					this._cntlValueUpper.Dock = DockStyle.Fill;
					this._cntlValueUpper.Margin = new Padding(3);
					this._cntlValueUpper.AutoSize = true;
					ConfigEditor(this._cntlValueUpper);
					tableLayoutPanel.Controls.Add(this._cntlValueUpper, 5, 2);

					intOverall += intWidth;
					intOverall += lblAnd.Width;
				}
				else
				{
					tableLayoutPanel.SetColumnSpan(this._cntlValueLower, 3);
					lblAnd.Visible = false;
				}

				// Tab order is worked out again because the new editors are not yet in the
				// sequence.
				var tomMain = new TabOrderManager(this);
				tomMain.SetTabOrder(TabOrderManager.TabScheme.AcrossFirst);

				intOverall += intWidth;
			}

			this.Width = this._intBaseWidth + intOverall;
		}

		/// <summary>
		/// Only controls that implement ICellEditor are initialised, and only while a column is
		/// selected.
		/// </summary>
		private void ConfigEditor(Control cntConfig)
		{
			ICellEditor cde = cntConfig as ICellEditor;

			if (cde != null && Column != null)
			{
				cde.Initialise(this, this.Font, Column);
				cntConfig.TabStop = true;
				cntConfig.ReplaceAllDefaultFonts();
			}
		}

		/// <summary>
		/// Casts SelectedValue directly, so it needs the comparison list to have been filled.
		/// </summary>
		private bool IsBetween
		{
			get
			{
				if ((Filter.Comparison)cbComparison.SelectedValue == Filter.Comparison.Between)
				{
					return true;
				}
				else
				{
					return false;
				}
			}
		}

		/// <summary>
		/// Runs with the update flag set, so selecting a comparison does not rebuild the editors.
		/// The editors are rebuilt here only after the comparison is chosen, because Between
		/// decides whether an upper editor exists. A null filter resets everything to defaults:
		/// first comparison, empty values, case matching on and accents off.
		/// </summary>
		private void FilterToControls(Filter filtNew, bool bIncludeType)
		{
			this._bUpdateingFilter = true;

			//'And' Polarity
			cbPolarity.SelectedValue = filtNew != null && filtNew.Invert;

			if (filtNew != null)
			{
				// Select the correct comparison
				if (bIncludeType)
				{
					cbComparison.SelectedValue = filtNew.Type;

					// If the saved type is not offered for this column, the first entry (Blank) is
					// used.
					if (cbComparison.SelectedValue == null)
					{
						cbComparison.SelectedIndex = 0;
					}
				}

				// Set up the editors
				CreateControls();

				//Set the values
				SetValue(this._cntlValueLower, filtNew.ValueOne);
				SetValue(this._cntlValueUpper, filtNew.ValueTwo);

				cbMatchCase.Checked = filtNew.MatchCase;
				cbIgnoreAccents.Checked = filtNew.IgnoreAccents;
			}
			else
			{
				cbComparison.SelectedIndex = 0;
				CreateControls();
				SetValue(this._cntlValueLower, null);
				SetValue(this._cntlValueUpper, null);
				cbMatchCase.Checked = true;
				cbIgnoreAccents.Checked = false;
			}

			if (cbComparison.SelectedValue == null)
			{
				cbComparison.SelectedIndex = 0;
			}

			this._bUpdateingFilter = false;
		}

		/// <summary>
		/// Returns null when there is no lower editor, meaning no column is selected; the upper
		/// value is null unless Between made a second editor.
		/// </summary>
		private Filter ControlsToFilter()
		{
			if (this._cntlValueLower != null)
			{
				return new Filter(
					(Filter.Comparison)cbComparison.SelectedValue,
					GetValue(this._cntlValueLower),
					GetValue(this._cntlValueUpper),
					(bool)cbPolarity.SelectedValue,
					cbMatchCase.Checked,
					cbIgnoreAccents.Checked);
			}
			else
			{
				return null;
			}
		}

		/// <summary>
		/// Only a plain EditorText, not a subclass of it, is given the column's edit-formatted text
		/// instead of the raw value.
		/// </summary>
		private void SetValue(Control cntlTarget, object objSource)
		{
			if (cntlTarget is ICellEditor cde && this.Column != null)
			{
				if (cntlTarget is EditorText)
				{
					if (!cntlTarget.GetType().IsSubclassOf(typeof(EditorText)))
					{
						objSource = Column.FormatValueForEdit(objSource);
					}
				}

				cde.CellValue = objSource;
			}
		}

		/// <summary>
		/// Returns null for a missing editor, a missing column, or a value the column cannot
		/// convert.
		/// </summary>
		private object GetValue(Control cntlTarget)
		{
			object objRes = null;

			if (cntlTarget is ICellEditor cde && this.Column != null && this.Column.TryConvertType(cde.CellValue, out object objConverted))
			{
				objRes = objConverted;
			}

			return objRes;
		}

		/// <summary>
		/// Passes the help request to the owner only when the owner is a Form_Main; otherwise it
		/// does nothing.
		/// </summary>
		private void ShowHelp(Control cntrlSource, string strHelpID)
		{
			Form_Main frmMain = Owner as Form_Main;

			if (frmMain != null)
			{
				frmMain.Help_Required(this);
			}
		}

		#endregion
	}

}
