/*
 * A wizard page for fixed-width text export that measures each column's character width on a
 * background task and lets the user override the output width per column. When the page is shown,
 * it builds one editor row per source column, starts a scan if no result is held, and fills the
 * editors. A timer polls the scan's progress until the result is marshalled back to the UI thread,
 * which clears the running-scan handle and reloads the editors. CharWidths merges scanned widths,
 * an optional one-character spacer and the user's edits, and CreateProcessor hands that merge to
 * the fixed-width export processor.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Globalization;
using WelmeLio.Core.DynamicTable.DataOperation.Interfaces;
using WelmeLio.Core.DynamicTable.DataOperation.Output;
using WelmeLio.Core.DynamicTable.ReportSource;
using WelmeLio.Core.DynamicTable.Extensions;
using WelmeLio.Core.DynamicTable.Interfaces;
using WelmeLio.Core.Forms.Dialogs.Wizard;
using WelmeLio.Core.Settings;
using WelmeLio.Core.Architecture.Threading.Background;


namespace WelmeLio.Editor.WinGUI.Wizards.ExportWizard
{
	public partial class Page22ConfigFixed : UserControl, IWizardPage
	{
		/// <summary>
		/// User adjustments; a width typed as the one shown (scanned, plus the spacer) is cleared, not kept.
		/// </summary>
		private readonly ColumnCharWidthCollection  _columnCharWidthsEdited = new ColumnCharWidthCollection();
		/// <summary>
		/// Buffer reused by CharWidths: each get clears and refills it, so a caller still holding
		/// an earlier result will see it change.
		/// </summary>
		private readonly ColumnCharWidthCollection  _columnCharWidthsReturn = new ColumnCharWidthCollection();
		/// <summary>
		/// Result of the last completed scan. Null means there is no usable result yet, after a
		/// rescan, or after a source change that added a column. In those cases
		/// MeasureColumnWidths_Start will begin a new scan.
		/// </summary>
		private          ColumnCharWidthCollection  _columnCharWidthsScanned;
		/// <summary>
		/// Handle of the running background scan. It becomes null when MeasureColumnWidths_Sync
		/// delivers a result or when the scan is abandoned, and the timer treats null as "scan
		/// finished".
		/// </summary>
		private          IMonitored                 _monitored;
		/// <summary>
		/// Set while WidthEditors_Load writes NumericUpDown values, so those writes are not
		/// recorded as user edits.
		/// </summary>
		private          bool                       _bLoading;


		public Page22ConfigFixed()
		{
			InitializeComponent();

			// Lets a scan that is still running be abandoned when the page is disposed.
			Disposed += Page22ConfigFixed_Disposed;
		}


		private void Page22ConfigFixed_Disposed(object sender, EventArgs e)
		{
			Disposed -= Page22ConfigFixed_Disposed;

			if (_monitored != null)
			{
				_monitored.Abandon();
				_monitored = null;
			}
		}


		public ColumnCharWidthCollection CharWidths
		{
			get
			{
				// Order matters: scanned widths go first, then the spacer is added to all of them,
				// then the user's edits go last, after the spacer.
				_columnCharWidthsReturn.Clear();
				_columnCharWidthsReturn.Add(_columnCharWidthsScanned);

				if (cbIncludeSpacer.Checked) _columnCharWidthsReturn.AddToAll(1); // This is the character between the two columns.
				_columnCharWidthsReturn.Add(_columnCharWidthsEdited);

				return _columnCharWidthsReturn;
			}
		}


		#region IExportPage Members

		public IExportProcessor CreateProcessor(IExportTextStorage exportStorage, bool bExtraLine)
		{
			// CharWidths is read when the processor is created, so it takes the scan result and
			// edits current at that moment.
			return new ExportProcessorFixedWidth(exportStorage, CharWidths)
				   {
					   AddExtraLine = bExtraLine,
					   UseDataFormat = true
				   };
		}
		#endregion

		#region IWizardPage Members

		public int PageID
		{
			get { return 22; }
		}

		public bool Persist
		{
			get { return true; }
		}

		public Type GetPreviousPage ()
		{
			return typeof (Page1Destination);
		}

		public bool CanProceed ()
		{
			return true;
		}

		public Type GetNextPage ()
		{
			// Only text targets with file storage have a following page; every other combination
			// returns null.
			switch (WizardForm.DestinationPage.Target)
			{
				case FormExportWizard.ExportTarget.TextSeparated:
				case FormExportWizard.ExportTarget.TextFixedWidth:
					switch (WizardForm.DestinationPage.Storage)
					{
						case FormExportWizard.ExportStorage.File: return typeof (Page31ConfigFile);
					}
					break;
			}

			return null;
		}

		public string GetTitle()
		{
			return "Step Two - Set the Column Widths";
		}
		public string MakeProse()
		{
			return "Edit the width of the output columns (if needed) below.";
		}

		public void OnInitialise()
		{
			Setting settings = ExecutionContext.Current.UserSettings.AddPath(@"Dialog\Export");

			// Defaults to false when nothing is saved, overriding the designer's checked state. If
			// the state changes, CheckedChanged reloads the editors, which does nothing before any
			// editor carries a Column tag.
			cbIncludeSpacer.Checked = settings.GetValue("IncludeSpacer", false);
		}

		public void OnShow()
		{
			// Order: create the editors only if none exist, start a scan only if none is running
			// or held, then show any held result and edits. The numeric editors stay disabled
			// until this load enables them.
			WidthEditors_Create(false);
			MeasureColumnWidths_Start();

			WidthEditors_Load();

			// SourceChanged is only handled while the page is shown; OnHide unsubscribes.
			WizardForm.SourceChanged += WizardForm_SourceChanged;
		}
		public void OnHide()
		{
			WizardForm.SourceChanged -= WizardForm_SourceChanged;
		}
		public void OnDestroy()
		{
			Setting settings = ExecutionContext.Current.UserSettings.AddPath(@"Dialog\Export");

			// Saves the spacer choice under the same settings path that OnInitialise reads.
			settings["IncludeSpacer"] = cbIncludeSpacer.Checked;
		}
		#endregion


		private void Page22ConfigFixed_Load(object sender, EventArgs e)
		{

		}
		private void cbIncludeSpacer_CheckedChanged(object sender, EventArgs e)
		{
			// The shown output widths move by one when the spacer is toggled; edited widths are
			// not changed.
			WidthEditors_Load();
		}
		private void llblResetWidths_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			_columnCharWidthsEdited.Clear();
			WidthEditors_Load();
		}
		private void llblReScan_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// Dropping the result lets MeasureColumnWidths_Start begin a new scan. Until it
			// finishes, the load shows 0 for scanned widths that have no edit.
			_columnCharWidthsScanned = null;
			MeasureColumnWidths_Start();
			WidthEditors_Load();
		}
		private void nudColumnWidthEdit_ValueChanged(object sender, EventArgs e)
		{
			if (_bLoading) return; // ignore when loading.

			NumericUpDown control = sender as NumericUpDown;
			if (control == null) return;

			Column column = control.Tag as Column;
			if (column == null) return;

			int nWidth = (int)control.Value;
			// Example: scanned 10 with the spacer on shows 11, so typing 11 stores 0 rather than a
			// real override.
			if (_columnCharWidthsScanned != null && _columnCharWidthsScanned[column] + (cbIncludeSpacer.Checked ? 1 : 0) == nWidth)
			{
				nWidth = 0; // if same as shown then clear the adjusted width
			} // if

			_columnCharWidthsEdited[column] = nWidth;
		}

		private void timScanProgress_Tick(object sender, EventArgs e)
		{
			if (_monitored == null)
			{
				// A null handle means the scan has ended, so the bar is emptied, the timer stops
				// itself and rescanning is allowed again.
				pbScanWidths.Minimum = 0;
				pbScanWidths.Maximum = 0;
				pbScanWidths.Value = 0;
				lblScanWidths.Text = @"Widths Scanned";

				timScanProgress.Enabled = false;
				llblReScan.Enabled = true;
				return;
			} // if

			pbScanWidths.Minimum = 0;
			// While a scan runs, the bar follows the monitored task's position, and rescanning is
			// blocked.
			pbScanWidths.Maximum = _monitored.TaskSize;
			pbScanWidths.Value = _monitored.TaskPosition;
			lblScanWidths.Text = @"Scaning Widths ...";

			llblReScan.Enabled = false;
		}
		private void WizardForm_SourceChanged(object sender, EventArgs e)
		{
			if (_monitored != null)
			{
				// The running scan belongs to the old source, so it is abandoned before editors
				// are rebuilt.
				_monitored.Abandon();
				_monitored = null;
			} // if

			if (Visible)
			{
				// A held scan result survives only if every new column is in it;
				// WidthEditors_Create nulls it otherwise.
				WidthEditors_Create(true);
				MeasureColumnWidths_Start();
				WidthEditors_Load();
			}
			else
			{
				// When hidden, the editors are removed, so OnShow's WidthEditors_Create(false)
				// rebuilds them for the new source.
				WidthEditors_Clear();
			} // else
		}


		/// <summary>
		/// Null when the page is not hosted by a FormExportWizard.
		/// </summary>
		private FormExportWizard WizardForm { get { return ParentForm as FormExportWizard; } }


		/// <summary>
		/// Create a textbox with scanned width and Numeric with the adjusted width.
		/// </summary>
		/// <param name="bForce">Deletes any editors before creating new editors. Else, editors are created only if none exist yet.</param>
		private void WidthEditors_Create(bool bForce)
		{
			if (bForce) WidthEditors_Clear();

			// A count of 3 means only the three heading labels remain, i.e. no editors exist. A
			// source with no columns gets no rows.
			if (pnlColumnWidths.Controls.Count == 3 && WizardForm.GetExportSource().Columns.Count > 0)
			{
				const int nGap = 4;
				pnlColumnWidths.SuspendLayout();

				int nMargin = 0; // scrollbar is automatic. No margin needed.

				// Rows are stacked below the headings, each one placed a text box height plus 4
				// pixels under the previous row.
				int nY = lblHeadColumn.Bottom + nGap;
				foreach (Column column in WizardForm.GetExportSource().Columns)
				{
					// Column name
					TextBox tbName = new TextBox();
					tbName.Name = @"tbColName" + column.Ordinal;
					tbName.Text = column.Name;
					tbName.ReadOnly = true;
					tbName.Location = new System.Drawing.Point(lblHeadColumn.Location.X - nMargin, nY);
					tbName.Size = new System.Drawing.Size(lblHeadColumn.Size.Width, 12);
					tbName.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
					pnlColumnWidths.Controls.Add(tbName);
					// Measured Width
					TextBox tbWidth = new TextBox();
					tbWidth.Name = @"tbColWidth" + column.Ordinal;
					tbWidth.Text = "-";
					tbWidth.ReadOnly = true;
					tbWidth.Location = new System.Drawing.Point(lblWidthScaned.Location.X - nMargin, nY);
					tbWidth.Size = new System.Drawing.Size(lblWidthScaned.Size.Width, 12);
					tbWidth.Anchor = AnchorStyles.Top | AnchorStyles.Right;
					// The Column tag is how WidthEditors_Load and the ValueChanged handler find
					// the column for a control; the name text box has no tag, so the load skips
					// it.
					tbWidth.Tag = column;
					pnlColumnWidths.Controls.Add(tbWidth);
					// Output Width
					NumericUpDown nudWidth = new NumericUpDown();
					nudWidth.Name = @"nudColWidth" + column.Ordinal;
					nudWidth.Value = 0;
					nudWidth.Minimum = 0;
					nudWidth.Maximum = 4000;
					// Disabled until WidthEditors_Load gives it a value.
					nudWidth.Enabled = false;
					nudWidth.Location = new System.Drawing.Point(lblWidthOutput.Location.X - nMargin, nY);
					nudWidth.Size = new System.Drawing.Size(lblWidthOutput.Size.Width, 12);
					nudWidth.Anchor = AnchorStyles.Top | AnchorStyles.Right;
					nudWidth.Tag = column;
					nudWidth.ValueChanged += nudColumnWidthEdit_ValueChanged;
					pnlColumnWidths.Controls.Add(nudWidth);

					nY += tbWidth.Height + nGap;

					// ensure all of the measured widths apply to the current columns
					if (_columnCharWidthsScanned != null && !_columnCharWidthsScanned.Contains(column))
					{
						_columnCharWidthsScanned = null;
					} // if
				} // foreach

				pnlColumnWidths.ResumeLayout(true);
			} // if
		}
		private void WidthEditors_Clear()
		{
			// Controls are collected first and removed afterwards, so the Controls collection is
			// not changed while it is being enumerated.
			Stack<Control> lstDelete = new Stack<Control>();
			foreach (Control control in pnlColumnWidths.Controls)
			{
				if (control is Label) continue; // do not delete headings
				if (control is NumericUpDown) ((NumericUpDown)control).ValueChanged += nudColumnWidthEdit_ValueChanged;

				lstDelete.Push(control);
			} // foreach

			pnlColumnWidths.SuspendLayout();
			while (lstDelete.Count > 0)
				pnlColumnWidths.Controls.Remove(lstDelete.Pop());
			pnlColumnWidths.ResumeLayout(false);
		}
		private void WidthEditors_Load ()
		{
			_bLoading = true;

			foreach (Control control in pnlColumnWidths.Controls)
			{
				Column column = control.Tag as Column;

				if (column != null)
				{
					// Without a scan result, both values start at 0.
					int nWidthScanned = 0;
					int nWidthAdjusted = 0;

					if (_columnCharWidthsScanned != null)
					{
						nWidthScanned = _columnCharWidthsScanned[column];
						nWidthAdjusted = nWidthScanned;

						// Example: scanned 10 with the spacer on gives 11.
						if (cbIncludeSpacer.Checked) nWidthAdjusted += 1; // add one for character not included in scanned value.
					} // if

					if (_columnCharWidthsEdited.Contains(column))
					{
						// An edited entry, when present, replaces the computed output width.
						nWidthAdjusted = _columnCharWidthsEdited[column];
					} // if

					if (control is TextBox) control.Text = nWidthScanned.ToString(CultureInfo.InvariantCulture);
					if (control is NumericUpDown)
					{
						((NumericUpDown)control).Value = nWidthAdjusted;
						control.Enabled = true;
					} // if
				} // if
			} // foreach

			_bLoading = false;
		}


		public struct MeasureColumnWidthParams
		{
			public ICellSource  CellSource;
			public bool         IncludeHeaders;
		}
		private void MeasureColumnWidths_Start()
		{
			// A new scan starts only when none is running and no result is held. The timer runs
			// exactly while a scan handle exists.
			if (_monitored == null && _columnCharWidthsScanned == null)
			{
				MeasureColumnWidthParams param = new MeasureColumnWidthParams();
				param.CellSource = WizardForm.GetExportSource();
				param.IncludeHeaders = WizardForm.IncludeColumns;

				// The parameters are copied into a struct, so the background task reads the source
				// and the header flag captured here.
				_monitored = ExecutionContext.Current.BackgroundTasks.StartCallback<MeasureColumnWidthParams>(MeasureColumnWidths_Async, param);
			} // if

			timScanProgress.Enabled = (_monitored != null);
		}
		private void MeasureColumnWidths_Async(IMonitor monitor, MeasureColumnWidthParams columnWidthParams)
		{
			ColumnCharWidthCollection columnCharWidths = new ColumnCharWidthCollection();
			// Progress is counted in rows.
			monitor.Initialise(columnWidthParams.CellSource.Rows.Count);

			// Set initial width as the size of the header
			if (columnWidthParams.IncludeHeaders)
			{
				for (int i = 0; i < columnWidthParams.CellSource.Columns.Count; ++i)
				{
					Column column = columnWidthParams.CellSource.Columns[i];

					string sHeader = column.Name;
					// Header lengths set the starting width, so a column is never narrower than
					// its name when headers are exported.
					columnCharWidths.AddExpand(column, sHeader.Length);
				} // for
			} // if

			// Set width by growing width to the value needed for a value.
			for (int nRow = 0; nRow < columnWidthParams.CellSource.Rows.Count && monitor.IsExecuting(); nRow++)
			{
				// The row loop stops between rows once the monitor no longer executes. Each cell
				// is formatted as it is displayed, and its length grows the width; e.g. "7" then
				// "123" gives 3.
				for (int nCol = 0; nCol < columnWidthParams.CellSource.Columns.Count; nCol++)
				{
					Column column = columnWidthParams.CellSource.Columns[nCol];
					string sForm = column.FormatValueForDisplay(columnWidthParams.CellSource[nRow, nCol]);
					columnCharWidths.AddExpand(column, sForm.Length);
				} // for

				// Reports the number of rows finished so far, matching the task size given to
				// Initialise.
				monitor.UpdateProgress(nRow + 1);
			} // for

			// Switch back to UI thread to apply updated values
			if (monitor.IsExecuting())
			{
				// An abandoned scan never delivers its result.
				MeasureColumnWidths_Sync(columnCharWidths);
			} // if
		}
		private void MeasureColumnWidths_Sync(ColumnCharWidthCollection columnCharWidths)
		{
			// Called from the background task, so it re-enters itself on the UI thread before
			// touching fields or controls.
			if (InvokeRequired) { Invoke(new Action<ColumnCharWidthCollection>(MeasureColumnWidths_Sync), columnCharWidths); return; }

			// Clearing the handle makes the next timer tick finish the progress display.
			_monitored = null;
			_columnCharWidthsScanned = columnCharWidths;
			WidthEditors_Load();
		}


	}
}
