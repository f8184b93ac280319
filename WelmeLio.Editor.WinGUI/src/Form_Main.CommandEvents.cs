/*
 * Reacts to CommandBroker lifecycle events. Every executing, undoing and redoing event goes
 * through CommandPreExecute, and every matching completed event goes through CommandPostExecute.
 * These use _jumpblockBigUpdate, keyed by command type, to bracket large updates, and otherwise
 * redraw the current view. Undo and redo also refresh the view position, and all three completions
 * refresh the text length. The file also sets clipboard default formats on copy and paste commands
 * and builds the help map from control and form types to topics in Editor.chm.
 */
using WelmeLio.Core.DynamicTable.ReportSource;
using WelmeLio.Core.Forms.Controls;
using WelmeLio.Core.Forms.HelpStructure;
using WelmeLio.Editor.WinGUI.ControlsPanel;
using WelmeLio.Editor.WinGUI.ControlsView;
using WelmeLio.Editor.WinGUI.Forms;
using WelmeLio.Editor.WinGUI.Forms.EditJob;
using WelmeLio.Editor.WinGUI.Forms.Navigation;
using WelmeLio.Editor.WinGUI.Forms.Presentation;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using WelmeLio.Core.Forms.CommandStructure;
using WelmeLio.Core.Forms.CommandStructure.Events;
using WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdsMain;
using WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdsView;
using WelmeLio.Editor.WinGUI.CommandFrame.Targets;
using WelmeLio.Core.IO;
using WelmeLio.Core.Forms.CommandStructure.Interfaces;
using Editor.Shared.FormatList.Helper;
using Editor.Shared;
using WelmeLio.Core.Architecture;
using EditorContext = WelmeLio.Editor.WinGUI.ExecutionContext;

namespace WelmeLio.Editor.WinGUI
	{
	public partial class Form_Main : Form
		{
		/// <summary>
		/// Runs before the command does its work.
		/// </summary>
		private void _cmdBroker_CommandExecuting(CommandBroker sender, CommandExecuteEventArgs e)
			{
			CommandPreExecute(e.Command);
			}

		private void _cmdBroker_CommandExecuted(CommandBroker sender, CommandExecuteEventArgs e)
			{
			CommandPostExecute(e.Command);
			// Unlike undo and redo, a plain execute does not call UpdateCurrentViewPosition.
			UpdateCurrentTextLength();
			}

		private void _cmdBroker_CommandRedoing(CommandBroker sender, CommandUndoEventArgs e)
			{
			CommandPreExecute(e.Command);
			}

		private void _cmdBroker_CommandRedone(CommandBroker sender, CommandUndoEventArgs e)
			{
			CommandPostExecute(e.Command);
			UpdateCurrentViewPosition();
			UpdateCurrentTextLength();
			}

		private void _cmdBroker_CommandUndoing(CommandBroker sender, CommandUndoEventArgs e)
			{
			CommandPreExecute(e.Command);
			}

		private void _cmdBroker_CommandUndone(CommandBroker sender, CommandUndoEventArgs e)
			{
			CommandPostExecute(e.Command);
			UpdateCurrentViewPosition();
			UpdateCurrentTextLength();
			}

		private void CommandPreExecute(ICommand cmdExec)
			{
			Control_View? ctrlView = GetCurrentView();
			if (ctrlView != null)
				{
				// Any pending edit in the current view ends before the command acts on the
				// document.
				ctrlView.StopEditing();
				}


			// The command's type picks whether BeginLargeUpdate runs through the jump block. A
			// true result switches to the wait cursor.
			if (_jumpblockBigUpdate.Execute(cmdExec.GetType(), BeginLargeUpdate))
				{
				Cursor = Cursors.WaitCursor;
				}
			}

		private void CommandPostExecute(ICommand cmdExec)
			{
			// Does the same type lookup with EndLargeUpdate, so a command whose pre-step began a
			// large update ends it here.
			Boolean bBigUpdate = _jumpblockBigUpdate.Execute(cmdExec.GetType(), EndLargeUpdate);

			if (bBigUpdate == true)
				{
				// Big-update commands only restore the cursor. All other commands redraw the
				// current view with Redraw(false).
				Cursor = Cursors.Default;
				}
			else
				{
				Control_View? ctrlView = GetCurrentView();
				if (ctrlView != null)
					{
					ctrlView.Redraw(false);
					}
				}
			// Runs on both branches.
			UpdateGUI();
			}

		/// <summary>
		/// Copy and paste commands both get the default separator format from FindClipboardDefault
		/// over the context's SeparatorFormats. Other command types are left unchanged.
		/// </summary>
		private void InitializeCopyPaste(ICommand cmdInit)
			{
			var ccv = cmdInit as CmdCopyView;
			if (ccv != null)
				{
				ccv.DefaultFormat = SeperatorFormatHelper.FindClipboardDefault(EditorContext.Current.SeparatorFormats);
				}
	
			var cpv = cmdInit as CmdPasteView;
			if (cpv != null)
				{
				cpv.DefaultFormat = SeperatorFormatHelper.FindClipboardDefault(EditorContext.Current.SeparatorFormats);
				}
			}

		private void Help_Open()
			{
			// Disposes any existing map before building a new one, so calling this twice does not
			// leave the old map undisposed.
			Help_Close();
			_hmHelpTopics = new HelpMap<string>("101", "Editor.chm");
			_hmHelpTopics.AddType(typeof(Control_PanelEdit), "305");
			_hmHelpTopics.AddType(typeof(Control_StartPage), "103");
			// Control_ViewFilter and Form_Filter both map to topic "505".
			_hmHelpTopics.AddType(typeof(Control_ViewFilter), "505");
			_hmHelpTopics.AddType(typeof(Control_ViewQuickFind), "506");
			_hmHelpTopics.AddType(typeof(Control_ViewDocument), "300");
			_hmHelpTopics.AddType(typeof(Control_PanelSummary), "507");

			_hmHelpTopics.AddType(typeof(Form_LayoutEdit), "502");
			_hmHelpTopics.AddType(typeof(Form_ColumnMerge), "404");
			_hmHelpTopics.AddType(typeof(Form_ColumnSplit), "403");
			_hmHelpTopics.AddType(typeof(Form_SchemaEditSimple), "401");
			_hmHelpTopics.AddType(typeof(Form_SortEdit), "501");
			_hmHelpTopics.AddType(typeof(Form_Filter), "505");
			_hmHelpTopics.AddType(typeof(Form_GotoRow), "302");
			_hmHelpTopics.AddType(typeof(Form_PagePerRow), "504");
			_hmHelpTopics.AddType(typeof(Form_Options), "602");
			}

		/// <summary>
		/// Needs Help_Open to have run first, since that is the only place _hmHelpTopics is set.
		/// </summary>
		internal void Help_Required(Control cntrHelp)
			{
			_hmHelpTopics.ShowHelp(cntrHelp);
			}

		/// <summary>
		/// Disposes the map and clears the field, so repeated calls do nothing.
		/// </summary>
		private void Help_Close()
			{
			if (_hmHelpTopics != null)
				{
				_hmHelpTopics.Dispose();
				_hmHelpTopics = null;
				}
			}
		}
	}
