/*
 * Describes one file extension: how its fields are opened, closed and separated, whether files
 * have a header row, and whether the extension is associated with the editor application. Save,
 * Load and Delete each act on two stores: the file association through the Association class, and
 * a settings child named after the cleaned extension under the passed associations setting.
 * Failures in the association calls are logged or swallowed rather than thrown, so the settings
 * step after them still runs. The owning collection supplies the executable path used for the icon
 * and the Open command.
 */
using System;
using System.Text.RegularExpressions;

using Microsoft.Win32;
using WelmeLio.Core.Architecture.Logging;
using WelmeLio.Core.Install.FileAssociation;
using WelmeLio.Core.Settings;
#pragma warning disable 168

namespace WelmeLio.Editor.Extensions
{
    public class ExtensionSeparator
    {
        #region Fields (6)

        /// <summary>
        /// Owning collection, read here only for its ExePath when the association is built.
        /// </summary>
        readonly ExtensionSeparatorCollection _escOwner;
        /// <summary>
        /// Already passed through CleanExtension, so it holds only lowercased letters and digits
        /// and serves both as the settings child name and as the association extension.
        /// </summary>
        readonly string _strExtension = string.Empty;

        /// <summary>
        /// Decides in Save whether the association is created or removed; Load overwrites it with
        /// what Association_Detect finds.
        /// </summary>
        bool _bAscociateFile = true;

        string _strFieldOpen = string.Empty;
        string _strFieldClose = string.Empty;
        string _strFieldSeparate = string.Empty;

        bool _bAlwaysSurround = true;
        bool _bHasHeader = true;

        #endregion Fields

        #region Constructors (1)

        public ExtensionSeparator(ExtensionSeparatorCollection escOwner, string strExtension)
        {
            _escOwner = escOwner;
            _strExtension = CleanExtension(strExtension);
        }

        #endregion Constructors

        #region Properties (7)

        public string Extension
        {
            get { return _strExtension; }
        }

        public bool AscociateFile
        {
            get { return _bAscociateFile; }
            set { _bAscociateFile = value; }
        }

        public string FieldOpen
        {
            get { return _strFieldOpen; }
            set { _strFieldOpen = value; }
        }

        public string FieldClose
        {
            get { return _strFieldClose; }
            set { _strFieldClose = value; }
        }

        public string FieldSeparate
        {
            get { return _strFieldSeparate; }
            set { _strFieldSeparate = value; }
        }

        public bool AlwaysSurround
        {
            get { return _bAlwaysSurround; }
            set { _bAlwaysSurround = value; }
        }

        public bool HasHeader
        {
            get { return _bHasHeader; }
            set { _bHasHeader = value; }
        }

        #endregion Properties

        #region Methods (16)

        /// <summary>
        /// Applies the association state first, then writes the tokens; with AscociateFile false
        /// any existing association for this extension is removed.
        /// </summary>
        public void Save(Setting settingAssociations)
        {
            if (_bAscociateFile)
            {
                Association_Create();
            }
            else
            {
                Association_Delete(_strExtension);
            }

            Tokens_Save(settingAssociations);
        }

        /// <summary>
        /// Reads the tokens, then replaces AscociateFile with the live association state, so a
        /// value set only in memory is discarded.
        /// </summary>
        public void Load(Setting settingAssociations)
        {
            Tokens_Load(settingAssociations);
            _bAscociateFile = Association_Detect();
        }

        /// <summary>
        /// Removes both the association and the settings child; the collection calls this for
        /// entries it holds as deleted.
        /// </summary>
        public void Delete(Setting settingAssociations)
        {
            Association_Delete(_strExtension);
            Tokens_Delete(settingAssociations);
        }

        public override string ToString()
        {
            return _strExtension;
        }

        /// <summary>
        /// Strips every character that is not a letter A to Z or a digit and lowercases the rest,
        /// e.g. ".CSV" becomes "csv" and "t-s v" becomes "tsv". Both lists in the collection key on
        /// this result, so differently written inputs map to one entry.
        /// </summary>
        internal static string CleanExtension(string strIn)
        {
            return Regex.Replace(strIn, @"[^A-Z0-9]", string.Empty, RegexOptions.IgnoreCase).ToLower();
        }

        void Association_Create()
        {
            try
            {
                var ascExtension = new Association
                    { 
                        Extension = _strExtension,
                        ProperName = "WelmeLio.Editor",
                        ContentType = "text/csv",
                        Description = "Sample Editor",
                        IconIndex = 0,
                        IconPath = _escOwner.ExePath
                    };

                // Quotes both the executable path and the %1 placeholder so paths containing
                // spaces are passed whole, e.g. "C:\Tools\Ed.exe" "%1".
                ascExtension.Commands.Add(new Command("Open", "\"" + _escOwner.ExePath + "\" \"%1\""));
                ascExtension.Create();
            }
            catch (Exception ex)
            {
                // Errors are logged, not thrown, so Save goes on to write the tokens.
                Logging.WriteError("Setting file association", ex);
            }
        }

        /// <summary>
        /// Returns true only when an association for the extension can be read and its Description
        /// is non-empty; any exception yields false.
        /// </summary>
        bool Association_Detect()
        {
            bool bSet = false;
            try
            {
                var ascExtension = new Association(_strExtension);
                bSet = ascExtension.Description.Length > 0;
            }
            catch (Exception exc)
            {
            }

            return bSet;
        }

        /// <summary>
        /// Takes the extension as a parameter; both callers pass _strExtension.
        /// </summary>
        void Association_Delete(string strExtension)
        {
            try
            {
                var ascExtension = new Association { Extension = strExtension, ProperName = "WelmeLio.Editor" };
                ascExtension.RemoveExtension();
            }
            catch (Exception ex)
            {
                Logging.WriteError("Deleting file association", ex);
            }
        }

        void Tokens_Load(Setting settingAssociations)
        {
            // Uses the child named by the extension, the same path Tokens_Save writes.
            var setting = settingAssociations.AddPath(_strExtension);

            // Missing values fall back to empty strings for the tokens, false for AlwaysSurround
            // and true for HasHeader.
            _strFieldOpen = setting.GetValue<string>("FieldOpen", string.Empty);
            _strFieldClose = setting.GetValue<string>("FieldClose", string.Empty);
            _strFieldSeparate = setting.GetValue<string>("FieldSeparate", string.Empty);
            _bAlwaysSurround = setting.GetValue<bool>("AlwaysSurround", false);
            _bHasHeader = setting.GetValue<bool>("HasHeader", true);
        }

        void Tokens_Save(Setting settingAssociations)
        {
            var setting = settingAssociations.AddPath(_strExtension);

            // keep it flat
            setting.Children.Clear();
            setting["FieldOpen"] = _strFieldOpen;
            setting["FieldClose"] = _strFieldClose;
            setting["FieldSeparate"] = _strFieldSeparate;
            setting["AlwaysSurround"] = _bAlwaysSurround;
            setting["HasHeader"] = _bHasHeader;
        }

        void Tokens_Delete(Setting settingAssociations)
        {
            // Removes the whole child keyed by the extension, together with the token values
            // stored under it.
            settingAssociations.Children.Remove(_strExtension);
        }

        /// <summary>
        /// Clears the three tokens and sets HasHeader to true; AlwaysSurround and AscociateFile are
        /// left as they are.
        /// </summary>
        void Reset()
        {
            _strFieldOpen = string.Empty;
            _strFieldClose = string.Empty;
            _strFieldSeparate = string.Empty;
            _bHasHeader = true;
        }
        #endregion Methods
    }
}
