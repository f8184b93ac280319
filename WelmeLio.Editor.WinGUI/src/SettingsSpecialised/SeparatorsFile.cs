using System;
using System.Collections.Generic;
using System.IO;
using WelmeLio.Core.Settings;
using WelmeLio.Core.Text.TabularParser;

namespace WelmeLio.Editor.WinGUI.SettingsSpecialised {
    /// <summary>
    /// Keeps per-extension delimited-text formats as child settings under one root path in the
    /// store; each child key is a cleaned extension such as "csv".
    /// </summary>
    public class SeparatorsFile {

        private readonly SettingStore _settingStore;
        private readonly string _strFormatsRoot;
        /// <summary>
        /// Bumped on every change made through this class (default added, Add, successful Delete,
        /// non-empty Clear), so callers can tell the set changed; CheckForUpdate does not bump it.
        /// </summary>
        private int _intVersion;

        // Don't allow other to create this.
        internal SeparatorsFile(SettingStore settingStore, string strFormatsRoot) {
            this._strFormatsRoot = strFormatsRoot;
            this._settingStore = settingStore;
        }

        #region Properties to allow for testing

        // Utility count of formats, mainly for calling unit testing
        public int Count {
            get {
                return GotoRoot().Children.Count;
            }
        }

        // Get the version number
        public int Version {
            get {
                return _intVersion;
            }
        }

        // Get a format file based on it's extension
        public SperatorFormatFile this[string strExtension] {
            get {
                return Fetch(strExtension);
            }
        }

        #endregion


        #region Methods to acces format file

        // If the extension is not supported a default format file set is created as well.
        // If no extension is provided "csv" is assumed.
        public SperatorFormatFile FetchFromPath(string strFileName) {
            // Path.GetExtension keeps the leading dot (".csv"), which SperatorFormatFile strips,
            // and gives empty for no extension, which Fetch turns into "csv".
            return Fetch(Path.GetExtension(strFileName));
        }

        // If the extension is not supported a default format file set is created as well.
        // If no extension is provided "csv" is assumed.
        public SperatorFormatFile Fetch(string strExtension) {

            // Handle no extension
            if (string.IsNullOrEmpty(strExtension))
                strExtension = "csv";

            // This will clean up the extension
            SperatorFormatFile file = new SperatorFormatFile(strExtension);

            // Look for it
            Setting setFile = GotoEntry(file.Extension);

            // If it wasn't found
            if (setFile == null) {

                // See if it is a known extension we can then add a default in
                file.DefaultToKnown();

                // If it is we have a default in the file and will add that
                if (file.KnownExtension) {
                    // Only known extensions get stored; an unknown one comes back reset with
                    // KnownExtension false and leaves the store and Version untouched.
                    setFile = EnsureEntry(file.Extension);
                    Format_Save(setFile, file);
                    _intVersion++;
                }

            }
            // Otherwise we've found the format for the extension and will load it out
            else {

                // We know this one officially
                Format_Load(setFile, file);
                // Set after loading because Format_Load does not touch this flag and the
                // constructor left it false.
                file.KnownExtension = true;
            }

            // Hand back the file
            return file;
        }

        // Add / update the speratorFormat
        public void Add(SperatorFormatFile speratorFormat) {

            Setting setEntry = EnsureEntry(speratorFormat.Extension);
            Format_Save(setEntry, speratorFormat);
            _intVersion++;
        }


        // Delete an extensions format
        public bool Delete(string strExtension) {
            // Lookup uses the raw key, so the caller must pass the cleaned form ("csv", not
            // ".CSV") or nothing is removed.
            if (GotoRoot().Children.Remove(strExtension)) {
                _intVersion++;
                return true;
            }
            else
                return false;
        }

        // Delete all extensions
        public void Clear() {
            Setting setRoot = GotoRoot();
            if (setRoot.Children.Count > 0) {
                setRoot.Children.Clear();
                _intVersion++;
            }
        }

        // Determine if an extention is supported or not
        public bool Contains(string strExtension) {
            return GotoRoot().Children.Contains(strExtension);
        }


