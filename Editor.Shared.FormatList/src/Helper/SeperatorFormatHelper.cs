/*
 * Cleans format names and extension lists, and gives SeparatorFormatCollection extension methods
 * that look formats up by ID, file path, extension, delimiter profile or clipboard default. A path
 * lookup reduces the path to its extension, cleans it and searches the collection. When nothing
 * matches, FromKnownExtension builds a preset that is then added to the collection, so a lookup
 * can change the collection and raise its events. ResetDefaults clears a collection and refills it
 * with six preset formats, one of them marked as the clipboard default.
 */
using System;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace Editor.Shared.FormatList.Helper
{
    public static class SeperatorFormatHelper
    {
        /// <summary>
        /// Longest name CleanName keeps; longer names are cut to this length, not rejected.
        /// </summary>
        private const int c_intMaxNameLength = 256;
        /// <summary>
        /// An extension piece longer than this after cleaning is dropped from the list entirely,
        /// not cut.
        /// </summary>
        private const int c_intMaxExtLength = 64;

        /// <summary>
        /// Runs of any white space become one space before trimming, so "  My \t Format " becomes
        /// "My Format"; the cut to c_intMaxNameLength happens after that. An all-space name comes
        /// back empty, which SeparatorFormat then rejects.
        /// </summary>
        public static string CleanName(string strSource)
        {
            // trim spaces, replace white-space with single spaces
            strSource = Regex.Replace(strSource, @"\s+", " ").Trim();

            return (strSource.Length <= c_intMaxNameLength ? strSource : strSource.Substring(0, c_intMaxNameLength));
        }

        public static string CleanExtension(string strSource)
        {
            // Null and empty input both give an empty string, so callers never receive null.
            if (String.IsNullOrEmpty(strSource))
            {
                return String.Empty;
            }

            StringBuilder sbCleaned = new StringBuilder();
            // Each comma-separated piece is cleaned on its own and the pieces are rejoined with
            // commas, so " .CSV, t-x-t" becomes "csv,txt". Pieces that clean to nothing are still
            // joined, so "a,,b" stays "a,,b"; GetExtensions later skips those empty entries.
            foreach (string strExt in strSource.Split(new[] {','}))
            {
                // Removing every character outside A-Z and 0-9 also drops the dot that
                // Path.GetExtension leaves, so ".Tsv" becomes "tsv" before lower-casing.
                string strTemp =
                    Regex.Replace(strExt, "[^A-Z0-9]", String.Empty, RegexOptions.IgnoreCase).Trim().ToLower();
                if (strTemp.Length <= c_intMaxExtLength)
                {
                    if (sbCleaned.Length > 0)
                    {
                        sbCleaned.Append(',');
                    }
                    sbCleaned.Append(strTemp);
                }
            }

            return sbCleaned.ToString();
        }

        /// <summary>
        /// Returns null when no ID is given or when no format has that ID.
        /// </summary>
        public static SeparatorFormat FindFromID(this SeparatorFormatCollection formatCollection, uint? formatID)
        {
            if (formatID.HasValue)
            {
                return formatCollection.FirstOrDefault(item => item.ID == formatID.Value);
            }
            return null;
        }

        /// <summary>
        /// Path.GetExtension keeps the leading dot ("data.CSV" gives ".CSV"); FindFromExtension
        /// cleans it to "csv" before matching.
        /// </summary>
        public static SeparatorFormat FindFromPath(this SeparatorFormatCollection formatCollection, string strFileName)
        {
            return formatCollection.FindFromExtension(System.IO.Path.GetExtension(strFileName));
        }

        /// <summary>
        /// Matching is case-insensitive against each format's extension list. A found format is
        /// switched to file use and association, which fires its change events. A missing one is
        /// built by FromKnownExtension and appended, so a repeated lookup of the same extension
        /// returns that same object.
        /// </summary>
        public static SeparatorFormat FindFromExtension(this SeparatorFormatCollection formatCollection, string strExtension)
        {
            strExtension = CleanExtension(strExtension);

            // A name with no extension gets the default format, which is not added: no later
            // lookup could find it again.
            if (strExtension.Length == 0)
                return FromKnownExtension(strExtension);

            // The first match in collection order wins when two formats list the same extension.
            SeparatorFormat sfFound = formatCollection.FirstOrDefault(item => item.HasExtension(strExtension));

            if (sfFound == null)
            {
                sfFound = FromKnownExtension(strExtension);

                formatCollection.Add(sfFound);
            }
            else
            {
                sfFound.FileEnable = true;
                sfFound.FileAssociate = true;
            }

            return sfFound;
        }

        /// <summary>
        /// Returns null when nothing matches; a null sfFind never matches, because the items
        /// themselves are non-null.
        /// </summary>
        public static SeparatorFormat FindFromProfile(this SeparatorFormatCollection formatCollection, SeparatorFormat sfFind)
        {
            return formatCollection.FirstOrDefault(
                                    item => EqualsProfile(item,  sfFind)
                                    );
        }

        /// <summary>
        /// Only the three delimiter strings, compared case-insensitively, and FirstRowHeader count.
        /// Name, ID, escape character, AlwaysSurround and the clipboard and file settings are
        /// ignored. Two nulls are equal; one null is not.
        /// </summary>
        public static Boolean EqualsProfile(SeparatorFormat sfLeft, SeparatorFormat sfRight)
        {
            if (sfLeft == null && sfRight == null)
            {
                return true;
            }
            else if (sfLeft == null || sfRight == null)
            {
                return false;
            }

            return String.Equals(sfLeft.FieldOpen, sfRight.FieldOpen, StringComparison.OrdinalIgnoreCase) &&
                   String.Equals(sfLeft.FieldSeparate, sfRight.FieldSeparate, StringComparison.OrdinalIgnoreCase) &&
                   String.Equals(sfLeft.FieldClose, sfRight.FieldClose, StringComparison.OrdinalIgnoreCase) &&
                   sfLeft.FirstRowHeader == sfRight.FirstRowHeader
                ;
        }

        /// <summary>
        /// SingleOrDefault throws InvalidOperationException if more than one format has
        /// ClipboardDefault set, and returns null if none does.
        /// </summary>
        public static SeparatorFormat FindClipboardDefault(this SeparatorFormatCollection formatCollection)
        {
            return formatCollection.SingleOrDefault(item => item.ClipboardDefault);
        }

        /// <summary>
        /// Deferred: extensions are yielded format by format, in collection order, as the caller
        /// enumerates, and duplicates across formats are kept. Formats without FileAssociate are
        /// skipped unless includeNotAssociated is true. Changing the collection mid-enumeration,
        /// for example when FindFromExtension adds a format, makes the underlying List enumerator
        /// throw.
        /// </summary>
        public static System.Collections.Generic.IEnumerable<string> GetAllExtensions(this SeparatorFormatCollection formatCollection, bool includeNotAssociated = false)
        {
            foreach (SeparatorFormat item in formatCollection)
            {
                if (includeNotAssociated || item.FileAssociate)
                {
                    foreach (string extension in item.GetExtensions())
                    {
                        yield return extension;
                    }
                }
            }
        }

        /// <summary>
        /// Expects an extension already cleaned by CleanExtension, because the cases compare
        /// exactly and in lower case. Each call builds a new, detached format with a fresh ID.
        /// </summary>
        public static SeparatorFormat FromKnownExtension(string strExtension)
        {
            switch (strExtension)
            {
                case "csv":
                    return new SeparatorFormat("Default " + strExtension)
                               {
                                   FieldOpen = "\"",
                                   FieldClose = "\"",
                                   FieldSeparate = ",",
                                   AlwaysSurround = false,
                                   FirstRowHeader = true,
                                   FileEnable = true,
                                   FileExtensions = "csv",
                                   FileAssociate = true
                               };
                case "psv":
                    return new SeparatorFormat("Default " + strExtension)
                               {
                                   FieldOpen = "\"",
                                   FieldClose = "\"",
                                   FieldSeparate = "|",
                                   AlwaysSurround = false,
                                   FirstRowHeader = true,
                                   FileEnable = true,
                                   FileExtensions = "psv",
                                   FileAssociate = true
                               };
                // Both spellings give the same settings and list both extensions, but the name
                // follows the input: "Default tsv" or "Default tab". The separator is stored as
                // the word "Tab" and turned into a token by DelimeterSet.DecodeChar in ToTokens.
                case "tsv":
                case "tab":
                    return new SeparatorFormat("Default " + strExtension)
                               {
                                   FieldOpen = "\"",
                                   FieldClose = "\"",
                                   FieldSeparate = "Tab",
                                   AlwaysSurround = false,
                                   FirstRowHeader = true,
                                   FileEnable = true,
                                   FileExtensions = "tsv,tab",
                                   FileAssociate = true
                               };
                case "txt":
                    return new SeparatorFormat("Default " + strExtension)
                               {
                                   FieldOpen = String.Empty,
                                   FieldClose = String.Empty,
                                   FieldSeparate = "Tab",
                                   AlwaysSurround = false,
                                   FirstRowHeader = false,
                                   FileEnable = true,
                                   FileExtensions = "txt",
                                   FileAssociate = true
                               };

                // Any other extension, including the empty one, gets comma-separated settings with
                // that extension listed. For "" the name "Default " is trimmed by CleanName to
                // "Default", and FileExtensions stays empty.
                default:

                    return new SeparatorFormat("Default " + strExtension)
                               {
                                   FieldOpen = "\"",
                                   FieldClose = "\"",
                                   FieldSeparate = ",",
                                   AlwaysSurround = false,
                                   FirstRowHeader = true,
                                   FileEnable = true,
                                   FileExtensions = strExtension,
                                   FileAssociate = true
                               };
            }
        }

        /// <summary>
        /// Clear raises one Reset event, but only if the collection was non-empty; then each Add
        /// raises Added, and the new formats get fresh IDs and ordinals 0 to 5.
        /// </summary>
        public static void ResetDefaults(this SeparatorFormatCollection formatCollection)
        {
            formatCollection.Clear();

            // Properties are set after Add, so each changed value also raises a Changed event on
            // the collection.
            SeparatorFormat comma = formatCollection.Add("Comma Separated");
            comma.FieldOpen = "\"";
            comma.FieldClose = "\"";
            comma.FieldSeparate = ",";
            comma.AlwaysSurround = false;
            comma.FirstRowHeader = true;
            comma.ClipboardEnable = true;
            comma.ClipboardIncludeHeader = true;
            comma.FileEnable = true;
            comma.FileExtensions = "csv";
            comma.FileAssociate = true;

            // Add(string) does not check names, so two formats share the name "Comma Separated".
            // The name indexer finds only the first, and MakeDisplayName tells them apart by their
            // header suffix.
            SeparatorFormat commaNoHeader = formatCollection.Add("Comma Separated");
            commaNoHeader.FieldOpen = "\"";
            commaNoHeader.FieldClose = "\"";
            commaNoHeader.FieldSeparate = ",";
            commaNoHeader.AlwaysSurround = false;
            commaNoHeader.FirstRowHeader = false;
            commaNoHeader.ClipboardEnable = true;
            commaNoHeader.ClipboardIncludeHeader = false;
            commaNoHeader.FileEnable = false;
            commaNoHeader.FileExtensions = String.Empty;
            commaNoHeader.FileAssociate = false;

            SeparatorFormat pipe = formatCollection.Add("Pipe Separated");
            pipe.FieldOpen = "\"";
            pipe.FieldClose = "\"";
            pipe.FieldSeparate = "|";
            pipe.AlwaysSurround = false;
            pipe.FirstRowHeader = true;
            pipe.ClipboardEnable = false;
            pipe.ClipboardIncludeHeader = true;
            pipe.FileEnable = true;
            pipe.FileExtensions = "psv";
            pipe.FileAssociate = true;

            SeparatorFormat tab = formatCollection.Add("Tab Separated");
            tab.FieldOpen = string.Empty;
            tab.FieldClose = string.Empty;
            tab.FieldSeparate = "Tab";
            tab.AlwaysSurround = false;
            tab.FirstRowHeader = true;
            // Because this format is already in the collection, setting this makes CheckDefault
            // clear ClipboardDefault on every other format, so FindClipboardDefault finds a single
            // one.
            tab.ClipboardDefault = true;
            tab.ClipboardEnable = true;
            tab.ClipboardIncludeHeader = true;
            tab.FileEnable = true;
            tab.FileExtensions = "tsv,tab";
            tab.FileAssociate = true;

            SeparatorFormat spaceSeparated = formatCollection.Add("Text File");
            spaceSeparated.FieldOpen = String.Empty;
            spaceSeparated.FieldClose = String.Empty;
            spaceSeparated.FieldSeparate = "Tab";
            spaceSeparated.AlwaysSurround = false;
            spaceSeparated.FirstRowHeader = false;
            spaceSeparated.ClipboardEnable = true;
            spaceSeparated.ClipboardIncludeHeader = false;
            spaceSeparated.FileEnable = true;
            spaceSeparated.FileExtensions = "txt";
            spaceSeparated.FileAssociate = true;

            // With an empty FieldSeparate this format fails IsValid, so RemoveInvalid would remove
            // it and ValidSeparatorFormats leaves it out.
            SeparatorFormat spaceOnly = formatCollection.Add("Text Only");
            spaceOnly.FieldOpen = String.Empty;
            spaceOnly.FieldClose = String.Empty;
            spaceOnly.FieldSeparate = String.Empty;
            spaceOnly.AlwaysSurround = false;
            spaceOnly.FirstRowHeader = false;
            spaceOnly.ClipboardEnable = true;
            spaceOnly.ClipboardIncludeHeader = false;
            spaceOnly.FileEnable = false;
            spaceOnly.FileExtensions = String.Empty;
            spaceOnly.FileAssociate = false;
        }
    }
}
