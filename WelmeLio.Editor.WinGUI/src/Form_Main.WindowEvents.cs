/*
 * Runs the main editor window's lifecycle and routes its window, timer, menu and view events. The
 * constructor builds the task coordinator, command broker and clipboard monitor before the
 * initialisation calls run. Load restores settings, hooks the broker's command events and starts
 * the timers; closing prompts to save, then saves settings and unhooks those events. The GUI timer
 * polls the open file and rebuilds the copy-format and external-editor dropdowns only when their
 * shared change counters move. Dynamic menu items are registered with
 * CommandBroker.SourceControls, which binds each one to a command type and parameters, and are
 * unregistered before their dropdown is cleared.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

using Editor.Shared.FormatList;
using WelmeLio.ApplicationCore.Common.Local;
using WelmeLio.ApplicationCore.Forms.SettingsSpecialised;
using WelmeLio.Core.DynamicTable.ReportSource;
using WelmeLio.Core.Forms.Background;
using WelmeLio.Core.Forms.CommandStructure;
using WelmeLio.Core.Forms.CommandStructure.Commands;
using WelmeLio.Core.Forms.CommandStructure.Events;
using WelmeLio.Core.Forms.CommandStructure.Interfaces;
using WelmeLio.Core.Forms.Extensions;
using WelmeLio.Core.Forms.Windows;
using WelmeLio.Core.Text;
using WelmeLio.Core.Text.Extensions;
using WelmeLio.Editor.WinGUI.Code.Document;
using WelmeLio.Editor.WinGUI.CommandFrame.Commands;
using WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdsMain;
using WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdsView;
using WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdsView.CellEdit;
using WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdsViewFilter;
using WelmeLio.Editor.WinGUI.ControlsView;
using WelmeLio.Editor.WinGUI.Events;
using WelmeLio.Editor.WinGUI.Forms;
using WelmeLio.Editor.WinGUI.Properties;
using WelmeLio.Windows.API.Helper;

namespace WelmeLio.Editor.WinGUI
{	
	public partial class Form_Main : Form
	{		
		/// <summary>
		/// The coordinator, broker, jumpblock and clipboard monitor are created before Initialize,
		/// InitializeCommands and Help_Open run, so those calls find the fields set; the
		/// coordinator itself is only enabled at the end of Form_Main_Load.
		/// </summary>
		public Form_Main()
		{
			this.InitializeComponent();

			//Setup task background system
			_taskCoordinator = new TaskCoordinator(this);
			// A new delegate instance is passed here and another in Form_Main_Disposed; removal
			// still matches because delegate equality compares target and method, not the
			// instance.
			_taskCoordinator.TaskStarted += new TaskChangeEventHandler(this.TaskCoordinator_TaskStarted);
			_taskCoordinator.TaskComplete += new TaskChangeEventHandler(this.TaskCoordinator_TaskComplete);
			
			//Setup command broker
			_cmdBroker = new CommandBroker(this);

			//Setup command jumpblocks
			_jumpblockBigUpdate = new CommandJumpblock<bool>();

			//Setup clipboard monitor
			_clipboardMonitor = new ClipboardMonitor();
			// Unsubscribed in Form_Main_Disposed before the monitor is disposed.
			_clipboardMonitor.ClipboardChanged += this._clipboardMonitor_ClipboardChanged;

			//Initialize
			this.Initialize();
			this.InitializeCommands();		
			this.Help_Open();
			
			//Misc
			TabOrderManager orderManager = new TabOrderManager(this);
			// Both control actions are registered before SetTabOrder runs with the across-first
			// scheme.
			orderManager.AddControlAction(ControlExtensions.EnableDoubleBuffering);
			orderManager.AddControlAction(ControlExtensions.ReplaceDefaultFont);
			orderManager.SetTabOrder(TabOrderManager.TabScheme.AcrossFirst);	
			
			// Hooked last; the handler unhooks itself when it runs.
			this.Disposed += this.Form_Main_Disposed;
		}

		/// <summary>
		/// Adds WS_EX_COMPOSITED so Windows paints the window and all its children bottom-to-top
		/// with double buffering; when the environment reports Wine the style is left off and the
		/// base parameters are returned unchanged.
		/// </summary>
		protected override CreateParams CreateParams
		{
			get
            {
				CreateParams cpCreate = base.CreateParams;

				//double buffering
				if (ExecutionContext.Current.EnvironmentInformation.OSName != EnvironmentInformation.BrandName.Wine)
				{
					cpCreate.ExStyle |= (int)dwExStylePublic.WS_EX_COMPOSITED;
				}

				return (cpCreate);
			}
		}
		
		/// <summary>
		/// Tears down what the constructor built. Each field is set to null after Dispose, so later
		/// null checks on _taskCoordinator and _clipboardMonitor skip the disposed objects.
		/// </summary>
		private void Form_Main_Disposed(object sender, EventArgs e)
		{
            this.Disposed -= this.Form_Main_Disposed;

            //Destroy background tasks
            {
				_taskCoordinator.TaskStarted -= new TaskChangeEventHandler(this.TaskCoordinator_TaskStarted);
				_taskCoordinator.TaskComplete -= new TaskChangeEventHandler(this.TaskCoordinator_TaskComplete);
				if (_taskCoordinator != null)
				{
					_taskCoordinator.Dispose();
					_taskCoordinator = null;
				}
			}

			//Destroy clipboard monitor
            if (_clipboardMonitor != null)
			{
				_clipboardMonitor.ClipboardChanged -= this._clipboardMonitor_ClipboardChanged;
                _clipboardMonitor.Dispose();
                _clipboardMonitor = null;
			}
        }
		
		#region Document Data		
		/// <summary>
		/// Null when no document is open; the properties below fall back to defaults in that case.
		/// </summary>
		public DocumentFile Document
		{
			get
			{
				return _documentFile;
			}
		}
		
		/// <summary>
		/// Gives an empty string rather than null when no document is open.
		/// </summary>
		public string DocumentPath
		{ 
			get
			{
				if (_documentFile != null)
				{
					return _documentFile.DocumentPath;
				}
				
				return (string.Empty);
			}
		}
		
		/// <summary>
		/// Both break-format properties fall back to LineBreak.EnvironmentFormat without a
		/// document, so callers always get a usable format.
		/// </summary>
		public LineBreak.Format DocumentBreakFormatRow
		{
			get
			{
				if (_documentFile != null)
				{
					return _documentFile.BreakFormatRow;
				}
				
				return LineBreak.EnvironmentFormat;
			}
		}
		
		public LineBreak.Format DocumentBreakFormatCell
		{
			get
			{
				if (_documentFile != null)
				{
					return _documentFile.BreakFormatCell;
				}
				
				return LineBreak.EnvironmentFormat;
			}
		}
		
		internal TaskCoordinator BackgroundTasks
		{
		  get 
		  {
		  	return _taskCoordinator;
		  }
		}
		
		internal CommandBroker CommandBroker
		{
		  get 
		  {
		  	return _cmdBroker;
		  }
		}
		
		/// <summary>
		/// False with no document; otherwise the comparison is left to DocumentFile.IsCurrent.
		/// </summary>
		public bool DocumentIsCurrent(string strDocCompare)
		{
			return (_documentFile != null && _documentFile.IsCurrent(strDocCompare));
		}

		/// <summary>
		/// Checks the document's file still exists on disk; false when no document is open.
		/// </summary>
		public bool DocumentFileExists()
        {
			return (_documentFile != null && _documentFile.File.FileExists);
		}
		#endregion
		
		/// <summary>
		/// Order matters: window position and MRU list first, then the broker leaves loading mode
		/// and its events are hooked, then the views and GUI are updated, and only at the end are
		/// the GUI timer and task coordinator enabled, so no tick or task runs before the first GUI
		/// update.
		/// </summary>
		private void Form_Main_Load(object sender, EventArgs e)
		{
			// Load the application settings
			(new FormPosition(ExecutionContext.Current.UserSettings.AddPath("MainWindow").AddPath("Position"))).SettingsToForm(this);
			
			//Sort MRU display
			this.MRUListUpdate(string.Empty);
			
			//Ready Up
			_cmdBroker.Loading = false;
			// These six handlers stay attached until Form_Main_FormClosed removes them.
			_cmdBroker.CommandExecuting += this._cmdBroker_CommandExecuting;
			_cmdBroker.CommandExecuted += this._cmdBroker_CommandExecuted;
			_cmdBroker.CommandUndoing += this._cmdBroker_CommandUndoing;
			_cmdBroker.CommandUndone += this._cmdBroker_CommandUndone;
			_cmdBroker.CommandRedoing += this._cmdBroker_CommandRedoing;
			_cmdBroker.CommandRedone += this._cmdBroker_CommandRedone;

			//Update GUI
            this.UpdateCurrentView();
            this.UpdateCurrentViewPosition();
			this.UpdateGUI();
			
			//Show last view
            if (_documentFile == null)
			{
				//Show show start page
                this.StartPageCheck();
				
				//Enable automatic clean up
				ExecutionContext.Current.StartMemoryCleanup();
			}

			// Control.Update forces any invalidated areas to repaint now, before the timers begin.
			this.Update();
			
			//Enable timers
			this.timerGUI.Enabled = true;
			_taskCoordinator.Enabled = true;
		}
		
		/// <summary>
		/// When the context reports a crash the handler returns at once: no save prompt, and the
		/// close is not cancelled.
		/// </summary>
		private void Form_Main_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (ExecutionContext.Current.Crashing)
			{
				return;
			}
			
			DialogResult result;
			
			// Pending window messages are pumped before the save prompt appears.
			Application.DoEvents();
			
			result = this.Action_CheckSave();
			
			// Cancel or Abort from the save check keeps the window open; any other result lets the
			// close proceed.
			if (result == DialogResult.Cancel || result == DialogResult.Abort)
			{
				e.Cancel = true;
			}
            else
            {
				// Stop tasks
                if (_taskCoordinator != null)
                {
                    // The coordinator is disabled before the document is closed.
                    _taskCoordinator.Enabled = false;
                }
				
				// Clean up document
				this.Document_Close(false, true);
			}
		}
		
		/// <summary>
		/// Writes the window position back under MainWindow/Position and persists settings, then
		/// removes the six broker handlers hooked in Form_Main_Load before clearing the broker and
		/// closing help.
		/// </summary>
		private void Form_Main_FormClosed(object sender, FormClosedEventArgs e)
		{
			// Save the application settings
			(new FormPosition(ExecutionContext.Current.UserSettings.AddPath("MainWindow").AddPath("Position"))).FormToSettings(this);
			ExecutionContext.Current.SaveSettings();
			
			// Stop command processing
			_cmdBroker.CommandExecuting -= this._cmdBroker_CommandExecuting;
			_cmdBroker.CommandExecuted -= this._cmdBroker_CommandExecuted;
			_cmdBroker.CommandUndoing -= this._cmdBroker_CommandUndoing;
			_cmdBroker.CommandUndone -= this._cmdBroker_CommandUndone;
			_cmdBroker.CommandRedoing -= this._cmdBroker_CommandRedoing;
			_cmdBroker.CommandRedone -= this._cmdBroker_CommandRedone;
			// Cleared only after every handler is detached.
			_cmdBroker.Clear();
			
			// Save the help settings
			this.Help_Close();
		}
		
		/// <summary>
		/// Ends context-help mode started by tbbContextHelp_Click. While the form holds capture
		/// with the help cursor, help is shown for the control under the mouse and the cursor
		/// reset; capture is released on any captured click, help mode or not.
		/// </summary>
		private void Form_Main_MouseDown(object sender, MouseEventArgs e)
		{
			if (this.Capture)
			{
				if (this.Cursor == Cursors.Help)
				{
					//help mode			
					Control ctlTest = this.GetControlUnderMouse();
					_hmHelpTopics.ShowHelp(ctlTest);					
					this.Cursor = Cursors.Default;
				}

				this.Capture = false;
			}
		}

		/// <summary>
		/// Runs each time the window is activated. If the open file changed on disk and the
		/// PromptFileChange setting (default true) is on, the user is asked to refresh; with the
		/// setting off the change is not acted on here.
		/// </summary>
		private void Form_Main_Activated(object sender, EventArgs e)
		{
			if (_documentFile != null && _documentFile.File.HasCHanged())
			{
				if (ExecutionContext.Current.UserSettings.AddPath("Application\\Miscellaneous").GetValue("PromptFileChange", true) == true)
				{
					// Held true for the whole modal prompt and the chosen action, and released
					// afterwards.
					_documentFile.File.HoldChangeCheck = true;

					if (MessageBox.Show(this,
										"The current file has changed - would you like to refresh ?",
										"Garridor CSV Editor Question",
										MessageBoxButtons.OKCancel,
										MessageBoxIcon.Question) == DialogResult.OK)
					{
						// OK reloads through the broker with CmdDocumentRefresh; Cancel calls
						// File.Sync instead of refreshing.
						this._cmdBroker.Execute(typeof(CmdDocumentRefresh));
					}
					else
					{
						_documentFile.File.Sync();
					}

					_documentFile.File.HoldChangeCheck = false;
				}
			}

			//Application Settings
			ExecutionContext.Current.RefreshSettings();
			
			// Settings refresh and control updates happen on every activation, with or without a
			// document.
			CommandBroker.UpdateControls(false);
		}
		
		private void Form_Main_Deactivate(object sender, EventArgs e)
        {
        }

        #region Timers
        /// <summary>
        /// Each tick updates the title, refreshes the file state only for a loaded document,
        /// advances the progress control if one exists, then checks the format and editor menus,
        /// which do no work unless their change counters moved.
        /// </summary>
        private void timerGUI_Tick(object sender, EventArgs e)
        {
            this.UpdateWindowTitle();

            if (_documentFile != null && _documentFile.IsLoaded())
            {
                _documentFile.File.Refresh();
            }

            if (_taskProgressControl != null)
            {
                _taskProgressControl.UpdateState();
            }

			Lite_UpdateEvaluationWarning();
			this.CopyFormats_Update();
			this.ExternalEditors_Update();
		}

		#endregion

        #region Events

        private void tbbContextHelp_Click(object sender, EventArgs e)
		{
			//Set context help capture, the mouse down event ultimately cancels the help
			this.Cursor = Cursors.Help;
			// Capture sends the next click to Form_Main_MouseDown, which shows help for the
			// control under the mouse.
			this.Capture = true;
		}
		#endregion

		#region Formating

		/// <summary>
		/// Starts at -1 so the first CopyFormats_Update rebuilds the menus, unless ChangeCount is
		/// itself -1.
		/// </summary>
		private int _intClipFormatChangeCount = -1;

		/// <summary>
		/// Rebuilds the three "copy other" dropdowns when the separator formats change. Items after
		/// each marker are removed, then every clipboard-enabled format gets one item per menu
		/// bound to CmdCopy with the format as parameter. Example: two enabled formats give two
		/// items in each of the three menus, six registrations in all.
		/// </summary>
		private void CopyFormats_Update()
		{
			if (ExecutionContext.Current.SeparatorFormats.ChangeCount != _intClipFormatChangeCount)
			{
				_intClipFormatChangeCount = ExecutionContext.Current.SeparatorFormats.ChangeCount;

				this.CopyFormats_Remove(this.miEditCopyOther.DropDownItems, this.tssEditCOMarker);
				this.CopyFormats_Remove(this.miDataCopyOther.DropDownItems, this.miDataCOMarker);
				this.CopyFormats_Remove(this.miFiltCopyOther.DropDownItems, this.miFiltCOMarker);

				ToolStripMenuItem tsmiTemp;

				// Formats without ClipboardEnable are ignored; if none is enabled each menu gets a
				// single configure entry bound to CmdSeperators instead.
				if (ExecutionContext.Current.SeparatorFormats.Where(form => form.ClipboardEnable).Count() > 0)
				{
					foreach (SeparatorFormat sf in ExecutionContext.Current.SeparatorFormats.Where(form => form.ClipboardEnable))
					{
						//Edit menu
						tsmiTemp = new ToolStripMenuItem(sf.MakeDisplayName());
						this.miEditCopyOther.DropDownItems.Add(tsmiTemp);
						CommandBroker.SourceControls.Add(tsmiTemp, typeof(CmdCopy), sf);

						//Data menu
						tsmiTemp = new ToolStripMenuItem(sf.MakeDisplayName());
						this.miDataCopyOther.DropDownItems.Add(tsmiTemp);
						CommandBroker.SourceControls.Add(tsmiTemp, typeof(CmdCopy), sf);

						//Filter menu
						tsmiTemp = new ToolStripMenuItem(sf.MakeDisplayName());
						this.miFiltCopyOther.DropDownItems.Add(tsmiTemp);
						CommandBroker.SourceControls.Add(tsmiTemp, typeof(CmdCopy), sf);
					}
				}
				else
				{
					string strText = "...Configure Formats...";

					//Edit menu
					tsmiTemp = new ToolStripMenuItem(strText, Resources.OptionsHS);
					this.miEditCopyOther.DropDownItems.Add(tsmiTemp);
					CommandBroker.SourceControls.Add(tsmiTemp, typeof(CmdSeperators)); ;

					//Data menu
					tsmiTemp = new ToolStripMenuItem(strText, Resources.OptionsHS);
					this.miDataCopyOther.DropDownItems.Add(tsmiTemp);
					CommandBroker.SourceControls.Add(tsmiTemp, typeof(CmdSeperators));

					//Filter menu
					tsmiTemp = new ToolStripMenuItem(strText, Resources.OptionsHS);
					this.miFiltCopyOther.DropDownItems.Add(tsmiTemp);
					CommandBroker.SourceControls.Add(tsmiTemp, typeof(CmdSeperators));
				}
			}
		}

		/// <summary>
		/// Deletes every item after the marker and unregisters each from the broker before removing
		/// it. Example: marker at index 3 in six items gives count 4, so index 4 is removed twice.
		/// If the marker is absent, IndexOf gives -1, count is 0 and nothing is removed.
		/// </summary>
		public void CopyFormats_Remove(ToolStripItemCollection tsicRemove, ToolStripItem tsiMarker)
		{
			ToolStripItem tsiDelete;

			int count = tsicRemove.IndexOf(tsiMarker) + 1;

			if (count > 0)
			{
				while (tsicRemove.Count > count)
				{
					tsiDelete = tsicRemove[count];
					this.CommandBroker.SourceControls.Remove(tsiDelete);
					tsicRemove.RemoveAt(count);
				}
			}
		}

		#endregion

		#region Adapters

		/// <summary>
		/// Same -1 start as _intClipFormatChangeCount, forcing the first rebuild.
		/// </summary>
		private int _intEditorChangeCount = -1;
		
		/// <summary>
		/// Rebuilds the four "edit with" dropdowns whenever the external editor list changes.
		/// Unlike the copy menus there is no marker: each dropdown is emptied entirely, then
		/// refilled with one item per editor bound to CmdEditExternal with that editor as
		/// parameter.
		/// </summary>
		private void ExternalEditors_Update()
		{
			ToolStripMenuItem tsmiTemp;

			if (ExecutionContext.Current.ExternalEditors.ChangeCount != this._intEditorChangeCount)
			{
				_intEditorChangeCount = ExecutionContext.Current.ExternalEditors.ChangeCount;

				// Items are unregistered from the broker before each dropdown is cleared, the same
				// order CopyFormats_Remove uses.
				CommandBroker.SourceControls.Remove(this.tbbEditWith.DropDownItems);
				this.tbbEditWith.DropDownItems.Clear();
				CommandBroker.SourceControls.Remove(this.miViewEditWith.DropDownItems);
				this.miViewEditWith.DropDownItems.Clear();
				CommandBroker.SourceControls.Remove(this.miDataEditWith.DropDownItems);
				this.miDataEditWith.DropDownItems.Clear();
				CommandBroker.SourceControls.Remove(this.miFiltEditWith.DropDownItems);
				this.miFiltEditWith.DropDownItems.Clear();

				// The configure entry, bound to CmdOptions on the Editors page, appears only when
				// the collection's Count is zero; otherwise the items come from ValidEditors().
				if (ExecutionContext.Current.ExternalEditors.Count > 0)
				{
					foreach (Core.Forms.ExternalEditor.EditorCmd cmd in ExecutionContext.Current.ExternalEditors.ValidEditors())
					{
						//Toolbar
						tsmiTemp = new ToolStripMenuItem(cmd.Name, cmd.GetIcon(false));
						this.tbbEditWith.DropDownItems.Add(tsmiTemp);
						CommandBroker.SourceControls.Add(tsmiTemp, typeof(CmdEditExternal), cmd);

						//View menu
						tsmiTemp = new ToolStripMenuItem(cmd.Name, cmd.GetIcon(false));
						this.miViewEditWith.DropDownItems.Add(tsmiTemp);
						CommandBroker.SourceControls.Add(tsmiTemp, typeof(CmdEditExternal), cmd);

						//Data menu
						tsmiTemp = new ToolStripMenuItem(cmd.Name, cmd.GetIcon(false));
						this.miDataEditWith.DropDownItems.Add(tsmiTemp);
						CommandBroker.SourceControls.Add(tsmiTemp, typeof(CmdEditExternal), cmd);

						//Filter menu
						tsmiTemp = new ToolStripMenuItem(cmd.Name, cmd.GetIcon(false));
						this.miFiltEditWith.DropDownItems.Add(tsmiTemp);
						CommandBroker.SourceControls.Add(tsmiTemp, typeof(CmdEditExternal), cmd);
					}
				}
				else
				{
					string strText = "...Configure Editors...";

					//Toolbar
					tsmiTemp = new ToolStripMenuItem(strText, Resources.OptionsHS);
					this.tbbEditWith.DropDownItems.Add(tsmiTemp);
					CommandBroker.SourceControls.Add(tsmiTemp, typeof(CmdOptions), Form_Options.OptionsPage.Editors);

					//View menu
					tsmiTemp = new ToolStripMenuItem(strText, Resources.OptionsHS);
					this.miViewEditWith.DropDownItems.Add(tsmiTemp);
					CommandBroker.SourceControls.Add(tsmiTemp, typeof(CmdOptions), Form_Options.OptionsPage.Editors);

					//Data menu
					tsmiTemp = new ToolStripMenuItem(strText, Resources.OptionsHS);
					this.miDataEditWith.DropDownItems.Add(tsmiTemp);
					CommandBroker.SourceControls.Add(tsmiTemp, typeof(CmdOptions), Form_Options.OptionsPage.Editors);

					//Filter menu
					tsmiTemp = new ToolStripMenuItem(strText, Resources.OptionsHS);
					this.miFiltEditWith.DropDownItems.Add(tsmiTemp);
					CommandBroker.SourceControls.Add(tsmiTemp, typeof(CmdOptions), Form_Options.OptionsPage.Editors);
				}
			}
		}
		#endregion

		#region Filters
		private void MRUItem_Click(object sender, EventArgs e)
		{
			// Each MRU item's Tag must hold the file path as a string; it becomes the parameter of
			// CmdDocumentOpen.
			ToolStripMenuItem tsmiTemp = (ToolStripMenuItem)sender;
			
			this._cmdBroker.Execute(typeof(CmdDocumentOpen), (string)tsmiTemp.Tag);
		}

		/// <summary>
		/// Does nothing without a document or when the current tab is not a filter view. The add
		/// and remove lists are rebuilt only when either count differs from the column count, e.g.
		/// five columns against three items rebuilds both with five; the empty string parameter
		/// targets the current filter and i is the column index.
		/// </summary>
		private void miFilter_DropDownOpened(object sender, EventArgs e)
		{
			if (!this.HaveDocument())
			{
				return;
			}

			Control_ViewFilter cvfFilter = this.GetCurrentHost().ReportView as Control_ViewFilter;
			if (cvfFilter != null)
			{
				// Fill in lists
				Core.DynamicTable.Interfaces.IColumnCollection cols = this._cvhMainDocument.ReportView.DataView.Columns;

				if (this.miFilterAdd.DropDownItems.Count != cols.Count || this.miFilterRemove.DropDownItems.Count != cols.Count)
				{
					CommandBroker.SourceControls.Remove(this.miFilterAdd.DropDownItems);
					CommandBroker.SourceControls.Remove(this.miFilterRemove.DropDownItems);

					this.miFilterAdd.DropDownItems.Clear();
					this.miFilterRemove.DropDownItems.Clear();
					
					ToolStripMenuItem tsmiAdd, tsmiRemove;
					for (int i = 0; i < cols.Count; i++)
					{
						tsmiAdd = new ToolStripMenuItem(cols[i].Name);
						this.miFilterAdd.DropDownItems.Add(tsmiAdd);
						CommandBroker.SourceControls.Add(tsmiAdd, typeof(CmdFilterAdd), string.Empty, i);

						tsmiRemove = new ToolStripMenuItem(cols[i].Name);
						this.miFilterRemove.DropDownItems.Add(tsmiRemove);
						CommandBroker.SourceControls.Add(tsmiRemove, typeof(CmdFilterRemove), string.Empty, i);
					}
				}

				// Mark columns already in
				ToolStripMenuItem tsmiTemp;
				for (int i = 0; i < cols.Count; i++)
				{
					// Index i in the remove list is column i because both lists are built in the
					// same loop; only columns already in the current filter stay visible.
					tsmiTemp = (ToolStripMenuItem)this.miFilterRemove.DropDownItems[i];
					tsmiTemp.Visible = cvfFilter.CurrentFilter.Contains(cols[i]);
				}
			}
		}		

		private void cmsReportHeader_Opening(object sender, System.ComponentModel.CancelEventArgs e)
		{
			this.CommandBroker.UpdateControls(false);
		}

		/// <summary>
		/// Rebuilds the Data &gt; Filter submenu on every open from the cell last hit in a document
		/// or quick-find view. "Add to" offers "New" plus each filter tab; "Remove from" lists each
		/// filter tab. Each item carries the target tab name ("New" for a fresh page) and the
		/// column index; the submenu is disabled unless a cell was hit in one of those views.
		/// </summary>
		private void cmReport_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
           	ContextMenuStrip cmsTemp = sender as ContextMenuStrip;
            Control_View cvTemp;
			bool blnEnable = false;

			// Find control
            cvTemp = cmsTemp.SourceControl.FindParentOfType<Control_View>();
            
			// Make items for Filters
			CommandBroker.SourceControls.Remove(this.miDataFilter.DropDownItems);
			this.miDataFilter.DropDownItems.Clear();

			if (cvTemp is Control_ViewDocument || cvTemp is Control_ViewQuickFind)
			{
				if (cvTemp.LastCellHit.IsCell)
				{
					ToolStripMenuItem tsmiMenuItem, tsmiNew;

					//build filter adds menu
					int intCount = this.CountFilterPages();
					// CountFilterPages only decides whether the separator and tab list are added;
					// tabs are then picked by their report view type.
					tsmiMenuItem = new ToolStripMenuItem("Add '" + cvTemp.LastColumnHit.Name + "' to");

					tsmiNew = new ToolStripMenuItem("New");
					tsmiMenuItem.DropDownItems.Add(tsmiNew);
					CommandBroker.SourceControls.Add(tsmiNew, typeof(CmdFilterAdd), "New", cvTemp.LastCellHit.Column);

					if (intCount > 0 )
					{
						tsmiMenuItem.DropDownItems.Add("-");
					
						foreach (Control_ViewHost vh in this.GetAllViewHosts())
						{
							if (vh.ReportViewType == typeof(Control_ViewFilter))
							{
								tsmiNew = new ToolStripMenuItem(vh.Name);
								tsmiMenuItem.DropDownItems.Add(tsmiNew);
								CommandBroker.SourceControls.Add(tsmiNew, typeof(CmdFilterAdd), vh.Name, cvTemp.LastCellHit.Column);
							}
						}
					}

					this.miDataFilter.DropDownItems.Add(tsmiMenuItem);

					//build filter remove menu
					tsmiMenuItem = new ToolStripMenuItem("Remove '" + cvTemp.LastColumnHit.Name + "' from");
					foreach (Control_ViewHost vh in this.GetAllViewHosts())
					{
						if (vh.ReportViewType == typeof(Control_ViewFilter))
						{
							tsmiNew = new ToolStripMenuItem(vh.Name);
							tsmiMenuItem.DropDownItems.Add(tsmiNew);
							CommandBroker.SourceControls.Add(tsmiNew, typeof(CmdFilterRemove), vh.Name, cvTemp.LastCellHit.Column);
						}
					}

					// The remove submenu is attached only when at least one filter tab exists;
					// otherwise it was never attached and is disposed here.
					if (tsmiMenuItem.DropDownItems.Count > 0)
					{
						this.miDataFilter.DropDownItems.Add(tsmiMenuItem);
					}
					else
					{
						tsmiMenuItem.Dispose();
					}

					//filter is available
					blnEnable = true;
				}
			}

			this.miDataFilter.Enabled = blnEnable;
			this.CommandBroker.UpdateControls(false);
        }

        /// <summary>
        /// For a filter view, rebuilds the filter entry from the last hit cell: Add always, Remove
        /// only if the column is already in the filter, both with an empty target meaning the
        /// current filter. With no cell hit the entry and its divider are hidden. Other view types
        /// only refresh the broker's controls.
        /// </summary>
        private void cmFilter_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
			Control_ViewFilter cvfFilter = this.GetCurrentHost().ReportView as Control_ViewFilter;

			if (cvfFilter != null)
			{
				//Make items for Filters
				CommandBroker.SourceControls.Remove(this.miFiltFilter.DropDownItems);
				this.miFiltFilter.DropDownItems.Clear();

				if (cvfFilter.LastCellHit.IsCell)
				{					
					//Add option
					ToolStripMenuItem tsmiMenuItem;
					tsmiMenuItem = new ToolStripMenuItem("Add '" + cvfFilter.LastColumnHit.Name + "'");
					this.miFiltFilter.DropDownItems.Add(tsmiMenuItem);					
					CommandBroker.SourceControls.Add(tsmiMenuItem, typeof(CmdFilterAdd), string.Empty, cvfFilter.LastCellHit.Column);

					//Remove option
					if (cvfFilter.CurrentFilter.Contains(cvfFilter.LastColumnHit))
					{
						tsmiMenuItem = new ToolStripMenuItem("Remove '" + cvfFilter.LastColumnHit.Name + "'");
						this.miFiltFilter.DropDownItems.Add(tsmiMenuItem);
						CommandBroker.SourceControls.Add(tsmiMenuItem, typeof(CmdFilterRemove), string.Empty, cvfFilter.LastCellHit.Column);
					}
					
					this.miFiltFilter.Visible = true;
					this.miFiltDivider.Visible = true;
				}
				else
				{
					this.miFiltFilter.Visible = false;
					this.miFiltDivider.Visible = false;
				}

				// Each pair of check items mirrors one relation, so at most one of And or Or is
				// checked per pair.
				this.miFFJColumnAnd.Checked = cvfFilter.CurrentFilter.ColumnRelation == FilterGroup.Relation.And;
				this.miFFJColumnOr.Checked = cvfFilter.CurrentFilter.ColumnRelation == FilterGroup.Relation.Or;
				this.miFFJDataAnd.Checked = cvfFilter.CurrentFilter.DataRelation == FilterGroup.Relation.And;
				this.miFFJDataOr.Checked = cvfFilter.CurrentFilter.DataRelation == FilterGroup.Relation.Or;
			}

			this.CommandBroker.UpdateControls(false);
		}
		#endregion
		
		#region Views
		private void tcViews_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Views are updated only when tab pages exist; a change with no pages left does
            // nothing. Mono also raises it while the first document page is being added, before
            // its host is set; the caller updates the views after that.
            if (this.tcViews.TabPages.Count > 0 && !(this.HaveDocument() && this.GetCurrentHost() == null))
			{
                this.UpdateCurrentView();
                this.UpdateCurrentViewPosition();
                this.UpdateCurrentTextLength();

                this.UpdateGUI();
			}
		}
	
        private void CurrentView_PanelChanging(object sender, EventArgs e)
        {
            // Page-per-row and cell shift are closed before the panel switches.
            this.PagePerRow_Close();
            this.CellShift_Close();
        }

        /// <summary>
        /// When the summary view is visible, style and settings are applied to that host. Backspace
        /// is bound to CmdCellClearContents only while the panel is hidden, and unbound when it
        /// shows.
        /// </summary>
        private void CurrentView_PanelChanged(object sender, EventArgs e)
        {
            Control_ViewHost hstView = (Control_ViewHost)sender;
			
			// Enable Copy
			if (hstView.SummaryViewVisible)
			{
				this.ViewHostApplyStyle(hstView);
				this.ViewHostsUpdateSettings(hstView);
			}

			//Enable Editing
			if (hstView.PanelVisible)
            {
				this.CommandBroker.SourceKeys.Remove(Keys.Back);
			}
            else
            {
				this.CommandBroker.SourceKeys.Add(Keys.Back, typeof(CmdCellClearContents));
			}
			
            this.UpdateGUI();
        }

        /// <summary>
        /// Runs on every selection move: GUI state and position first, then the page-per-row
        /// navigation and cell content view follow the new row.
        /// </summary>
        private void CurrentView_SelectionChanged(object sender, EventArgs e)
        {
            // Dropdowns active depending on selection
            this.UpdateGUI();
            this.UpdateCurrentViewPosition();
            this.UpdateCurrentTextLength();

            // Update Navigation
            this.PagePerRow_UpdateRow();

            // Update Cell Content
            this.CellContentView_UpdateRow();
        }

        /// <summary>
        /// Empty filter pages are removed first, so the updates that follow see the reduced set of
        /// tabs.
        /// </summary>
        private void CurrentView_ViewChanged(object sender, EventArgs e)
        {
            //Clean up empty filters
            this.RemoveEmptyFilterPages();

            //Update
            this.UpdateCurrentView();
            this.UpdateCurrentViewPosition();
            this.UpdateCurrentTextLength();
            this.UpdateGUI();
        }

        private void CurrentView_CloseClicked(object sender, EventArgs e)
        {
            // Tab 0 closes the whole document through CmdDocumentClose; any other tab closes only
            // its own view host.
            if (this.tcViews.SelectedIndex == 0)
            {
				//Close Document
				this.CommandBroker.Execute(new CmdDocumentClose());
			}
            else
			{	
				Control_ViewHost hstView = this.GetCurrentHost();
				this.CloseViewHost(hstView);
			}
		}

		private void CurrentView_ShowEditableRow(object sender, ShowEditableRowEventArgs e)
		{
		}
		#endregion

		#region Task Progress Information

		/// <summary>
		/// Refreshes the GUI when a background task starts.
		/// </summary>
		private void TaskCoordinator_TaskStarted(object sender, TaskChangeEventArgs e)
		{
			this.UpdateGUI();
		}
		#endregion
	}
}
