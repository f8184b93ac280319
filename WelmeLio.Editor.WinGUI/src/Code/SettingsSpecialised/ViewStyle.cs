/*
 * Loads, saves and resets the fonts and colours of a grid view, kept per named style under a
 * settings path. Four styles are known by name: MainDocument, Filtered, QuickFind and Summary.
 * When the node for the requested style is missing, loading first rewrites all four styles with
 * defaults through Style_ResetSettings and then reads. Fallback colours are chosen by style name,
 * so a partly filled node still gets that style's scheme. Saving clears the style node and writes
 * every value back.
 */
using System;
using System.Drawing;
using WelmeLio.Core.Settings;
using WelmeLio.Core.Forms.SettingsSpecialised;
using WelmeLio.Editor.WinGUI.ControlsView;

namespace WelmeLio.Editor.WinGUI.Code.SettingsSpecialised
{
	public static class ViewStyle
	{
		#region Methods

		public static void Style_LoadSettings(Setting ssSettings, string strPath, string strName, Control_View cvTarget)
		{
			// For example, strPath Views and strName Filtered give the node Views\Filtered.
			string strFullPath = strPath + @"\" + strName;
			// The fallbacks start as the main document scheme and are replaced below for the known
			// styles; an unrecognised name keeps them.
			Color clrPale = Color.PaleGoldenrod;
			Color clrOthers = SystemColors.Window;
			Color clrAlternate = Color.Cornsilk;
			Setting ssData = ssSettings.GotoPath(strFullPath);

			if (ssData == null)
			{
				// The reset rewrites all four style nodes, not only this one, and discards the
				// values saved in them. AddPath then fetches the node, which is empty if strName
				// is not one of the four.
				Style_ResetSettings(ssSettings, strPath);
				ssData = ssSettings.AddPath(strFullPath);
			}

			switch (strName.ToLower())
			{
				case @"maindocument": // colours already set
					break;
				case @"filtered":
					clrPale = Color.LightGreen;
					clrAlternate = Color.Honeydew;
					break;
				case @"quickfind":
					clrPale = Color.LightBlue;
					clrAlternate = Color.Lavender;
					break;
				// Summary uses one grey for both backgrounds, so alternating rows look the same
				// unless other colours are saved.
				case @"summary":
					clrPale = Color.Gainsboro;
					clrAlternate = Color.Gainsboro;
					break;
			}

			cvTarget.HeaderFont = General.FontRead(ssData, @"HeaderFont");
			cvTarget.HeaderFontColor = General.ColorRead(ssData, @"HeaderFontColor", Color.Black);
			cvTarget.HeaderBackColor = General.ColorRead(ssData, @"HeaderBackColor", clrPale);
			cvTarget.ReportFont = General.FontRead(ssData, @"ReportFont");
			cvTarget.ReportFontColor = General.ColorRead(ssData, @"ReportFontColor", Color.Black);
			cvTarget.ReportFontColorML = General.ColorRead(ssData, @"ReportFontColorML", Color.Blue);
			cvTarget.ReportBackColor = General.ColorRead(ssData, @"ReportBackColor", clrOthers);
			cvTarget.ReportAlternatingBackColor = General.ColorRead(ssData, @"ReportAlternatingBackColor", clrAlternate);
		}

