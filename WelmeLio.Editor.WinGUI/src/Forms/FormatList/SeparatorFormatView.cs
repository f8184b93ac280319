namespace WelmeLio.Editor.WinGUI.Forms.FormatList
{
    #region Using Directives

    using System;
    using System.Linq;

    using WelmeLio.Core.Forms.Collections;

    using global::Editor.Shared.FormatList;

    #endregion

    #region SeparatorFormatView

    /// <summary>
    /// SeparatorFormatView.
    /// </summary>
    public class SeparatorFormatView
    {
        /// <summary>
        /// Every property below reads from this wrapped format when it is called, so a change to
        /// the format shows up here without rebuilding the view.
        /// </summary>
        private readonly SeparatorFormat _editorCmd;
        // Owning collection:
        private SeparatorFormatViewCollection _cmdViewCollection;

        #region . Construction .

        /// <summary>
        /// Initializes a new instance of the <see cref="SeparatorFormatView"/> class.
        /// </summary>
        /// <param name="fsiSource">The FSI source.</param>
        public SeparatorFormatView(SeparatorFormat fsiSource)
        {
            _editorCmd = fsiSource;
        }

        #endregion

        #region . Read Only Views Of Properties .

        /// <summary>
        /// Gets the separator format.
        /// </summary>
        /// <value>The separator format.</value>
        public SeparatorFormat SeparatorFormat
        {
            get { return (_editorCmd); }
        }

        /// <summary>
        /// Gets the name.
        /// </summary>
        /// <value>The name.</value>
        public string Name
        {
            get {

                return (_editorCmd.Name);
            }
        }

        /// <summary>
        /// Gets the open marker.
        /// </summary>
        /// <value>The open marker.</value>
        public string FieldOpen
        {
            get
            {
                return (_editorCmd.FieldOpen);
            }
        }

        /// <summary>
        /// Gets the close marker.
        /// </summary>
        /// <value>The close marker.</value>
        public string FieldClose
        {
            get
            {
                return (_editorCmd.FieldClose);
            }
        }


        /// <summary>
        /// Gets the separator.
        /// </summary>
        /// <value>The seperator.</value>
        public string FieldSeparate
        {
            get
            {
                return (_editorCmd.FieldSeparate);
            }
        }


        /// <summary>
        /// Gets the escape character.
        /// </summary>
        /// <value>The escape character.</value>
        public string EscapeCharacter
        {
            get
            {
                return (_editorCmd.EscapeCharacter);
            }
        }

        /// <summary>
        /// Gets a value indicating whether [always surround].
        /// </summary>
        /// <value><c>true</c> if [always surround]; otherwise, <c>false</c>.</value>
        public bool AlwaysSurround
        {
            get
            {
                return (_editorCmd.AlwaysSurround);
            }
        }

        /// <summary>
        /// Gets a value indicating whether [first row header].
        /// </summary>
        /// <value><c>true</c> if [first row header]; otherwise, <c>false</c>.</value>
        public bool FirstRowHeader
        {
            get
            {
                return (_editorCmd.FirstRowHeader);
            }
        }

        /// <summary>
        /// Gets a value indicating whether [clipboard enable].
        /// </summary>
        /// <value><c>true</c> if [clipboard enable]; otherwise, <c>false</c>.</value>
        public bool ClipboardEnable
        {
            get
            {
                return (_editorCmd.ClipboardEnable);
            }
        }

        /// <summary>
        /// Gets a value indicating whether [clipboard default].
        /// </summary>
        /// <value><c>true</c> if [clipboard default]; otherwise, <c>false</c>.</value>
        public bool ClipboardDefault
        {
            get
            {
                return (_editorCmd.ClipboardDefault);
            }
        }

        /// <summary>
        /// Gets a value indicating whether [clipboard include header].
        /// </summary>
        /// <value><c>true</c> if [clipboard include header]; otherwise, <c>false</c>.</value>
        public bool ClipboardIncludeHeader
        {
            get
            {
                return (_editorCmd.ClipboardIncludeHeader);
            }
        }

        /// <summary>
        /// Gets a value indicating whether [file enable].
        /// </summary>
        /// <value><c>true</c> if [file enable]; otherwise, <c>false</c>.</value>
        public bool FileEnable
        {
            get
            {
                return (_editorCmd.FileEnable);
            }
        }

        /// <summary>
        /// Gets the file extensions.
        /// </summary>
        /// <value>The file extensions.</value>
        public string FileExtensions
        {
            get
            {
                return (_editorCmd.FileExtensions);
            }
        }

        /// <summary>
        /// Gets a value indicating whether [file associate].
        /// </summary>
        /// <value><c>true</c> if [file associate]; otherwise, <c>false</c>.</value>
        public bool FileAssociate
        {
            get
            {
                return (_editorCmd.FileAssociate);
            }
        }
        #endregion

        /// <summary>
        /// Gets or sets the parent collection.
        /// </summary>
        /// <value>The owner.</value>
        internal SeparatorFormatViewCollection _Owner
        {
            // Set by the owning collection when the view is inserted, and set back to null when it
            // is removed or cleared.
            get { return (_cmdViewCollection); }
            set
            {
                this._cmdViewCollection = value;
            }
        }

    }
    #endregion

    #region SeparatorFormatCollection

    /// <summary>
    /// Defines a bindable collection of <see cref="SeparatorFormatView"/> items.
    /// </summary>
    public class SeparatorFormatViewCollection :
        SortedBindingList<SeparatorFormatView>
    {
        private SeparatorFormatCollection _editorCommands;

        /// <summary>
        /// Initializes a new instance of the <see cref="SeparatorFormatViewCollection"/> class.
        /// </summary>
        public SeparatorFormatViewCollection()
        {
        }

        /// <summary>
        /// Gets or sets the separator formats.
        /// </summary>
        /// <value>The separator formats.</value>
        public SeparatorFormatCollection SeparatorFormats
        {
            get
            {
                return (_editorCommands);
            }
            set
            {
                // Assigning the collection that is already held does nothing, so there is no
                // second subscription and no reload.
                if (!object.Equals(_editorCommands, value))
                {
                    if (_editorCommands != null)
                    {
                        // Detach from the old source first, so its change events no longer touch
                        // this list.
                        _editorCommands.SeparatorFormatChange -= SeparatorFormats_SeparatorFormatChanged;
                    }
                    _editorCommands = value;
                    if (_editorCommands != null)
                    {
                        _editorCommands.SeparatorFormatChange += SeparatorFormats_SeparatorFormatChanged;
                        // A new non-null source always rebuilds the list from scratch. Assigning
                        // null only detaches and leaves the current items in place.
                        Reload();
                    }
                }
            }
        }

        #region Overridden Behavior Of Collection

        /// <summary>
        /// Inserts the item.
        /// </summary>
        /// <param name="index">The index.</param>
        /// <param name="item">The item.</param>
        protected override void InsertItem(int index, SeparatorFormatView item)
        {
            item._Owner = this;
            base.InsertItem(index, item);
        }

        /// <summary>
        /// Removes the item.
        /// </summary>
        /// <param name="index">The index.</param>
        protected override void RemoveItem(int index)
        {
            // The owner must be cleared before the base removal, because afterwards this index
            // holds a different item or is out of range.
            this[index]._Owner = null;
            base.RemoveItem(index);
        }

        /// <summary>
        /// Clears the items.
        /// </summary>
        protected override void ClearItems() {

            // Set parent reference to null:
            for (int i = 0; i < this.Count; i++)
            {
                // This runs before the base clear, since Count is zero once the base has cleared
                // the items.
                this[i]._Owner = null;
            }
            base.ClearItems();
        }

        #endregion

        #region Events of Collection Changed

        /// <summary>
        /// Handles the SeparatorFormatChanged event of the SeparatorFormats control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="SeparatorFormatChangeEventArgs"/> instance containing the event data.</param>
        void SeparatorFormats_SeparatorFormatChanged(object sender, SeparatorFormatChangeEventArgs e)
        {
            // Event indices are used directly as positions in this list. Reload adds items in the
            // source's enumeration order, so positions match only while both keep that order.
            switch (e.Change)
            {
                case SeparatorFormatChangeType.Added:
                    // The source must already hold the new format at e.Index when it raises
                    // Insert.
                    SeparatorFormat fsi = _editorCommands[e.Index];
                    Insert(e.Index, new SeparatorFormatView(fsi));
                    break;
                case SeparatorFormatChangeType.Changed:
                    // Views read through to the format, so an update only needs to tell bound
                    // controls to refresh that row.
                    ItemChanged(e.Index);
                    break;
                case SeparatorFormatChangeType.Removed:
                    RemoveAt(e.Index);
                    break;
                default:
                    // Any other change type is handled by rebuilding the whole list.
                    Reload();
                    break;
            }
        }


        /// <summary>
        /// Loads the collection by enumerating the collection of separator formats.
        /// </summary>
        private void Reload()
        {
            // Clear goes through ClearItems, which detaches each old view from this collection.
            Clear();
            foreach (SeparatorFormat fsi in _editorCommands)
            {
                Add(new SeparatorFormatView(fsi));
            }
        }

        #endregion
    }
    #endregion
}
