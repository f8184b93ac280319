/*
 * Keeps the active extension entries sorted by cleaned extension, plus a second list of entries
 * marked deleted so that adding one again brings back the same object with its settings. Load
 * rebuilds the active list from the children of the "Associations" settings path and from registry
 * classes whose default value names the editor, then lets each entry read its own tokens and
 * association state. Save writes every active entry, deletes every marked entry and removes the
 * program registration when no entries remain. Each cleaned extension sits in at most one of the
 * two lists at a time.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;

using Microsoft.Win32;

using WelmeLio.Core.Architecture.Logging;
using WelmeLio.Core.Install.FileAssociation;
using WelmeLio.Core.Settings;

#pragma warning disable 168

namespace WelmeLio.Editor.Extensions
{
    public class ExtensionSeparatorCollection : IEnumerable<ExtensionSeparator>
    {
        /// <summary>
        /// Read by Load; Save writes to a file named Editor.Associations.update in the same
        /// directory instead.
        /// </summary>
        readonly string _strSettingsFilePath;
        readonly string _strExePath;
        /// <summary>
        /// Exposed through SettingsRoot only; Load and Save use the fixed "Associations" path.
        /// </summary>
        readonly string _strSettingsRoot;

        readonly SortedList<string, ExtensionSeparator> _lstSeparators = new SortedList<string, ExtensionSeparator>();
        readonly SortedList<string, ExtensionSeparator> _lstDeleted = new SortedList<string, ExtensionSeparator>();

        /// <summary>
        /// Throws FileNotFoundException when the executable is missing, since every association
        /// built later points its icon and Open command at it.
        /// </summary>
        public ExtensionSeparatorCollection(string strSettingsFilePath, string strSettingsRoot, string strExePath)
        {
            _strSettingsFilePath = strSettingsFilePath;
            _strSettingsRoot = strSettingsRoot;
            _strExePath = strExePath;
            if (!File.Exists(_strExePath))
            {
                throw new FileNotFoundException("Application file does not exist", _strExePath);
            }
        }

        public string ExePath
        {
            get { return _strExePath; }
        }

        public string SettingsRoot
        {
            get { return _strSettingsRoot; }
        }

        public int Count
        {
            get { return _lstSeparators.Count; }
        }

        /// <summary>
        /// Indexes the values in key order, e.g. right after Reset index 0 is "csv" and index 4 is
        /// "txt".
        /// </summary>
        public ExtensionSeparator this[int intIndex]
        {
            get { return _lstSeparators.Values[intIndex]; }
        }

        public IEnumerator<ExtensionSeparator> GetEnumerator()
        {
            return _lstSeparators.Values.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return _lstSeparators.Values.GetEnumerator();
        }

        /// <summary>
        /// Returns the existing entry when the extension is already active, so adding twice never
        /// throws.
        /// </summary>
        public ExtensionSeparator AddNew(string strExtension)
        {
            return _AddCreate(strExtension);
        }

        /// <summary>
        /// Only moves the entry to the deleted list; its association and settings are removed on
        /// the next Save. Extensions that are not active are ignored.
        /// </summary>
        public void Delete(string strExtension)
        {
            _Delete(strExtension);
        }

        public void Load()
        {
            // Both lists are cleared below, so entries from earlier edits, including pending
            // deletions, are dropped.
            var setting = new SettingStore(_strSettingsFilePath).AddPath("Associations");

            _lstSeparators.Clear();
            _lstDeleted.Clear();

            Tokens_LoadList(setting);
            // Runs after the settings pass; _AddCreate returns the existing entry for an extension
            // found in both places, so none is added twice.
            Associations_LoadList();

            // Entries load only after both lists are built, so an extension found only in the
            // registry still gets default tokens and a detected association state.
            foreach (var clsAssociation in _lstSeparators) clsAssociation.Value.Load(setting);
        }

        public void Save()
        {
            // Writes to a separate file next to the settings file, while Load reads the settings
            // file itself.
            var store = new SettingStore(Path.GetDirectoryName(_strSettingsFilePath) + "\\Editor.Associations.update");
            var setting = store.AddPath("Associations");

            foreach (var clsAssociation in _lstSeparators) clsAssociation.Value.Save(setting);
            // Deleted entries remove their association and their child from this new store; the
            // list is then cleared so the next Save does not repeat them.
            foreach (var clsAssociation in _lstDeleted) clsAssociation.Value.Delete(setting);

            _lstDeleted.Clear();

            // With no active entries, the program registration is removed as well as the
            // per-extension ones.
            if (_lstSeparators.Count == 0)
            {
                Association_Delete();
            }

            try
            {
                // Write failures are logged, not thrown; registry changes made above stay in
                // place.
                store.Save();
            }
            catch (Exception exc)
            {
                Logging.WriteError("Saving extensions settings", "Extension Separator", exc);
            }
        }

        public void Reset()
        {
            // Moving every entry to the deleted list first means the defaults below come back as
            // the same objects, while any other extension is removed on the next Save.
            _DeleteAll();

            var csv = _AddCreate("csv");
            csv.AscociateFile = true;
            csv.FieldOpen = "\"";
            csv.FieldClose = "\"";
            csv.FieldSeparate = ",";
            // AlwaysSurround is not set by Reset, so a restored entry keeps its earlier value and
            // a new one keeps the field default of true.
            csv.HasHeader = true;

            var psv = _AddCreate("psv");
            psv.AscociateFile = true;
            psv.FieldOpen = "\"";
            psv.FieldClose = "\"";
            psv.FieldSeparate = "|";
            psv.HasHeader = true;

            var tsv = _AddCreate("tsv");
            tsv.AscociateFile = true;
            tsv.FieldOpen = "\"";
            tsv.FieldClose = "\"";
            // The separator is stored as the word "Tab", not a tab character; the same holds for
            // tab and txt below.
            tsv.FieldSeparate = "Tab";
            tsv.HasHeader = true;

            var tab = _AddCreate("tab");
            tab.AscociateFile = true;
            tab.FieldOpen = string.Empty;
            tab.FieldClose = string.Empty;
            tab.FieldSeparate = "Tab";
            tab.HasHeader = true;

            var txt = _AddCreate("txt");
            // txt gets tokens but is not associated, so Save removes any existing association for
            // it.
            txt.AscociateFile = false;
            txt.FieldOpen = string.Empty;
            txt.FieldClose = string.Empty;
            txt.FieldSeparate = "Tab";
            txt.HasHeader = false;
        }

        void Tokens_LoadList(Setting settingAssociations)
        {
            // Each child key under Associations is taken as an extension name.
            foreach (var clsAssociation in settingAssociations.Children)
            {
                _AddCreate(clsAssociation.Key);
            }
        }

        void Associations_LoadList()
        {
            string strOwner;

            // Registry.ClassesRoot is HKEY_CLASSES_ROOT; every subkey is scanned, which includes
            // extension keys such as ".csv".
            using (var key = Registry.ClassesRoot)
            {
                foreach (var strSubKeyName in key.GetSubKeyNames())
                {
                    using (var subkey = key.OpenSubKey(strSubKeyName))
                    {
                        if (subkey == null) continue;

                        // Reads the key's default value; a non-string value becomes null through
                        // the as cast and fails the check below.
                        strOwner = subkey.GetValue(null, string.Empty) as string;

                        if (!string.IsNullOrEmpty(strOwner) &&
                            string.Compare(strOwner, "WelmeLio.Editor", StringComparison.OrdinalIgnoreCase) == 0)
                        {
                            // A subkey name such as ".CSV" is cleaned to "csv" inside _AddCreate.
                            _AddCreate(strSubKeyName);
                        }
                    }
                }
            }
        }

        void Association_Delete()
        {
            try
            {
                // Only ProperName is set, so this removes the program registration rather than any
                // one extension.
                var ascExtension = new Association { ProperName = "WelmeLio.Editor" };
                ascExtension.RemoveProgram();
            } 
            catch (Exception ex)
            {
                Logging.WriteError("Deleting file association", ex);
            }
        }

        /// <summary>
        /// Normalizes the extension, then restores it from the deleted list with its earlier
        /// settings, returns the active entry, or creates a new one. Because a key moves between
        /// the lists and never sits in both, the Add calls cannot meet a duplicate key.
        /// </summary>
        ExtensionSeparator _AddCreate(string strExtension)
        {
            strExtension = ExtensionSeparator.CleanExtension(strExtension);

            // Supports undo functionality.
            ExtensionSeparator sepItem;

            if (_lstDeleted.TryGetValue(strExtension, out sepItem))
            {
                _lstDeleted.Remove(strExtension);
                _lstSeparators.Add(strExtension, sepItem);
                return sepItem;
            } 
            
            if (!_lstSeparators.TryGetValue(strExtension, out sepItem))
            {
                sepItem = new ExtensionSeparator(this, strExtension);
                _lstSeparators.Add(strExtension, sepItem);
            }

            return sepItem;
        }

        /// <summary>
        /// Ignores extensions that are not active, so deleting twice does not add a duplicate key
        /// to the deleted list.
        /// </summary>
        void _Delete(string strExtension)
        {
            strExtension = ExtensionSeparator.CleanExtension(strExtension);

            ExtensionSeparator sepItem;
            if (_lstSeparators.TryGetValue(strExtension, out sepItem))
            {
                _lstSeparators.Remove(strExtension);
                _lstDeleted.Add(strExtension, sepItem);
            }
        }

        /// <summary>
        /// Adds all active entries to the deleted list; this relies on none of their keys already
        /// being there, which the one-list-per-key rule ensures.
        /// </summary>
        void _DeleteAll()
        {
            // Supports undo functionality.
            foreach (var kvp in _lstSeparators)
                _lstDeleted.Add(kvp.Key, kvp.Value);

            _lstSeparators.Clear();
        }
    }
}
