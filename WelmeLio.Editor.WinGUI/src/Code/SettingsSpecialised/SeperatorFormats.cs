/*
 * Loads and saves the list of separator formats in the settings tree and upgrades older settings
 * layouts. Each format is stored as a child named Format_1, Format_2 and so on under
 * SeperatorFormats, with one value per format property. Loading reads the current layout first and
 * then imports any old association and clipboard sections. If either section held entries, both
 * old sections are deleted, the merged list is written back and the settings are saved, so the
 * import runs only once.
 */
using System.Collections.Generic;
using WelmeLio.Core.Settings;
using Editor.Shared.FormatList;
using Editor.Shared.FormatList.Helper;
using WelmeLio.ApplicationCore.Common;

namespace WelmeLio.Editor.WinGUI.Code.SettingsSpecialised
{
	public static class SeperatorFormats
	{
		#region Fields

		private const string SeperatorFormatsPath = @"SeperatorFormats";
		private const string AssociationsPath = @"Associations";
		private const string ClipboardFormatsPath = @"ClipboardFormats";

		#endregion // Fields

		#region Methods

		public static void LoadFormats(Setting ssSettings, SeparatorFormatCollection eccTarget)
		{
			Setting ssFormats;
			SeparatorFormat fmtTemp;
			// new
			ssFormats = ssSettings.GotoPath(SeperatorFormatsPath);
			if (ssFormats != null)
			{
				foreach (KeyValuePair<string, Setting> ssPair in ssFormats.Children)
				{
					// Add creates the format from its name, defaulting to Unknown, and returns it
					// so its properties can be set; any missing value gets the default shown.
					fmtTemp = eccTarget.Add(ssPair.Value.GetValue(@"Name", @"Unknown"));
					fmtTemp.FieldOpen = ssPair.Value.GetValue(@"FieldOpen", string.Empty);
					fmtTemp.FieldClose = ssPair.Value.GetValue(@"FieldClose", string.Empty);
					fmtTemp.FieldSeparate = ssPair.Value.GetValue(@"FieldSeparate", string.Empty);
					fmtTemp.AlwaysSurround = ssPair.Value.GetValue(@"AlwaysSurround", false);
					fmtTemp.FirstRowHeader = ssPair.Value.GetValue(@"FirstRowHeader", true);
					fmtTemp.ClipboardEnable = ssPair.Value.GetValue(@"ClipboardEnable", false);
					fmtTemp.ClipboardDefault = ssPair.Value.GetValue(@"ClipboardDefault", false);
					fmtTemp.ClipboardIncludeHeader = ssPair.Value.GetValue(@"ClipboardIncludeHeader", false);
					fmtTemp.FileEnable = ssPair.Value.GetValue(@"FileEnable", false);
					fmtTemp.FileExtensions = ssPair.Value.GetValue(@"FileExtensions", string.Empty);
					fmtTemp.FileAssociate = ssPair.Value.GetValue(@"FileAssociate", false);
				}
			}

			// do we need to upgrade
			if (LoadFormats_Legacy(ssSettings, eccTarget)) // means we did
			{
				SaveFormats(ssSettings, eccTarget);
				ExecutionContext.Current.SaveSettings();
			}
		}

		public static void SaveFormats(Setting ssSettings, SeparatorFormatCollection eccSource)
		{
			Setting ssFormats, ssTemp;
			// Numbering starts at 1 and follows the collection order, so three formats give
			// Format_1, Format_2 and Format_3. Because the children are cleared first, removed
			// formats also disappear from the settings, and an empty collection leaves the node
			// empty.
			int nIndex = 1;
			// set new formats
			ssFormats = ssSettings.AddPath(SeperatorFormatsPath);
			// clear
			ssFormats.Children.Clear();
			foreach (SeparatorFormat fmtCurrent in eccSource)
			{
				ssTemp = ssFormats.AddPath(string.Format(@"Format_{0}", nIndex));
				ssTemp[@"Name"] = fmtCurrent.Name;
				ssTemp[@"FieldOpen"] = fmtCurrent.FieldOpen;
				ssTemp[@"FieldClose"] = fmtCurrent.FieldClose;
				ssTemp[@"FieldSeparate"] = fmtCurrent.FieldSeparate;
				ssTemp[@"AlwaysSurround"] = fmtCurrent.AlwaysSurround;
				ssTemp[@"FirstRowHeader"] = fmtCurrent.FirstRowHeader;
				ssTemp[@"ClipboardEnable"] = fmtCurrent.ClipboardEnable;
				ssTemp[@"ClipboardDefault"] = fmtCurrent.ClipboardDefault;
				ssTemp[@"ClipboardIncludeHeader"] = fmtCurrent.ClipboardIncludeHeader;
				ssTemp[@"FileEnable"] = fmtCurrent.FileEnable;
				ssTemp[@"FileExtensions"] = fmtCurrent.FileExtensions;
				ssTemp[@"FileAssociate"] = fmtCurrent.FileAssociate;
				++nIndex;
			}
		}

