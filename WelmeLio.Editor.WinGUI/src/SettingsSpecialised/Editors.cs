/*
 * Copies external-editor definitions between the "Editors" settings node and an
 * EditorCmdCollection. Each editor is one child setting keyed by its name, holding Extension,
 * ExePath and CommandLine.
 */
using System.Collections.Generic;
using WelmeLio.Core.Settings;
using WelmeLio.Core.Forms.ExternalEditor;

namespace WelmeLio.Editor.WinGUI.SettingsSpecialised
	{
	static public class Editors
		{
		static public void LoadEditors ( Setting ssSettings, EditorCmdCollection eccTarget )
			{
			Setting ssEditors = ssSettings.AddPath ( "Editors" );

			EditorCmd ecCmd;
			foreach (KeyValuePair<string, Setting> kvpSetting in ssEditors.Children)
				{
				ecCmd = eccTarget.Add ( kvpSetting.Key );
				// Missing values load as empty strings.
				ecCmd.Extension   = kvpSetting.Value.GetValue ( "Extension", string.Empty );
				ecCmd.ExePath     = kvpSetting.Value.GetValue ( "ExePath", string.Empty );
				ecCmd.CommandLine = kvpSetting.Value.GetValue ( "CommandLine", string.Empty );
				}
			}

		static public void SaveEditors ( Setting ssSettings, EditorCmdCollection eccSource )
			{
			Setting ssEditors = ssSettings.AddPath ( "Editors" );

			// Old children are cleared first, so editors removed from the collection do not stay
			// in the settings.
			ssEditors.Children.Clear ();

			Setting ssEditorItem;
			foreach (EditorCmd ecItem in eccSource)
				{
				ssEditorItem = ssEditors.AddPath ( ecItem.Name );
				
				ssEditorItem["Extension"]   = ecItem.Extension;
				ssEditorItem["ExePath"]     = ecItem.ExePath;
				ssEditorItem["CommandLine"] = ecItem.CommandLine;
				}
			}
		}
	}