		public static void Style_SaveSettings(Setting ssSettings, string strPath, string strName, Control_View cvSource)
		{
			Setting ssData = ssSettings.AddPath(strPath + @"\" + strName);
			// Clearing first drops any keys that are no longer written, so the node ends up
			// holding exactly these eight values.
			ssData.Children.Clear();
			General.FontWrite(ssData, @"HeaderFont", cvSource.HeaderFont);
			General.ColorWrite(ssData, @"HeaderFontColor", cvSource.HeaderFontColor);
			General.ColorWrite(ssData, @"HeaderBackColor", cvSource.HeaderBackColor);
			General.FontWrite(ssData, @"ReportFont", cvSource.ReportFont);
			General.ColorWrite(ssData, @"ReportFontColor", cvSource.ReportFontColor);
			General.ColorWrite(ssData, @"ReportFontColorML", cvSource.ReportFontColorML);
			General.ColorWrite(ssData, @"ReportBackColor", cvSource.ReportBackColor);
			General.ColorWrite(ssData, @"ReportAlternatingBackColor", cvSource.ReportAlternatingBackColor);
		}

		/// <summary>
		/// Writes complete default nodes for the four styles. MainDocument gets a bold Arial 12
		/// header and the others a regular Arial 12 header. Every report font is requested as
		/// Consolas 9.75, with Courier New and the generic monospace family passed as alternatives.
		/// </summary>
		public static void Style_ResetSettings(Setting ssSettings, string strPath)
		{
			Font fontSurface = General.CreateFont(new string[] { "Arial" }, 12f, FontStyle.Bold, FontFamily.GenericSansSerif);
			Font fontUseRSansSerif = General.CreateFont(new string[] { "Arial" }, 12f, FontStyle.Regular, FontFamily.GenericSansSerif);
			Font fontView = General.CreateFont(new string[] { "Consolas", "Courier New" }, 9.75f, FontStyle.Regular, FontFamily.GenericMonospace);
			Setting ssData;
			// main document
			ssData = ssSettings.AddPath(strPath + @"\MainDocument");
			ssData.Children.Clear();
			General.FontWrite(ssData, @"HeaderFont", fontSurface);
			General.ColorWrite(ssData, @"HeaderFontColor", Color.Black);
			General.ColorWrite(ssData, @"HeaderBackColor", Color.PaleGoldenrod);
			General.FontWrite(ssData, @"ReportFont", fontView);
			General.ColorWrite(ssData, @"ReportFontColor", Color.Black);
			General.ColorWrite(ssData, @"ReportFontColorML", Color.Blue);
			General.ColorWrite(ssData, @"ReportBackColor", SystemColors.Window);
			General.ColorWrite(ssData, @"ReportAlternatingBackColor", Color.Cornsilk);
			// filtered
			ssData = ssSettings.AddPath(strPath + @"\Filtered");
			ssData.Children.Clear();
			General.FontWrite(ssData, @"HeaderFont", fontUseRSansSerif);
			General.ColorWrite(ssData, @"HeaderFontColor", Color.Black);
			General.ColorWrite(ssData, @"HeaderBackColor", Color.LightGreen);
			General.FontWrite(ssData, @"ReportFont", fontView);
			General.ColorWrite(ssData, @"ReportFontColor", Color.Black);
			General.ColorWrite(ssData, @"ReportFontColorML", Color.Blue);
			General.ColorWrite(ssData, @"ReportBackColor", SystemColors.Window);
			General.ColorWrite(ssData, @"ReportAlternatingBackColor", Color.Honeydew);
			// quickfind
			ssData = ssSettings.AddPath(strPath + @"\QuickFind");
			ssData.Children.Clear();
			General.FontWrite(ssData, @"HeaderFont", fontUseRSansSerif);
			// Only QuickFind uses the system control-text colour for its header text; the other
			// styles use black.
			General.ColorWrite(ssData, @"HeaderFontColor", SystemColors.ControlText);
			General.ColorWrite(ssData, @"HeaderBackColor", Color.LightBlue);
			General.FontWrite(ssData, @"ReportFont", fontView);
			General.ColorWrite(ssData, @"ReportFontColor", Color.Black);
			General.ColorWrite(ssData, @"ReportFontColorML", Color.Blue);
			General.ColorWrite(ssData, @"ReportBackColor", SystemColors.Window);
			General.ColorWrite(ssData, @"ReportAlternatingBackColor", Color.Lavender);
			// summary
			ssData = ssSettings.AddPath(strPath + @"\Summary");
			ssData.Children.Clear();
			General.FontWrite(ssData, @"HeaderFont", fontUseRSansSerif);
			General.ColorWrite(ssData, @"HeaderFontColor", Color.Black);
			General.ColorWrite(ssData, @"HeaderBackColor", Color.Gainsboro);
			General.FontWrite(ssData, @"ReportFont", fontView);
			General.ColorWrite(ssData, @"ReportFontColor", Color.Black);
			General.ColorWrite(ssData, @"ReportFontColorML", Color.Blue);
			General.ColorWrite(ssData, @"ReportBackColor", SystemColors.Window);
			General.ColorWrite(ssData, @"ReportAlternatingBackColor", SystemColors.ControlLight);
			// cleanup
			fontSurface.Dispose();
			fontUseRSansSerif.Dispose();
			fontView.Dispose();
		}

		#endregion // Methods
	} // ViewStyle
} // WelmeLio.Editor.WinGUI.Code.SettingsSpecialised
