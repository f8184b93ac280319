/*
 * Reads and writes the six page header and footer texts of a PrinterHeaderFooter under a settings
 * node, with one key per page sector below HeaderFooter. On load, missing keys get defaults built
 * from placeholder tokens for the document name, date, time, page number and user name, while top
 * center and top right default to empty. Save writes back the current text of every sector.
 */
using WelmeLio.Core.Settings;
using WelmeLio.Core.DynamicTable.Grid.ReportOutput;

namespace WelmeLio.Editor.WinGUI.Code.SettingsSpecialised
{
	class PrinterHeadersFooters
	{
		#region Methods

		/// <summary>
		/// Load and Save both find their node with AddPath on the same strPath, so a value saved
		/// for a sector is the one read back under the same key on the next load.
		/// </summary>
		public static void Printing_LoadSettings(Setting ssSettings, string strPath, PrinterHeaderFooter headerFooter)
		{
			// may not need to add path
			Setting ssData = ssSettings.AddPath(strPath);

			headerFooter[PrinterHeaderFooter.PageSector.TopLeft] = ssData.GetValue(@"HeaderFooter\TopLeft", @"<%DocumentName%>");
			headerFooter[PrinterHeaderFooter.PageSector.TopCenter] = ssData.GetValue(@"HeaderFooter\TopCenter", string.Empty);
			headerFooter[PrinterHeaderFooter.PageSector.TopRight] = ssData.GetValue(@"HeaderFooter\TopRight", string.Empty);

			headerFooter[PrinterHeaderFooter.PageSector.BottomLeft] = ssData.GetValue(@"HeaderFooter\BottomLeft", @"<%ShortDate%> <%ShortTime%>");
			headerFooter[PrinterHeaderFooter.PageSector.BottomCenter] = ssData.GetValue(@"HeaderFooter\BottomCenter", @"Page - <%PageNumber%>");
			headerFooter[PrinterHeaderFooter.PageSector.BottomRight] = ssData.GetValue(@"HeaderFooter\BottomRight", @"<%UserName%>");

		}
		
		public static void Printing_SaveSettings(Setting ssSettings, string strPath, PrinterHeaderFooter headerFooter)
		{
			// may not need to add path
			Setting ssData = ssSettings.AddPath(strPath);
			
			ssData[@"HeaderFooter\TopLeft"] = headerFooter[PrinterHeaderFooter.PageSector.TopLeft];
			ssData[@"HeaderFooter\TopCenter"] = headerFooter[PrinterHeaderFooter.PageSector.TopCenter];
			ssData[@"HeaderFooter\TopRight"] = headerFooter[PrinterHeaderFooter.PageSector.TopRight];
			
			ssData[@"HeaderFooter\BottomLeft"] = headerFooter[PrinterHeaderFooter.PageSector.BottomLeft];
			ssData[@"HeaderFooter\BottomCenter"] = headerFooter[PrinterHeaderFooter.PageSector.BottomCenter];
			ssData[@"HeaderFooter\BottomRight"] = headerFooter[PrinterHeaderFooter.PageSector.BottomRight];
		}

		#endregion // Methods
	} // PrinterHeadersFooters
} // WelmeLio.Editor.WinGUI.Code.SettingsSpecialised
