using System;
using System.Windows.Forms;
using WelmeLio.Core.Logging;
using System.IO;

namespace WelmeLio.Editor.WinGUI
{
	/// <summary>
	/// Provides program templates.
	/// </summary>
	public static class Templates
	{
		public static void Template_ListButtonOpen(ToolStripSplitButton tssbLayouts, EventHandler clickHandler)
		{
			// Get templates
			string templatesPath = ExecutionContext.Current.TemplatesPath;
			string[] strTemplates = null;

			// The folder is created first so that listing it works on first use. This call does
			// nothing if the folder already exists.
			Directory.CreateDirectory(templatesPath);
			try
			{
				strTemplates = Directory.GetFiles(templatesPath);
			}
			catch (Exception ex)
			{
				Logging.WriteError("Loading templates", ex);
			}

			// Fill drop down list
			if (strTemplates != null)
			{
				// Old items are cleared only after a successful listing, so a failed read keeps
				// the current list. Handlers are detached first so they are not attached twice
				// when the list is reopened.
				Template_ListButtonClose(tssbLayouts, clickHandler);

				for (int ndx = 0; ndx < strTemplates.Length; ndx++)
				{
					// The item shows the name without its extension, while the Tag keeps the full
					// path for the click handler.
					ToolStripMenuItem tsmiLayout = new ToolStripMenuItem(Path.GetFileNameWithoutExtension(strTemplates[ndx]));
					tsmiLayout.Click += clickHandler;
					tsmiLayout.Tag = strTemplates[ndx];

					tssbLayouts.DropDownItems.Add(tsmiLayout);
				}
			}
		}

		/// <summary>
		/// Detaches the event handlers and clears the items list.
		/// </summary>
		/// <param name="tssbLayouts">The button whose items are cleared.</param>
		/// <param name="clickHandler">The click handler to detach.</param>
		public static void Template_ListButtonClose(ToolStripSplitButton tssbLayouts, EventHandler clickHandler)
		{
			// This cast assumes every item was added as a menu item by the method above.
			foreach (ToolStripMenuItem tsmiLayout in tssbLayouts.DropDownItems)
			{
				tsmiLayout.Click -= clickHandler;
			}
			tssbLayouts.DropDownItems.Clear();
		}

		/// <summary>
		/// Shows a form allowing the user to enter a template name and
		/// returns the full path of the selected template if selected.
		/// </summary>
		/// <param name="frmOwner">The owner of the dialog.</param>
		/// <returns>The template path, or an empty string if cancelled.</returns>
		public static string Template_GetSaveFileName(Form frmOwner)
		{
			using (Form_TemplateManage frmSettings = new Form_TemplateManage())
			{
				frmSettings.Mode = Form_TemplateManage.FormMode.TemplateSave;

				if (frmSettings.ShowDialog(frmOwner) == DialogResult.OK)
				{
					return frmSettings.FileName;
				}
			}
			return string.Empty;
		}
	}
}
