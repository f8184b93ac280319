/*
 * Holds one file extension's delimited-text format: the field open and close markers, the
 * separator, and the surround, header and known-extension flags. The extension is normalised to
 * lowercase letters and digits both on construction and on set, and a result that is empty throws
 * ArgumentException. DefaultToKnown fills in built-in settings for csv, psv, tsv, txt and tab and
 * marks the format known; any other extension is reset instead. ToTokens turns the three marker
 * strings into a TokenSet.
 */
using System;
using System.Text.RegularExpressions;
using WelmeLio.Core.Text.TabularParser;

namespace WelmeLio.Editor.WinGUI.SettingsSpecialised {

    // Provide a model of a settings file for access
    public class SperatorFormatFile {

        private string _strExtension;
        private string _strFieldOpen;
        private string _strFieldClose;
        private string _strFieldSeparate;
        private bool _bAlwaysSurround;
        private bool _bHasHeader;
        /// <summary>
        /// Set by DefaultToKnown and cleared by Reset; callers can also set it through
        /// KnownExtension.
        /// </summary>
        private bool _bKnownExt;

        public SperatorFormatFile(string strExtension) {
            // Reset runs first so every field starts empty or false before the extension is
            // checked.
            Reset();
            _strExtension = CleanExt(strExtension);
            if (String.IsNullOrEmpty(_strExtension))
                throw new ArgumentException("Extension cannot be empty.");
        }

        public string Extension {
            get {
                return _strExtension;
            }
            set {
                // Same rule as the constructor, so Extension is always held in normalised form.
                _strExtension = CleanExt(value);
                if (String.IsNullOrEmpty(_strExtension))
                    throw new ArgumentException("Extension cannot be empty.");
            }
        }

        public string FieldOpen {
            get {
                return _strFieldOpen;
            }
            set {
                _strFieldOpen = value;
            }
        }

        public string FieldClose {
            get {
                return _strFieldClose;
            }
            set {
                _strFieldClose = value;
            }
        }

        public string FieldSeparate {
            get {
                return _strFieldSeparate;
            }
            set {
                _strFieldSeparate = value;
            }
        }

        public bool AlwaysSurround {
            get {
                return _bAlwaysSurround;
            }
            set {
                _bAlwaysSurround = value;
            }
        }

        public bool HasHeader {
            get {
                return _bHasHeader;
            }
            set {
                _bHasHeader = value;
            }
        }

        public bool KnownExtension {
            get {
                return _bKnownExt;
            }
            set {
                _bKnownExt = value;
            }
        }

        // Determine if this file is empty of associations
        public bool IsEmpty() {
            // Only the three marker strings are checked; the two bool flags are ignored, so a
            // format whose only setting is HasHeader true still counts as empty.
            return String.IsNullOrEmpty(_strFieldOpen)
                && String.IsNullOrEmpty(_strFieldClose)
                && String.IsNullOrEmpty(_strFieldSeparate);
        }

        // Provide a default for a known extension
        public void DefaultToKnown() {

            // Lets us know it's a known extension
            _bKnownExt = true;

            // Determine which default to use
            switch (_strExtension) {
                // The extension is already cleaned, so ".CSV" and "csv" both reach this case.
                case "csv":
                    _strFieldOpen = "\"";
                    _strFieldClose = "\"";
                    _strFieldSeparate = ",";
                    _bAlwaysSurround = false;
                    _bHasHeader = true;
                    break;

                case "psv":
                    _strFieldOpen = "\"";
                    _strFieldClose = "\"";
                    _strFieldSeparate = "|";
                    _bAlwaysSurround = false;
                    _bHasHeader = true;
                    break;

                case "tsv":
                    _strFieldOpen = "\"";
                    _strFieldClose = "\"";
                    // The separator is stored as the word "Tab", not a tab character; ToTokens
                    // hands it to TokenSet.DecodeChar with the other markers.
                    _strFieldSeparate = "Tab";
                    _bAlwaysSurround = false;
                    _bHasHeader = true;
                    break;

                // txt and tab share one default: no quoting markers and no header row.
                case "txt":
                case "tab":
                    _strFieldOpen = string.Empty;
                    _strFieldClose = string.Empty;
                    _strFieldSeparate = "Tab";
                    _bAlwaysSurround = false;
                    _bHasHeader = false;
                    break;

                default:
                    // Reset also clears the _bKnownExt set above, so after this call
                    // KnownExtension is true only when one of the named cases matched.
                    Reset();
                    break;
            }
        }

        // Provide token set representation
        public TokenSet ToTokens() {
            // Only the three markers are copied; AlwaysSurround and HasHeader are not carried into
            // the TokenSet.
            return new TokenSet() {
                FieldOpen = TokenSet.DecodeChar(_strFieldOpen),
                FieldClose = TokenSet.DecodeChar(_strFieldClose),
                FieldSeparate = TokenSet.DecodeChar(_strFieldSeparate)
            };
        }

        // Reset the values of the file
        public void Reset() {
            _strFieldOpen = string.Empty;
            _strFieldClose = string.Empty;
            _strFieldSeparate = string.Empty;
            _bAlwaysSurround = false;
            // Unlike the csv default, a reset format reports no header row.
            _bHasHeader = false;
            _bKnownExt = false;
        }


        internal static string CleanExt(string strIn) {
            // Removes every character that is not a letter or digit, then lowercases, so ".CSV"
            // becomes "csv" and "my-ext" becomes "myext"; a null input makes Regex.Replace throw
            // ArgumentNullException.
            return Regex.Replace(strIn, "[^A-Z0-9]", string.Empty, RegexOptions.IgnoreCase).ToLower();
        }
    }
}