        // Provide a list of all extensions stored
        public IEnumerator<string> GetAllExtensions() {
            // The key is passed through as stored, so these are the cleaned extension names.
            foreach (var kvp in GotoRoot().Children) {
                yield return kvp.Key;
            }
            yield break;
        }

        // Allow a configured update to the setttings to be picked up
        public void CheckForUpdate() {

            // The update file must sit beside the main settings file; its formats root replaces
            // the stored one wholesale.
            string strUpdatePath = Path.GetDirectoryName(_settingStore.FileName) + "\\Editor.Associations.update";
            if (File.Exists(strUpdatePath)) {

                try {

                    // Load it up
                    var ssUpdate = new SettingStore(strUpdatePath);
                    // AddPath is used so an update without the formats root gives an empty node,
                    // which leads the removal pass to delete every stored extension.
                    Setting setUpdate = ssUpdate.AddPath(_strFormatsRoot);

                    // Apply each of the values
                    foreach (var depUpdate in setUpdate.Children) {

                        // Load it out
                        SperatorFormatFile fileFromUpdate = new SperatorFormatFile(depUpdate.Key);
                        Format_Load(depUpdate.Value, fileFromUpdate);

                        // Save it in
                        Setting setEntry = EnsureEntry(fileFromUpdate.Extension);
                        // Format_Save clears the entry first, so values left out of the update
                        // fall back to Format_Load defaults rather than keeping old ones.
                        Format_Save(setEntry, fileFromUpdate);

                     
                    }

                    // Find out what to remove - Find all the Settings
                    var stkEntriesToRemove = new Stack<string>();
                    // Keys are gathered first and removed afterwards because removing from a
                    // collection while enumerating it is not allowed.
                    foreach (var depExist in GotoRoot().Children) {
                        if (!setUpdate.Children.Contains(depExist.Key))
                            stkEntriesToRemove.Push(depExist.Key);
                    }

                    // And remove them
                    while (stkEntriesToRemove.Count > 0)
                        GotoRoot().Children.Remove(stkEntriesToRemove.Pop());

                    // Save and remove
                    _settingStore.Save();
                    // Deleted only after a successful save, so a failure leaves the file for the
                    // next call to try again.
                    File.Delete(strUpdatePath);


                }
                catch (Exception e) {
                    // Any failure is only logged; changes already applied in memory stay and the
                    // update file stays on disk.
                    WelmeLio.Core.Architecture.Logging.Logging.WriteError("Failed to load udated extensions", e);
                }

            }

        }

        #endregion

        #region Support methods used to work with our format

        private void Format_Load(Setting setFormat, SperatorFormatFile speratorFormat) {
            // Defaults here apply to entries missing a value; note HasHeader defaults to true
            // while Reset sets it false.
            speratorFormat.FieldOpen = setFormat.GetValue("FieldOpen", string.Empty);
            speratorFormat.FieldClose = setFormat.GetValue("FieldClose", string.Empty);
            speratorFormat.FieldSeparate = setFormat.GetValue("FieldSeparate", string.Empty);
            speratorFormat.AlwaysSurround = setFormat.GetValue("AlwaysSurround", false);
            speratorFormat.HasHeader = setFormat.GetValue("HasHeader", true);
        }

        private void Format_Save(Setting setFormat, SperatorFormatFile speratorFormat) {
            // Clearing first drops any stray child values so the entry holds exactly these five.
            setFormat.Children.Clear();
            setFormat["FieldOpen"] = speratorFormat.FieldOpen;
            setFormat["FieldClose"] = speratorFormat.FieldClose;
            setFormat["FieldSeparate"] = speratorFormat.FieldSeparate;
            setFormat["AlwaysSurround"] = speratorFormat.AlwaysSurround;
            setFormat["HasHeader"] = speratorFormat.HasHeader;
        }
        #endregion

        private Setting GotoRoot() {
            // AddPath creates the root if absent, so every public call can rely on a non-null
            // root.
            return _settingStore.AddPath(_strFormatsRoot);
        }

        private Setting GotoEntry(string strExtension) {
            // GotoPath may give null when the entry is absent; Fetch relies on that to choose
            // defaults.
            return GotoRoot().GotoPath(strExtension);
        }

        private Setting EnsureEntry(string strExtension) {
            return GotoRoot().AddPath(strExtension);
        }
    }
}
