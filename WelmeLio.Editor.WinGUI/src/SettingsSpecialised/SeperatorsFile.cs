/*
 * Keeps separator formats in a settings store, one entry per file extension under a fixed root
 * path. Each entry holds field open, close and separate strings plus surround and header flags.
 * Fetch loads a stored format or, for an extension the format object recognises, writes its
 * defaults back. Add, Delete, Clear and those default writes bump a version counter.
 * CheckForUpdate replaces the whole set from an update file next to the store.
 */
using System;
using System.IO;
using System.Collections.Generic;

using WelmeLio.Core.Settings;

namespace WelmeLio.Editor.WinGUI.SettingsSpecialised
{
	/// <summary>
	/// Separator file formats stored per file extension in the settings.
	/// </summary>
	public class SeperatorsFile
	{
		readonly SettingStore _settingStore;
		readonly string _strFormatsRoot;
		/// <summary>
		/// Counts changes made through this object, starting at zero; it is not stored, and
		/// CheckForUpdate does not change it.
		/// </summary>
		int _intVersion;

		internal SeperatorsFile(SettingStore settingStore,string strFormatsRoot)
		{
			_strFormatsRoot=strFormatsRoot;
			_settingStore=settingStore;
		}

		public int Count { get { return GotoRoot().Children.Count; } }
		public int Version { get { return _intVersion; } }

		public SperatorFormatFile this[string strExtension] { get { return Fetch(strExtension); } }

		/// <summary>
		/// Path.GetExtension returns an empty string for a name with no extension, so such files
		/// fall back to the csv entry.
		/// </summary>
		public SperatorFormatFile FetchFromPath(string strFileName)
		{
			return this.Fetch(Path.GetExtension(strFileName));
		}

		public SperatorFormatFile Fetch(string strExtension)
		{
			if(string.IsNullOrEmpty(strExtension))
			{
				strExtension="csv";
			}

			SperatorFormatFile sff=new SperatorFormatFile(strExtension);
			Setting setFormat;
			
			// Looks up by sff.Extension rather than by the raw argument.
			setFormat=GotoEntry(sff.Extension);
			if(setFormat!=null)
			{
				this.Format_Load(setFormat,sff);
				sff.KnownExtension=true;
			}
			else
			{
				// For an unstored extension, DefaultToKnown decides whether defaults exist. Only
				// then is the entry created, saved and counted; otherwise Fetch returns an unsaved
				// format.
				sff.DefaultToKnown();
				if(sff.KnownExtension==true)
				{
					setFormat=EnsureEntry(sff.Extension);
					this.Format_Save(setFormat,sff);
					_intVersion++;
				}
			}
		
			return sff;
		}
		
		public void Add(SperatorFormatFile speratorFormat)
		{
			Setting setFormat;

			setFormat=EnsureEntry(speratorFormat.Extension);
			Format_Save(setFormat,speratorFormat);
			_intVersion++;
		}

		public bool Delete(string strExtension)
		{
			// The version moves only when a stored extension was actually removed.
			if(GotoRoot().Children.Remove(strExtension)==true)
            {
                _intVersion++;
				return true;
			}
			return false;
		}

		public void Clear()
		{
			Setting setFormat;
			
			setFormat=GotoRoot();
			// Clearing an already empty root leaves the version unchanged.
			if(setFormat.Children.Count>0)
			{
				setFormat.Children.Clear();
				_intVersion++;
			}
		}

		public bool Contains(string strExtension)
		{
			return GotoRoot().Children.Contains(strExtension);
		}

		/// <summary>
		/// Lazily walks the root's child keys; each step reads the live collection.
		/// </summary>
		public IEnumerator<string> GetAllExtensions()
        {
            foreach (KeyValuePair<string, Setting> kvpFormat in GotoRoot().Children)
            {
				yield return kvpFormat.Key;
			}
		}

		public void CheckForUpdate()
		{
			string strSeperationFileUpdate;
			
			// The update file sits in the same directory as the settings file.
			strSeperationFileUpdate=Path.GetDirectoryName(_settingStore.FileName)+"\\Editor.Associations.update";
			if(File.Exists(strSeperationFileUpdate)==true)
			{
				SettingStore ssSeperationUpdate=new SettingStore(strSeperationFileUpdate);
				Setting setUpdateRoot;
				Setting setFormatToUpdate,setExistingFormatToUpdate;
				Stack<string> stkExtensions=new Stack<string>();
				
				setUpdateRoot=ssSeperationUpdate.AddPath(_strFormatsRoot);
				// Copies every format in the update over the current entry for that extension,
				// adding any that are missing.
				foreach(KeyValuePair<string,Setting> kvpFormat in setUpdateRoot.Children)
				{
					SperatorFormatFile sffFormat=new SperatorFormatFile(kvpFormat.Key);
					
					Format_Load(kvpFormat.Value,sffFormat);
					setFormatToUpdate=EnsureEntry(sffFormat.Extension);
					Format_Save(setFormatToUpdate,sffFormat);
				}
				// Extensions absent from the update are queued and removed only after this loop,
				// so the children are not changed while being enumerated.
				foreach(KeyValuePair<string,Setting> kvpFormat in GotoRoot().Children)
				{
					if(setUpdateRoot.Children.Contains(kvpFormat.Key)==false)
					{
                        stkExtensions.Push(kvpFormat.Key);
					}
				}
				while(stkExtensions.Count>0)
				{
					GotoRoot().Children.Remove(stkExtensions.Pop());
				}
				_settingStore.Save();
				// The store is saved before the update file is deleted; a failed delete is ignored
				// and leaves the file in place.
				try
				{
					File.Delete(strSeperationFileUpdate);
				}
				catch(Exception)
				{
				}
			}
		}

		#region Private assist methods

		private void Format_Load
		(
			Setting setFormat,
			SperatorFormatFile speratorFormat
		)
		{
			// Missing values default to empty strings, AlwaysSurround false and HasHeader true.
			speratorFormat.FieldOpen=setFormat.GetValue<string>("FieldOpen",string.Empty);
			speratorFormat.FieldClose=setFormat.GetValue<string>("FieldClose",string.Empty);
			speratorFormat.FieldSeparate=setFormat.GetValue<string>("FieldSeparate",string.Empty);
			speratorFormat.AlwaysSurround=setFormat.GetValue<bool>("AlwaysSurround",false);
			speratorFormat.HasHeader=setFormat.GetValue<bool>("HasHeader",true);
		}

		private void Format_Save
		(
			Setting setFormat,
			SperatorFormatFile speratorFormat
		)
		{
			// Clearing first leaves exactly these five keys in the entry.
			setFormat.Children.Clear();
			setFormat["FieldOpen"]=speratorFormat.FieldOpen;
			setFormat["FieldClose"]=speratorFormat.FieldClose;
			setFormat["FieldSeparate"]=speratorFormat.FieldSeparate;
			setFormat["AlwaysSurround"]=speratorFormat.AlwaysSurround;
			setFormat["HasHeader"]=speratorFormat.HasHeader;
		}

		/// <summary>
		/// Uses AddPath, while GotoEntry uses GotoPath, whose null result Fetch treats as no stored
		/// format.
		/// </summary>
		private Setting GotoRoot()
		{
			return _settingStore.AddPath(_strFormatsRoot);
		}

		private Setting GotoEntry(string strExtension)
		{
			return GotoRoot().GotoPath(strExtension);	
		}

		private Setting EnsureEntry(string strExtension)
		{
			return GotoRoot().AddPath(strExtension);	
		}

		#endregion
	}
}
