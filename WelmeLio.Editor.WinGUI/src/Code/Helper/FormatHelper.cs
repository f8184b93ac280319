/*
 * Builds and tears down a drop-down menu that lists the separator formats enabled for file use.
 * Each item carries its format in Tag and is wired to the caller's click handler. Open always
 * calls Close first, so the handler is detached from the old items and the list is cleared before
 * it is refilled. For that detaching to work, the same handler must be passed to both methods.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Editor.Shared.FormatList;
using WelmeLio.Editor.WinGUI.Properties;

namespace WelmeLio.Editor.WinGUI.Code.Helper
{
	public static class FormatHelper
	{
		#region Methods

		public static void FormatHelper_ListButtonOpen(ToolStripDropDownItem tssbLayouts,
					EventHandler clickHandler)
		{
			FormatHelper_ListButtonClose(tssbLayouts, clickHandler);

			ToolStripMenuItem tsmiFmt;

			if (ExecutionContext.Current.SeparatorFormats.Where(form => form.FileEnable).Count() > 0)
			{
				foreach (SeparatorFormat fmtCurrent in ExecutionContext.Current.SeparatorFormats.Where(form => form.FileEnable))
				{
					tsmiFmt = new ToolStripMenuItem(fmtCurrent.Name);
					tsmiFmt.Click += clickHandler;
					tsmiFmt.Tag = fmtCurrent;
					tssbLayouts.DropDownItems.Add(tsmiFmt);
				}
			}
			else
			{// no file formats enabled, so offer configuration
				tsmiFmt = new ToolStripMenuItem(@"...Configure Formats...", Resources.OptionsHS);
				tsmiFmt.Click += clickHandler;
				// A null Tag lets the shared click handler tell this configure entry apart from a
				// real format.
				tsmiFmt.Tag = null;
				tssbLayouts.DropDownItems.Add(tsmiFmt);
			}
		}

		public static void FormatHelper_ListButtonClose(ToolStripDropDownItem tssbLayouts,
					EventHandler clickHandler)
		{
			foreach (ToolStripMenuItem tsmiItem in tssbLayouts.DropDownItems)
			{
				tsmiItem.Click -= clickHandler;
			}
			tssbLayouts.DropDownItems.Clear();
		}

		#endregion // Methods
	} // FormatHelper
} // WelmeLio.Editor.WinGUI.Code.Helper
