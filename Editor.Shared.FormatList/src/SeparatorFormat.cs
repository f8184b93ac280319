/*
 * Holds one delimited-text format: its quoting and separator strings, a header flag, and clipboard
 * and file settings, under a cleaned non-empty name and a process-wide numeric ID. Each property
 * setter that really changes a value raises the change counter. When the format sits in a
 * SeparatorFormatCollection, the setter also reports its Ordinal to that parent, which raises a
 * Changed event. The parent sets Parent and Ordinal as it adds, moves and removes formats, and the
 * move and delete methods here only forward to it. ToTokens turns the stored strings into a
 * DelimeterSet for the parser.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Editor.Shared.FormatList.Helper;
using WelmeLio.Core.TextTable.Shared;

namespace Editor.Shared.FormatList
{
    public class SeparatorFormat
    {
        #region Properties and Fields

        /// <summary>
        /// Owning collection, or null while detached; it is assigned only by the collection.
        /// </summary>
        private SeparatorFormatCollection _ccParent;

        /// <summary>
        /// Unique across newly created formats, but copies made by the copy constructor or Clone
        /// keep the source's ID.
        /// </summary>
        private readonly uint _uintID;
        private string _strName = String.Empty;
        private string _strFieldOpen;
        private string _strFieldClose;
        private string _strFieldSeparate;
        private string _strEscapeCharacter;

        private bool _alwaysSurround;

        private bool _firstRowHeader;

        private bool _clipboardEnable;
        private bool _clipboardDefault;
        private bool _clipboardIncludeHeader;

        private bool _fileEnable;
        private string _fileExtensions;
        private bool _fileAssociate;

        /// <summary>
        /// Position in the parent's list, or -1 while detached; the parent receives it back through
        /// FireChanged and CheckDefault to identify this format.
        /// </summary>
        private int _nOrdinal = -1;
        /// <summary>
        /// Counts every effective setter change and every Reset, whether or not the format has a
        /// parent.
        /// </summary>
        private int _intChangeCount = 0;

        /// <summary>
        /// Shared counter behind NextID; the first format created gets ID 0.
        /// </summary>
        private static uint s_uintColumnID;

        internal SeparatorFormatCollection Parent
        {
            get { return _ccParent; }
            // Detaching resets Ordinal to -1, so a detached format reports no position.
            set
            {
                _ccParent = value;
                if (_ccParent == null)
                {
                    _nOrdinal = -1;
                }
            }
        }

        public uint ID
        {
            get { return _uintID; }
        }

        public string Name
        {
            get { return _strName; }
            // The cleaned value is compared case-insensitively, so renaming "Tab" to "TAB" changes
            // nothing and fires no event. An empty or all-space value throws from _CleanNameCheck.
            set
            {
                value = _CleanNameCheck(value);
                if (String.Compare(value, _strName, StringComparison.OrdinalIgnoreCase) != 0)
                {
                    _strName = value;
                    _FireChanged();
                }
            }
        }

        public string FieldOpen
        {
            get { return _strFieldOpen; }
            set
            {
                // Setters fire only on a real change; assigning the same value again leaves
                // ChangeCount and the collection's events untouched.
                if (!Object.Equals(_strFieldOpen, value))
                {
                    _strFieldOpen = value;
                    _FireChanged();
                }
            }
        }

        public string FieldClose
        {
            get { return _strFieldClose; }
            set
            {
                if (!Object.Equals(_strFieldClose, value))
                {
                    _strFieldClose = value;
                    _FireChanged();
                }
            }
        }

        public string FieldSeparate
        {
            get { return _strFieldSeparate; }
            set
            {
                if (!Object.Equals(_strFieldSeparate, value))
                {
                    _strFieldSeparate = value;
                    _FireChanged();
                }
            }
        }

        public string EscapeCharacter
        {
            get { return _strEscapeCharacter; }
            set
            {
                if (!Object.Equals(_strEscapeCharacter, value))
                {
                    _strEscapeCharacter = value;
                    _FireChanged();
                }
            }
        }

        public bool AlwaysSurround
        {
            get { return _alwaysSurround; }
            set
            {
                if (!Object.Equals(_alwaysSurround, value))
                {
                    _alwaysSurround = value;
                    _FireChanged();
                }
            }
        }

        public bool FirstRowHeader
        {
            get { return _firstRowHeader; }
            set
            {
                if (!Object.Equals(_firstRowHeader, value))
                {
                    _firstRowHeader = value;
                    _FireChanged();
                }
            }
        }

        public bool ClipboardEnable
        {
            get { return _clipboardEnable; }
            set
            {
                if (!Object.Equals(_clipboardEnable, value))
                {
                    _clipboardEnable = value;
                    _FireChanged();
                }
            }
        }

        public bool ClipboardDefault
        {
            get { return _clipboardDefault; }
            set
            {
                // The flag is stored before _CheckDefault, so when the parent clears the others,
                // this format keeps its own. Each other format that was set fires its own Changed
                // event first, then this one fires. Setting false never picks another default.
                if (!Object.Equals(_clipboardDefault, value))
                {
                    _clipboardDefault = value;
                    if (_clipboardDefault)
                    {
                        _CheckDefault();
                    }
                    _FireChanged();
                }
            }
        }

        public bool ClipboardIncludeHeader
        {
            get { return _clipboardIncludeHeader; }
            set
            {
                if (!Object.Equals(_clipboardIncludeHeader, value))
                {
                    _clipboardIncludeHeader = value;
                    _FireChanged();
                }
            }
        }

        public bool FileEnable
        {
            get { return _fileEnable; }
            set
            {
                if (!Object.Equals(_fileEnable, value))
                {
                    _fileEnable = value;
                    _FireChanged();
                }
            }
        }

        public string FileExtensions
        {
            get { return _fileExtensions; }
            set
            {
                // The value goes through CleanExtension first, so " .CSV , tab" is stored as
                // "csv,tab" and null is stored as an empty string; the change check uses the
                // cleaned form.
                value = SeperatorFormatHelper.CleanExtension(value);
                if (!Object.Equals(_fileExtensions, value))
                {
                    _fileExtensions = value;
                    _FireChanged();
                }
            }
        }

        public bool FileAssociate
        {
            get { return _fileAssociate; }
            set
            {
                if (!Object.Equals(_fileAssociate, value))
                {
                    _fileAssociate = value;
                    _FireChanged();
                }
            }
        }

        public int Ordinal
        {
            get { return _nOrdinal; }
            // Set only by the collection, when it renumbers after each add, insert, move or
            // removal.
            internal set { _nOrdinal = value; }
        }

        public int ChangeCount
        {
            get { return _intChangeCount; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Throws ArgumentNullException when the name is empty after cleaning. The format starts
        /// detached, with Ordinal -1 and null delimiter strings.
        /// </summary>
        public SeparatorFormat(string strName)
        {
            _strName = _CleanNameCheck(strName);

            _uintID = NextID();
        }

        /// <summary>
        /// Copies every field of sfCopy, then replaces the name and takes a fresh ID. The result
        /// is a new format, not a twin of sfCopy.
        /// </summary>
        internal SeparatorFormat(string strName, SeparatorFormat sfCopy)
            : this(sfCopy)
        {
            _strName = _CleanNameCheck(strName);

            _uintID = NextID();
        }

        /// <summary>
        /// Copies every field, including ID, Ordinal and ChangeCount, but not Parent, so the copy
        /// starts detached; the collections that call this set Parent themselves.
        /// </summary>
        internal SeparatorFormat(SeparatorFormat sfCopy)
        {
            _strName = sfCopy._strName;
            _uintID = sfCopy._uintID;

            _strFieldOpen = sfCopy._strFieldOpen;
            _strFieldClose = sfCopy._strFieldClose;
            _strFieldSeparate = sfCopy._strFieldSeparate;
            _strEscapeCharacter = sfCopy._strEscapeCharacter;

            _alwaysSurround = sfCopy._alwaysSurround;

            _firstRowHeader = sfCopy._firstRowHeader;

            _clipboardEnable = sfCopy._clipboardEnable;
            _clipboardDefault = sfCopy._clipboardDefault;
            _clipboardIncludeHeader = sfCopy._clipboardIncludeHeader;

            _fileEnable = sfCopy._fileEnable;
            _fileExtensions = sfCopy._fileExtensions;
            _fileAssociate = sfCopy._fileAssociate;

            _nOrdinal = sfCopy._nOrdinal;
            _intChangeCount = sfCopy._intChangeCount;
        }

        ////////////////////////////////////////////////////////////////////////  
        ///<summary>    
        ///Helper method for making a display name string that is more human     
        ///readable.  This name is the Name followed by whether the clipboard   
        ///output includes a header.  
        ///</summary> 
        /// 
        public string MakeDisplayName()
        {
            StringBuilder sbName = new StringBuilder();

            sbName.Append(_strName);

            // For example "Comma Separated (header)" when ClipboardIncludeHeader is set, and
            // "Comma Separated (no header)" otherwise.
            if (_clipboardIncludeHeader)
            {
                sbName.Append(" (header)");
            }
            else
            {
                sbName.Append(" (no header)");
            }

            return sbName.ToString();
        }

        ////////////////////////////////////////////////////////////////////////  
        ///<summary>    
        /// A SeparatorFormat is valid when it has a field separator.    
        ///</summary> 
        /// 
        public bool IsValid()
        {
            // Only the separator matters here; empty quote strings are allowed.
            if (String.IsNullOrEmpty(_strFieldSeparate))
            {
                return false;
            }
            return true;
        }

        ////////////////////////////////////////////////////////////////////////  
        ///<summary>    
        /// Move this SeparatorFormat to a new position.  
        ///</summary> 
        /// 
        public bool MoveTo(int nPos)
        {
            // Returns false when detached. Otherwise the collection checks that nPos is a valid
            // index and raises its move events.
            return (_ccParent != null && _ccParent.MoveTo(this, nPos));
        }

        ////////////////////////////////////////////////////////////////////////  
        ///<summary>    
        /// Move this SeparatorFormat by the given number of positions.  
        ///</summary> 
        /// 
        public bool MoveItem(int nAmount)
        {
            // nAmount is relative, so -1 moves one place toward the front. Returns false when
            // detached or when the target falls outside the list.
            return (_ccParent != null && _ccParent.MoveItem(this, nAmount));
        }

        ////////////////////////////////////////////////////////////////////////  
        ///<summary>    
        /// Deletes this SeparatorFormat from the collection it's in.  
        ///</summary> 
        /// 
        public void Delete()
        {
            // Does nothing when detached; the collection's Remove sets Parent back to null.
            if (_ccParent != null)
            {
                _ccParent.Remove(this);
            }
        }

        ////////////////////////////////////////////////////////////////////////  
        ///<summary>    
        /// Helper so the parser core doesn't depend on this library.  
        ///</summary> 
        /// 
        public DelimeterSet ToTokens()
        {
            // Each stored string, such as the word "Tab" used by the preset formats, is converted
            // by DelimeterSet.DecodeChar.
            DelimeterSet dsTokens = new DelimeterSet
                              {
                                  FieldOpen = DelimeterSet.DecodeChar(_strFieldOpen),
                                  FieldClose = DelimeterSet.DecodeChar(_strFieldClose),
                                  FieldSeparate = DelimeterSet.DecodeChar(_strFieldSeparate),
                                  EscapeCharacter = DelimeterSet.DecodeChar(_strEscapeCharacter)
                              };

            return dsTokens;
        }

        /// <summary>
        /// The clone keeps this format's ID and starts detached; the collection's Add(name, source)
        /// gives a copy with a new ID instead.
        /// </summary>
        public SeparatorFormat Clone()
        {
            return new SeparatorFormat(this);
        }

        public void Reset()
        {
            // Fields are written directly, bypassing the setters, so the other formats'
            // ClipboardDefault flags are left alone and exactly one Changed event fires. Name and
            // ID are kept.
            _strFieldOpen = String.Empty;
            _strFieldClose = String.Empty;
            _strFieldSeparate = "\t";
            _strEscapeCharacter = String.Empty;

            _alwaysSurround = false;

            _firstRowHeader = true;

            _clipboardEnable = true;
            _clipboardDefault = false;
            _clipboardIncludeHeader = true;

            _fileEnable = false;
            _fileExtensions = String.Empty;
            _fileAssociate = false;

            _FireChanged();
        }

        public bool HasExtension(string strExtension)
        {
            // Each listed extension is compared case-insensitively. The argument is not cleaned
            // here, so ".csv" with its dot does not match "csv".
            return GetExtensions().Any(item => String.Equals(item, strExtension, StringComparison.OrdinalIgnoreCase));
        }

        public IEnumerable<string> GetExtensions()
        {
            if (!String.IsNullOrEmpty(_fileExtensions))
            {
                // Deferred; empty entries between commas are skipped, so "a,,b" yields only "a"
                // and "b".
                foreach (string strSplit in _fileExtensions.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    yield return strSplit;
                }
            }
        }

        public override string ToString()
        {
            return Name;
        }

        /// <summary>
        /// The parent turns the ordinal into a Changed event carrying that index.
        /// </summary>
        private void _FireChanged()
        {
            _intChangeCount++;

            if (_ccParent != null)
            {
                _ccParent.FireChanged(_nOrdinal);
            }
        }

        private void _CheckDefault()
        {
            if (_ccParent != null)
            {
                _ccParent.CheckDefault(_nOrdinal);
            }
        }

        private string _CleanNameCheck(string newName)
        {
            newName = SeperatorFormatHelper.CleanName(newName);
            if (String.IsNullOrEmpty(newName))
            {
                // Raised from both the constructors and the Name setter, so a format can never
                // hold an empty name.
                throw new ArgumentNullException("The SeparatorFormat name cannot be empty.");
            }
            return newName;
        }

        private static uint NextID()
        {
            // The lock keeps two threads from taking the same ID; it locks on the type object
            // itself.
            lock (typeof(SeparatorFormat))
            {
                return (s_uintColumnID++);
            }
        }

        #endregion
    }
}