		/// <summary>
		/// A fall back load function for old settings.
		/// </summary>
		/// <returns>true, if data was imported from old settings.</returns>
		public static bool LoadFormats_Legacy(Setting ssSettings, SeparatorFormatCollection eccTarget)
		{
			// Both imports run before the test, so the association section is still imported when
			// the clipboard section already produced entries.
			bool blCB = LoadFormats_Clipboard(ssSettings, eccTarget);
			bool blFL = LoadFormats_Ascociation(ssSettings, eccTarget);
			if (blCB || blFL)
			{
				// remove as no longer needed
				ssSettings.Children.Remove(AssociationsPath);
				// LoadFormats makes this removal permanent through its save call that follows.
				ssSettings.Children.Remove(ClipboardFormatsPath);
				return true;
			}
			return false;
		}

		private static bool LoadFormats_Ascociation(Setting ssSettings, SeparatorFormatCollection eccTarget)
		{
			Setting ssFormats = ssSettings.GotoPath(AssociationsPath);
			int nImported = 0;
			if (ssFormats != null)
			{
				SeparatorFormat fmtImport, fmtExits;
				foreach (KeyValuePair<string, Setting> ssPair in ssFormats.Children)
				{
					// Each child key of the association section is an extension. For example, a
					// key csv yields a format named Extension csv with FileExtensions csv, enabled
					// and associated for files.
					fmtImport = new SeparatorFormat("Extension " + ssPair.Key);
					fmtImport.FileExtensions = ssPair.Key;
					fmtImport.FieldOpen = ssPair.Value.GetValue(@"FieldOpen", string.Empty);
					fmtImport.FieldClose = ssPair.Value.GetValue(@"FieldClose", string.Empty);
					fmtImport.FieldSeparate = ssPair.Value.GetValue(@"FieldSeparate", string.Empty);
					fmtImport.AlwaysSurround = ssPair.Value.GetValue(@"AlwaysSurround", false);
					fmtImport.FirstRowHeader = ssPair.Value.GetValue(@"HasHeader", true);
					fmtImport.FileEnable = true;
					fmtImport.FileExtensions = ssPair.Key;
					fmtImport.FileAssociate = true;
					// When FindFromProfile returns a format already in the collection, only the
					// file settings are copied onto it, so no duplicate is added.
					fmtExits = SeperatorFormatHelper.FindFromProfile(eccTarget, fmtImport);
					if (fmtExits == null)
					{// add as new
						eccTarget.Add(fmtImport);
					}
					else
					{// add ascocation
						fmtExits.FileEnable = fmtImport.FileEnable;
						fmtExits.FileExtensions = fmtImport.FileExtensions;
						fmtExits.FileAssociate = fmtImport.FileAssociate;
					}
					// This counts merged entries as well as added ones, so any association entry
					// marks the settings as needing the upgrade.
					++nImported;
				}
			}
			return (nImported > 0);
		}

		private static bool LoadFormats_Clipboard(Setting ssSettings, SeparatorFormatCollection eccTarget)
		{
			Setting ssFormats = ssSettings.GotoPath(ClipboardFormatsPath);
			int nImported = 0;
			if (ssFormats != null)
			{
				SeparatorFormat fmtTemp;
				foreach (KeyValuePair<string, Setting> ssPair in ssFormats.Children)
				{
					fmtTemp = eccTarget.Add(ssPair.Value.GetValue(@"Name", @"Unknown"));
					fmtTemp.FieldOpen = ssPair.Value.GetValue(@"FieldOpen", string.Empty);
					fmtTemp.FieldClose = ssPair.Value.GetValue(@"FieldClose", string.Empty);
					fmtTemp.FieldSeparate = ssPair.Value.GetValue(@"FieldSeparate", string.Empty);
					// The old IncludeHeader value feeds both FirstRowHeader and
					// ClipboardIncludeHeader. When the value is absent they get different
					// defaults: false for FirstRowHeader and true for ClipboardIncludeHeader.
					fmtTemp.FirstRowHeader = ssPair.Value.GetValue(@"IncludeHeader", false);
					fmtTemp.AlwaysSurround = ssPair.Value.GetValue(@"AlwaysSurround", false);
					// Every imported clipboard format is enabled for the clipboard, and its file
					// settings are not set here.
					fmtTemp.ClipboardEnable = true;
					fmtTemp.ClipboardIncludeHeader = ssPair.Value.GetValue(@"IncludeHeader", true);
					fmtTemp.ClipboardDefault = ssPair.Value.GetValue(@"Default", true);
					++nImported;
				}
			}
			return (nImported > 0);
		}

		#endregion // Methods
	} // SeperatorFormats
} // WelmeLio.Editor.WinGUI.Code.SettingsSpecialised
