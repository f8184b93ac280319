/*
 * Fills a drop-down with the files in the template folder and asks the user for a name when a
 * template is saved. Each item shows a file name without its extension, and its Tag holds the full
 * path. TemplatesPath must be set before the list is opened, because the folder is created from it
 * and then read. When the locked-text field is non-empty, the folder is not read and a single
 * warning item named after that text is added instead.
 */
using System;
using System.IO;
using System.Windows.Forms;
using WelmeLio.Core.Architecture.Logging;
using WelmeLio.Core.Architecture.Logging.Extentions;
using WelmeLio.Editor.WinGUI.Properties;
using WelmeLio.Editor.WinGUI.Forms.Presentation;

namespace WelmeLio.Editor.WinGUI.Code.Helper
{
	public static class TemplatesHelper
	{
		#region Fields

		private static string		_strTemplateDataPath;
		private static string		_strLockedText;
		public static string TemplatesPath
		{
			get
			{
				return _strTemplateDataPath;
			}
			set
			{
				_strTemplateDataPath = value;
			}
		}
		#endregion // Fields

		#region Methods

		public static void Template_ListButtonOpen(ToolStripDropDownItem tssbLayouts,
					EventHandler clickHandler)
		{
			ToolStripMenuItem tsmiTemplate;
			if (string.IsNullOrEmpty(_strLockedText))
			{
				string strTemplatePath = TemplatesPath;
				string[] astrTemplateFiles = null;
				// ensure template folder exists
				Directory.CreateDirectory(strTemplatePath);
				// ok, now we can read
				try
				{
					astrTemplateFiles = Directory.GetFiles(strTemplatePath);
				}
				catch (Exception excError)
				{
					AppLog.Output.WriteError("Loading templates", excError);
				}
				// On a read failure the error is logged and the menu is left untouched, so the old
				// items and their handlers stay in place.
				if (astrTemplateFiles != null)
				{
					Template_ListButtonClose(tssbLayouts, clickHandler);
					for (int nIndex = 0; nIndex < astrTemplateFiles.Length; ++nIndex)
					{
						tsmiTemplate = new ToolStripMenuItem(Path.GetFileNameWithoutExtension(astrTemplateFiles[nIndex]));
						tsmiTemplate.Click += clickHandler;
						tsmiTemplate.Tag = astrTemplateFiles[nIndex];
						tssbLayouts.DropDownItems.Add(tsmiTemplate);
					}
				}
			}
			else
			{
				// This item has no Tag, unlike the file items, which carry their paths.
				tsmiTemplate = new ToolStripMenuItem(Path.GetFileNameWithoutExtension(_strLockedText), Resources.Key_warning);
				tsmiTemplate.Click += clickHandler;
				tssbLayouts.DropDownItems.Add(tsmiTemplate);
			}
		}

		public static void Template_ListButtonClose(ToolStripDropDownItem tssbLayouts,
					EventHandler clickHandler)
		{
			foreach (ToolStripMenuItem tsmiItem in tssbLayouts.DropDownItems)
			{
				tsmiItem.Click -= clickHandler;
			}
			tssbLayouts.DropDownItems.Clear();
		}

		public static string Template_GetSaveFileName(Form frmOwner)
		{
			using (Form_TemplateManage frmSaveName = new Form_TemplateManage())
			{
				frmSaveName.Mode = Form_TemplateManage.FormMode.TemplateSave;
				if (frmSaveName.ShowDialog(frmOwner) == DialogResult.OK)
				{
					return frmSaveName.FileName;
				}
			}

			// An empty string, not null, means the dialog was not confirmed with OK.
			return string.Empty;
		}
		#endregion // Methods
	} // TemplatesHelper
} // WelmeLio.Editor.WinGUI.Code.Helper
