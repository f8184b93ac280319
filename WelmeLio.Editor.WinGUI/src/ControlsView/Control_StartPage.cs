/*
 * Start page control that connects its link labels to the main form's command broker. When the
 * control loads inside a Form_Main, InitializeCommands registers each fixed link label as the
 * source of a command type, registers a TargetStartPage target, and shows the form's icon as the
 * logo. SetMRUList rebuilds the recent-files panel as a vertical stack of links, each bound to
 * CmdDocumentOpen with its full path. The broker is looked up from the parent form on first use
 * and cached. On Disposed, the recent-file links, the fixed sources and the target are taken off
 * the broker.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using WelmeLio.Core.Forms.Extensions;
using WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdsMain;
using WelmeLio.Core.Forms.CommandStructure;
using WelmeLio.Core.Forms.Collections;
using WelmeLio.Editor.WinGUI.CommandFrame.Targets;
using WelmeLio.Core.Forms.CommandStructure.Interfaces;

namespace WelmeLio.Editor.WinGUI.ControlsView
	{
	public partial class Control_StartPage : UserControl
		{
		/// <summary>
		/// Cached broker. It stays null until the Broker getter finds a parent Form_Main.
		/// </summary>
		private CommandBroker _cmdBroker;

		public Control_StartPage()
			{
			InitializeComponent();
			this.ReplaceAllDefaultFonts();
			// Subscribing here ties broker cleanup to disposal of this control.
			Disposed += Control_StartPage_Disposed;
			}

		public void SetMRUList(MRUFileList mflSource)
			{
			// Unregisters and removes the previous links first, so calling this again does not
			// leave old broker or tooltip registrations behind.
			MRUListClear();

			// setup mru list
			var iOffset = 0;
			// iOffset adds up the heights of the added labels, so links stack top-down: with
			// 17-pixel labels they sit at y = 0, 17, 34.
			for (int iIndex = 0; iIndex < mflSource.Count; iIndex++)
				{
				// create link label
				var strFilename = mflSource[iIndex];
				var strDisplayText = Path.GetFileName(strFilename);
				// A path with no file name part, such as one ending in a separator, gets no link
				// and does not advance the offset.
				if (!string.IsNullOrEmpty(strDisplayText))
					{
					LinkLabel llbTemp = new LinkLabel();
					llbTemp.Text = strDisplayText;
					llbTemp.Location = new Point(0, iOffset);
					llbTemp.AutoSize = true;
					pnlRecentFiles.Controls.Add(llbTemp);

					// The link shows only the file name, but the full path is the command argument
					// and is also shown in the tooltip.
					Broker.SourceControls.Add(llbTemp, typeof(CmdDocumentOpen), strFilename);
					toolTip.SetToolTip(llbTemp, strFilename);
					iOffset += llbTemp.Height;
					}
				}
			}

		private void Control_StartPage_Load(object sender, EventArgs e)
			{
			// Runs in Load because FindForm only returns a form once the control is placed on one.
			Form_Main? fmParent = this.FindForm() as Form_Main;
			InitializeCommands();

			if (fmParent != null)
				{
				pbLogo.Image = fmParent.Icon.ToBitmap();
				}
			}

		private void Control_StartPage_Disposed(object sender, EventArgs e)
			{
			Disposed -= Control_StartPage_Disposed;
			MRUListClear();
			RemoveCommands();
			}

		private void MRUListClear()
			{
			//remove tooltip and Source Controls
			foreach (var item in pnlRecentFiles.Controls)
				{
				LinkLabel llbSource = (item as LinkLabel);
				toolTip.SetToolTip(llbSource, null);
				Broker.SourceControls.Remove(llbSource);
				}
			
			//remove the control
			pnlRecentFiles.Controls.Clear();

			}

		/// <summary>
		/// Lazy lookup. While no Form_Main parent is found it returns null and tries again on the
		/// next access.
		/// </summary>
		private CommandBroker Broker
			{
			get
				{
				if (_cmdBroker == null)
					{
					Form_Main? fmTemp = this.FindForm() as Form_Main;
					if (fmTemp != null)
						{
						_cmdBroker = fmTemp.CommandBroker;
						}
					}
				return _cmdBroker;
				}
			}

		private void InitializeCommands()
			{
			Form_Main? fmTemp = this.FindForm() as Form_Main;
			if (fmTemp != null)
				{
				// Sources are registered only when hosted in Form_Main.
				Broker.SourceControls.Add(llblOpenFile, typeof(CmdDocumentOpen));
				Broker.SourceControls.Add(llblImportFile, typeof(CmdDocumentNewImport));
                Broker.SourceControls.Add(llblNewFromClipboard, typeof(CmdDocumentNewClipboard));
                Broker.SourceControls.Add(llblNewFromColumns, typeof(CmdDocumentNewTemplate));

                // These two links pass an initializer that receives the command and sets its size;
                // see the two Initialize methods below.
                Broker.SourceControls.Add(llblNewEmpty, typeof(CmdDocumentNew), new InitializeCommandDelegate(InitializeNewEmptyCommand));
				Broker.SourceControls.Add(llblNewFilled, typeof(CmdDocumentNewRandom), new InitializeCommandDelegate(InitializeNewFilledCommand));

				Broker.Targets.AddTarget(new TargetStartPage(this));
				}
			}

		/// <summary>
		/// Uses the field rather than Broker, so disposal never searches for a form. If the broker
		/// was never resolved, nothing is removed.
		/// </summary>
		private void RemoveCommands()
			{
			if (_cmdBroker != null)
				{
				_cmdBroker.Targets.Remove(this);
				_cmdBroker.SourceControls.Remove(llblOpenFile);
				_cmdBroker.SourceControls.Remove(llblNewFilled);
				_cmdBroker.SourceControls.Remove(llblNewFromClipboard);
				_cmdBroker.SourceControls.Remove(llblNewFromColumns);
				_cmdBroker.SourceControls.Remove(llblImportFile);
				_cmdBroker.SourceControls.Remove(llblNewEmpty);
				}
			}

		/// <summary>
		/// Sets a random-filled document to 10 columns by 100 rows. Any other command type is left
		/// unchanged.
		/// </summary>
		private void InitializeNewFilledCommand(ICommand cmdInit)
			{
			CmdDocumentNewRandom? cmdNew = cmdInit as CmdDocumentNewRandom;
			
			if (cmdNew != null)
				{
				cmdNew.Columns = 10;
				cmdNew.Rows = 100;
				}
			}

		/// <summary>
		/// Sets a new empty document to 10 columns by 5 rows.
		/// </summary>
		private void InitializeNewEmptyCommand(ICommand cmdInit)
			{
			CmdDocumentNew? cmdNew = cmdInit as CmdDocumentNew;
			if (cmdNew != null)
				{
				cmdNew.Columns = 10;
				cmdNew.Rows = 5;
				}
			}
		}
	}
