/*
 * Dialog that gathers the options for splitting rows: which rows, which column, the separator, and
 * how new rows are filled. The caller sets Columns before showing it and reads SelectedRows,
 * SplitColumn, SplitOn and CopyNew afterwards. Load restores the separator, its class and the copy
 * choice from user settings, and the Split button writes them back. Changing the column or
 * separator calls UpdateGUI, which enables Split only while the separator text is non-empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using WelmeLio.Core.DynamicTable.ReportSource;
using WelmeLio.Core.DynamicTable.Interfaces;
using WelmeLio.Core.Text.Splitter.Interface;
using WelmeLio.Core.Forms.Extensions;
using WelmeLio.Core.Forms.Windows;

namespace WelmeLio.Editor.WinGUI.Forms.EditJob
{
	public partial class Form_RowSplit : Form
	{
		IColumnCollection _ccSource;
		/// <summary>
		/// Set while one row-action handler changes the other radio button, so the nested
		/// CheckedChanged call returns at once instead of bouncing back.
		/// </summary>
		bool _bDeBounce = false;

		public Form_RowSplit()
			{
			InitializeComponent();

			TabOrderManager tabom = new TabOrderManager(this);

			tabom.AddControlAction(ControlExtensions.EnableDoubleBuffering);
			tabom.AddControlAction(ControlExtensions.ReplaceDefaultFont);

			tabom.SetTabOrder(TabOrderManager.TabScheme.AcrossThenDown);
			}

		//------------------------------------------------------------------------------
		// Public properties

		public IColumnCollection Columns
			{
			get
				{
				return _ccSource;
				}
			set
				{
				// Assigning the same collection again does nothing; otherwise the old binding is
				// cleared before the new one is attached.
				if(!Object.Equals(_ccSource, value))
					{
					if(_ccSource != null)
						{
						// Detach data source
						cbSplitColumn.DataSource = null;
						}

					_ccSource = value;

					if(_ccSource != null)
						{
						// The combo box is bound to this new list, so columns added to the
						// collection later only appear after Columns is set to a different
						// collection.
						List<Column> ColumnSet = _ccSource.ToList();

						// Attach data source
						cbSplitColumn.DisplayMember = "Name";
						cbSplitColumn.DataSource = ColumnSet;
						}
					}
				}
			}

		public bool SelectedRows
			{
			get
				{
				return rbRowsSelected.Checked;
				}
			set
				{
				rbRowsSelected.Checked = value;
				}
			}

		public Column SplitColumn
			{
			get
				{
				// The cast of a null SelectedItem gives null when no column is chosen.
				return (Column)cbSplitColumn.SelectedItem;
				}
			set
				{
				cbSplitColumn.SelectedItem = value;
				}
			}
		
		public ISplitterToken SplitOn
			{
			get
				{
				// Each read builds a new splitter from the control's current separator text and
				// class.
				return tbSplitOn.CreateSplitter();
				}
			}

		public bool CopyNew
			{
			get
				{
				return rbRowActionCopy.Checked;
				}
			}

		//------------------------------------------------------------------------------
		// Event handlers

		void Form_RowSplit_Load(object sender, EventArgs e)
			{
			Settings_Load();
			}

		void Form_RowSplit_FormClosing(object sender, FormClosingEventArgs e)
			{
			}

		void btnDone_Click(object sender, EventArgs e)
			{
			Settings_Save();
			}

		void cbSplitColumn_SelectedIndexChanged(object sender, EventArgs e)
			{
			UpdateGUI();
			}

		void tbSplitOn_TextChanged(object sender, EventArgs e)
			{
			UpdateGUI();
			}

		void rbRowActionCopy_CheckedChanged(object sender, EventArgs e)
			{
			if(_bDeBounce) return;

			_bDeBounce = true;

			rbRowActionEmpty.Checked = !rbRowActionCopy.Checked;

			_bDeBounce = false;
			}

		void rbRowActionEmpty_CheckedChanged(object sender, EventArgs e)
			{
			if(_bDeBounce) return;

			_bDeBounce = true;

			rbRowActionCopy.Checked = !rbRowActionEmpty.Checked;

			_bDeBounce = false;
			}

		//------------------------------------------------------------------------------
		// Private methods

		void UpdateGUI()
			{
			// Example: clearing the separator box disables Split; typing "," enables it again.
			bool bEnabled = !String.IsNullOrEmpty(tbSplitOn.Text);

			btnDone.Enabled = bEnabled;
			}

		void ShowHelp(Control cntrlSource, string strHelpID)
			{
			Form_Main formMain = Owner as Form_Main;

			if(formMain != null)
				{
				formMain.Help_Required(this);
				}
			}

		void Settings_Load()
			{
			var setDialog = ExecutionContext.Current.UserSettings.AddPath(@"Dialog\RowSplit");

			// The stored separator, or ";" when none is stored, replaces the "," set in the
			// designer.
			tbSplitOn.SeparatorText = setDialog.GetValue<string>("SplitOn", ";");
			tbSplitOn.SeparatorClass = setDialog.GetValue<Controls.Control_Splitter.Class>("SplitClass", WelmeLio.Editor.WinGUI.Controls.Control_Splitter.Class.Text);

			// A false default unchecks Copy, and its handler then checks "Leave empty".
			rbRowActionCopy.Checked = setDialog.GetValue<bool>("CopyNew", false);
			}

		void Settings_Save()
			{
			var setDialog = ExecutionContext.Current.UserSettings.AddPath(@"Dialog\RowSplit");

			// These keys must match the ones read in Settings_Load.
			setDialog["SplitOn"] = tbSplitOn.SeparatorText;
			setDialog["SplitClass"] = tbSplitOn.SeparatorClass;

			setDialog["CopyNew"] = rbRowActionCopy.Checked;
			}

		}
}
