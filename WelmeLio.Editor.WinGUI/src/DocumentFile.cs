/*
 * Holds one tabular document in the editor: a Table, the file it came from, and the text format
 * (encoding, separators, line breaks, header, trailing line) used to read and write it. Instances
 * come from the static factories (empty, from a file path, from the clipboard). Reading runs in
 * two halves: a Begin call sets up a CSVReader and ImportFile and starts a background task, and
 * EndLoad, called once that task has completed, moves the result into the table and adopts the
 * file's format. Save writes through a background export pump and then updates the tracked path
 * and the dirty state.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Threading;
using System.Windows.Forms;
using System.IO;
using System.Reflection;

using WelmeLio.Core.Forms;
using WelmeLio.Core.Forms.Dialogs;
using WelmeLio.Core.Forms.Collections;
using WelmeLio.Core.Text;
using WelmeLio.Core.Text.Extensions;
using WelmeLio.Core.Text.TextFile;
using WelmeLio.Core.Text.Serialisation;
using WelmeLio.Core.IO.Common;
using WelmeLio.Core.Architecture.Logging;
using WelmeLio.Core.Architecture.Threading.Background;

using WelmeLio.Core.DynamicTable;
using WelmeLio.Core.DynamicTable.Interfaces;
using WelmeLio.Core.DynamicTable.CellOperation;
using WelmeLio.Core.DynamicTable.ReportSource;
using WelmeLio.Core.DynamicTable.ReportSource.Views;
using WelmeLio.Core.DynamicTable.ReportSource.RowManipulation;
using WelmeLio.Core.DynamicTable.DataOperation.Interfaces;
using WelmeLio.Core.DynamicTable.DataOperation.Input;
using WelmeLio.Core.DynamicTable.DataOperation.Output;
using WelmeLio.Core.DynamicTable.GUI;
using WelmeLio.Core.DynamicTable.GUI.Macro;

using WelmeLio.Core.Text.Gui.TabularParser;
using WelmeLio.Core.Text.TabularParser;
using WelmeLio.Core.Text.RuleEngine.Tree;

using WelmeLio.Editor.WinGUI.SettingsSpecialised;


namespace WelmeLio.Editor.WinGUI
  {
    public class DocumentFile : IDisposable
      {
        /// <summary>
        /// Set by Dispose(bool) on both the explicit and finaliser paths; once true, every member
        /// that calls _CheckDisposed throws ObjectDisposedException.
        /// </summary>
        bool _bDisposed = false;
        readonly Form_Main _frmOwner;
        /// <summary>
        /// Tracks the path on disk; factories open or close it, and Save reopens it on the new
        /// name.
        /// </summary>
        readonly FileTracker _fileTracker = new FileTracker();
        Table _tblDocument = null;
        TokenSet _tokenSet = null;
        /// <summary>
        /// Extension of the separator format last fetched by CheckTokens, used to tell when the
        /// cached token set no longer matches the target file.
        /// </summary>
        string _strLastExt = String.Empty;
        bool _bAlwaysSurround = false;
        bool _bHasHeader = false;
        bool _bKnownExt = false;
        TextFileEncoding.EncodingSupported _encDocument = TextFileEncoding.EncodingSupported.Utf8;
        LineBreak.Format _breakRow = LineBreak.Format.Native;
        LineBreak.Format _breakCell = LineBreak.Format.Native;
        bool _bTrailingLine = false;
        /// <summary>
        /// Column IDs as of the last completed load or save; null until then and after
        /// Document_Unload. BeginRefresh uses it to decide whether existing columns can be kept.
        /// </summary>
        UInt64[] _aulngLoadColumnIDs = null;
        /// <summary>
        /// Reader, import job and background task exist only between a Begin call and
        /// LoadDocument_Close; _monitoredLoad being non-null is what blocks a second load.
        /// </summary>
        CSVReader _csvReader = null;
        ImportFile _importFile = null;
        IMonitored _monitoredLoad = null;
        /// <summary>
        /// Set only by BeginRefresh and read by EndLoad: header overwrite clears the whole table,
        /// cell overwrite empties it while keeping its columns. LoadDocument_Close resets both to
        /// false.
        /// </summary>
        bool _bOverwriteHeader = false;
        bool _bOverwriteCells = false;


        /// <summary>
        /// Private so that every instance goes through a factory, which supplies the table and
        /// format settings.
        /// </summary>
        private DocumentFile(Form_Main frmOwner)
          {
            _frmOwner = frmOwner;
            return;
          }


        public void Dispose()
          {
            Dispose(true);
            GC.SuppressFinalize(this);
            return;
          }


        /// <summary>
        /// Managed cleanup runs only when called from Dispose or Close: any pending load is
        /// abandoned, the format state is reset and the table is released. When called from the
        /// finaliser only the flag is set.
        /// </summary>
        protected virtual void Dispose(bool bDisposing)
          {
            if (!_bDisposed)
              {
                if (bDisposing)
                  {
                    _fileTracker.Close();
                    LoadDocument_Close();
                    Document_Unload();

                    if (_tblDocument != null)
                      {
                        _tblDocument.Dispose();
                        _tblDocument = null;
                      }
                  } //if bDisposing
              }

            _bDisposed = true;
            return;
          }


        protected bool _Disposed
          {
            get
              {
                return _bDisposed;
              }
          }


        protected void _CheckDisposed()
          {
            if (_bDisposed) { throw (new ObjectDisposedException(GetType().Name)); }
            return;
          }


        ~DocumentFile()
          {
            Dispose(false);
            return;
          }


        /// <summary>
        /// Same as Dispose; a closed instance cannot be reused.
        /// </summary>
        public void Close()
          {
            Dispose(true);
            return;
          }


        public FileTracker File
          {
            get
              {
                _CheckDisposed();
                return _fileTracker;
              }
          }


        public string DocumentPath
          {
            get
              {
                _CheckDisposed();
                return _fileTracker.FilePath;
              }
          }


        public Table Document
          {
            get
              {
                _CheckDisposed();
                return _tblDocument;
              }
          }


        public TokenSet Tokens
          {
            get
              {
                _CheckDisposed();
                return _tokenSet;
              }
          }


        /// <summary>
        /// Reflects whether the separator format found for the file's path was a known extension;
        /// set by CheckTokens and cleared by Document_Unload.
        /// </summary>
        public bool KnownExtention
          {
            get
              {
                return _bKnownExt;
              }
          }


        public TextFileEncoding.EncodingSupported TextEncoding
          {
            get
              {
                _CheckDisposed();
                return _encDocument;
              }
            set
              {
                _CheckDisposed();
                _encDocument = value;
              }
          }


        public LineBreak.Format BreakFormatRow
          {
            get
              {
                _CheckDisposed();
                return _breakRow;
              }
            set
              {
                _CheckDisposed();
                _breakRow = value;
              }
          }


        public LineBreak.Format BreakFormatCell
          {
            get
              {
                _CheckDisposed();
                return _breakCell;
              }
            set
              {
                _CheckDisposed();
                _breakCell = value;
              }
          }



        public bool TrailingLine
          {
            get
              {
                _CheckDisposed();
                return _bTrailingLine;
              }
            set
              {
                _CheckDisposed();
                _bTrailingLine = value;
              }
          }


        public bool HasHeader
          {
            get
              {
                _CheckDisposed();
                return _bHasHeader;
              }
            set
              {
                _CheckDisposed();

                _bHasHeader = value;
              }
          }


        /// <summary>
        /// Taken from the table's structure change count, so it moves when the table's structure is
        /// changed, not on every edit.
        /// </summary>
        public int Version
          {
            get
              {
                _CheckDisposed();

                return _tblDocument.StructureChangeCount;
              }
          }


        /// <summary>
        /// True from a successful Begin call until LoadDocument_Close drops the import job.
        /// </summary>
        public bool IsLoading()
          {
            return (_importFile != null);
          }


        public bool IsLoaded()
          {
            return (!IsEmpty());
          }


        public bool IsCurrent(string strPath)
          {
            _CheckDisposed();

            return _fileTracker.IsCurrent(strPath);
          }


        public bool IsDirty()
          {
            _CheckDisposed();

            return _tblDocument.IsDirty();
          }


        /// <summary>
        /// Needs both zero columns and zero rows; a table with columns but no rows counts as
        /// loaded.
        /// </summary>
        public bool IsEmpty()
          {
            _CheckDisposed();
            
            return ((_tblDocument.Columns.Count == 0) && (_tblDocument.Rows.Count == 0));
          }


        /// <summary>
        /// Reads the tracked file into the document. The encoding is detected from the file,
        /// falling back to the user's default, and the separator tokens and header flag come from
        /// the extension. Must be followed by EndLoad once the returned task completes. On any
        /// setup failure the partial load is closed and the document is unloaded before the
        /// exception is rethrown.
        /// </summary>
        public IMonitored BeginLoad()
          {
            string strFile;

            _CheckDisposed();

            // Only one load, import or refresh may be pending at a time.
            if (_monitoredLoad != null) { throw (new ArgumentException("Load in progress.")); }

            strFile = _fileTracker.FilePath;

            try
              {
                _encDocument = TextFileEncoding.DetectFileEncoding(strFile, GetDefaultEncoding());
                CheckTokens(strFile);

                // HoldChangeCheck stays set for the whole background read; it is cleared in
                // EndLoad on success and in LoadDocument_Close otherwise.
                _fileTracker.HoldChangeCheck = true;
                _csvReader = new CSVReader(
                        strFile,
                        TextFileEncoding.CreateEncoding(_encDocument, true), 
                        _tokenSet,
                        _bHasHeader);
                _importFile = new ImportFile(_csvReader);
                _importFile.NewColumnTemplate = FetchNewColumnTemplate();
                // Given the current table so the import can prepare against its columns before the
                // background read starts.
                _importFile.InitialiseSync(_tblDocument);
                _monitoredLoad = _frmOwner.BackgroundTasks.StartCallback(LoadDocument_Async);
              }
            catch (Exception e)
              {
                Logging.WriteError("Opening '" + strFile + "'.", e);
                LoadDocument_Close();
                Document_Unload();
                

                throw;
              }

            return _monitoredLoad;
          }


        /// <summary>
        /// Adds rows from a reader the caller has already configured, placing source columns by
        /// anMappings. The overwrite flags stay false, so EndLoad transfers into the existing table
        /// without clearing it. On failure only the pending load is closed; the current document is
        /// left as it was.
        /// </summary>
        public IMonitored BeginImport(CSVReader csvReader , int[] anMappings)
          {
            _CheckDisposed();

            if (_monitoredLoad != null) { throw (new ArgumentException("Load in progress.")); }

            try
              {
                _fileTracker.HoldChangeCheck = true;
                _csvReader = csvReader;
                _importFile = new ImportFile(_csvReader, anMappings);
                _importFile.NewColumnTemplate = FetchNewColumnTemplate();
                _importFile.InitialiseSync(_tblDocument);
                _monitoredLoad = _frmOwner.BackgroundTasks.StartCallback(LoadDocument_Async);
              }
            catch (Exception e)
              {
                Logging.WriteError("Importing '" + csvReader.SourceName + "'.", e);
                LoadDocument_Close();

                throw;
              }

            return _monitoredLoad;
          }


        /// <summary>
        /// Rereads the tracked file with the current format. Existing columns are kept only when
        /// the file has a header, column IDs were recorded by the last load or save, those IDs
        /// still map onto the table, and every header name read from the file exists in the table.
        /// In that case EndLoad empties the cells and refills them through the mappings. Otherwise
        /// the table is cleared and rebuilt from the file.
        /// </summary>
        public IMonitored BeginRefresh()
          {
            int[] anMappings = null;
            string strFile;

            _CheckDisposed();

            if (_monitoredLoad != null) { throw (new ArgumentException("Load in progress.")); }

            strFile = _fileTracker.FilePath;

            try
              {
                _bOverwriteHeader = true;
                _bOverwriteCells = true;

                if ((_bHasHeader) && (_aulngLoadColumnIDs != null))
                  { //Case sensitive header check
                    string[] astrNewColumns = LoadHeaderRow();

                    if ((_tblDocument.Columns.CheckColumnMappings(_aulngLoadColumnIDs)) &&
                        (_tblDocument.Columns.CheckColumnsExist(astrNewColumns)))
                      {
                        anMappings = _tblDocument.Columns.CreateColumnMappings(_aulngLoadColumnIDs);
                        // Example: a file saved with two columns whose header still names both
                        // gives mappings, so only the cells are replaced and column settings
                        // survive.
                        _bOverwriteHeader = false;
                      }
                  }

                _fileTracker.HoldChangeCheck = true;
                _csvReader = new CSVReader(
                      strFile,
                      TextFileEncoding.CreateEncoding(_encDocument, true), 
                      _tokenSet,
                      _bHasHeader);
                _importFile = new ImportFile(_csvReader, anMappings);
                _importFile.NewColumnTemplate = FetchNewColumnTemplate();
                // Without mappings the import is prepared without the current table, since EndLoad
                // will clear it anyway.
                _importFile.InitialiseSync(anMappings != null ? _tblDocument : null);
                _monitoredLoad = _frmOwner.BackgroundTasks.StartCallback(LoadDocument_Async);
              }
            catch (Exception e)
              {
                Logging.WriteError("Refreshing '" + _fileTracker + "'.", e);
                LoadDocument_Close();

                throw;
              }

            return _monitoredLoad;
          }


        /// <summary>
        /// Lets the owner tell whether a finished background task is this document's load, rather
        /// than a save or another document's load.
        /// </summary>
        public bool IsDocumentLoadTask(IMonitored monitored)
          {
            return ((monitored == _monitoredLoad));
          }


        /// <summary>
        /// Completes a load, import or refresh. Throws if no load is pending or the task is still
        /// running, and does nothing if the given task is not the current one. On success the table
        /// is cleared or emptied as the overwrite flags ask, filled from the import, and its column
        /// IDs are recorded for the next refresh. On failure an initially empty document is
        /// unloaded and any task error is logged and rethrown. The pending load is always closed
        /// afterwards.
        /// </summary>
        public void EndLoad(IMonitored monitored)
          {
            bool bIsEmpty;

            _CheckDisposed();
            
            if (_monitoredLoad == null) { throw (new ArgumentNullException("No load in progress.")); }
            if (!_monitoredLoad.Completed()) { throw (new TargetException("Load is not complete.")); }
            if (monitored != _monitoredLoad) { return; }

            try
              {
                // Must be sampled before the transfer: it separates a first open, which adopts the
                // file's format, from an import or refresh into existing content.
                bIsEmpty = IsEmpty();

                if (_monitoredLoad.Sucessful()) 
                  {
                    if (_bOverwriteHeader) 
                      { 
                        _tblDocument.Clear(); 
                      }
                    else if (_bOverwriteCells) 
                      { 
                        _tblDocument.Empty(); 
                      }
                    _importFile.TransferResultSync(_tblDocument);
                    _aulngLoadColumnIDs = _tblDocument.Columns.GetColumnIDs();

                    if (bIsEmpty) 
                      {
                        // On a first open the document takes on what the reader saw, so a later
                        // save writes the same encoding, line breaks and trailing line.
                        _encDocument = TextFileEncoding.DecodeEncoding(_csvReader.Encoding);
                        _csvReader.EstimateLineBreaks(out _breakRow, out _breakCell);
                        _bTrailingLine = _csvReader.HadTrailingLine;
                        CheckDirtyState(false);
                      }
                    else if (_bOverwriteCells) 
                      { 
                        // A refresh that replaced the cells matches the file again, so it is
                        // marked clean whether or not the file exists.
                        CheckDirtyState(true); 
                      }

                    _fileTracker.HoldChangeCheck = false;
                    // Clears the hold and syncs the tracker now that the table reflects the file.
                    _fileTracker.Sync();
                  }
                else
                  { //not sucessful
                    if (bIsEmpty) { Document_Unload(); }

                    if (monitored.Error != null) 
                      { 
                        Logging.WriteError("Reading '" + _fileTracker + "'.", monitored.Error);
                        throw(monitored.Error); 
                      }
                  } //if load sucessful
              } //try
            finally
              {
                // Runs on every path, including the rethrow, so the reader is closed and a new
                // load can start.
                LoadDocument_Close();
              }
 
            return;
          }


        /// <summary>
        /// Writes the table to strFileName through viewAlign, using the format that the new name's
        /// extension selects. A progress dialog shows while the export pump runs. Only when that
        /// call returns true does the document adopt the new path: if the view was sorted, the
        /// table's rows are reordered to match the file and the sort is cleared; the table is
        /// marked clean, renamed, and its column IDs recorded. If it returns false, the tracked
        /// path and dirty state stay as they were.
        /// </summary>
        public void Save(string strFileName , ViewTable viewAlign)
          {
            ExportProcessorCSV export = null;

            _CheckDisposed();

            try
              {
                _fileTracker.HoldChangeCheck = true;

                // A new extension replaces the token set and the surround and header flags before
                // the exporter is built.
                CheckTokens(strFileName);
                export = new ExportProcessorCSV(new ExportStorageFileCSV(strFileName, TextFileEncoding.CreateEncoding(_encDocument , true)) , _tokenSet , _breakRow , _breakCell);
                export.AlwaysSurround = _bAlwaysSurround;
                export.IncludeHeaders = _bHasHeader;
                // Cells are written from stored values, not display formatting, so a reload reads
                // the same data back.
                export.UseDisplayFormat = false;
                export.AppendExtraLine = _bTrailingLine;

                ExportPump pump = new ExportPump(new ViewOriginalColumns(viewAlign) , export);
                IMonitored monitored = _frmOwner.BackgroundTasks.StartEmbedded(pump);
                if (_frmOwner.BackgroundTasks.ProgressBackgroundTask("Saving Document", monitored , 250))
                  {
                    RowSort sort = viewAlign.Rows.Sort;
                    if (sort.Count > 0)
                      {
                        _tblDocument.AlignRows(viewAlign);
                        viewAlign.Rows.Sort = RowSort.Empty;
                      }

                    _tblDocument.ResetDirty();
                    _fileTracker.Open(strFileName);
                    _tblDocument.Name = _fileTracker.Name;
                    _aulngLoadColumnIDs = _tblDocument.Columns.GetColumnIDs();
                  } //if saved
              }
            catch (Exception e)
              {
                Logging.WriteError("Saving '" + strFileName + "'.", e);
                throw;
              }
            finally
              {
                _fileTracker.HoldChangeCheck = false;
              }

            return;
          }


        /// <summary>
        /// Saves only the column definitions to a separate file; the table data and dirty state are
        /// untouched.
        /// </summary>
        public void SaveColumns(string strFileName)
          {
            _CheckDisposed();

            try
              {
                ColumnCollection.SaveColumns(strFileName, _tblDocument.Columns);
              } //try
            catch (Exception e)
              {
                Logging.WriteError("Saving columns '" + strFileName + "'.", e);
                throw;
              }

            return;
          }


        /// <summary>
        /// Starts an untitled document with the user's default text format and no tracked file.
        /// </summary>
        public static DocumentFile CreateNew(Form_Main frmOwner)
          {
            DocumentFile res = new DocumentFile(frmOwner);

            res.ApplyDefaultFormats();
            res._tblDocument = new Table();
            res._tblDocument.Name = "New Document";

            res._fileTracker.Close();

            return (res);
          }


        public static DocumentFile CreateNew(Form_Main frmOwner , ColumnCollection ccNewColumns)
          {
            DocumentFile res = new DocumentFile(frmOwner);

            res.ApplyDefaultFormats();
            res._tblDocument = new Table(ccNewColumns);
            res._tblDocument.Name = "New Document";

            res._fileTracker.Close();

            return (res);
          }


        /// <summary>
        /// Only records the path and picks the separator format from its extension; the table stays
        /// empty until BeginLoad and EndLoad read the file. The encoding is detected at load time,
        /// so default formats are not applied here.
        /// </summary>
        public static DocumentFile FromFile(Form_Main frmOwner , string strFileName)
          {
            DocumentFile res = new DocumentFile(frmOwner);

            res._tblDocument = new Table();
            res._tblDocument.Name = Path.GetFileName(strFileName);
            res._fileTracker.Open(strFileName);
            res.CheckTokens(strFileName);

            return (res);
          }

 
        /// <summary>
        /// Builds a new document from the clipboard, trying in turn a cell block referenced by a
        /// clipboard path, then plain text, then an empty table. Returns null after showing a
        /// message if the clipboard itself cannot be read. A later failure closes the partly built
        /// document and rethrows.
        /// </summary>
        public static DocumentFile FromClipboard(Form_Main frmOwner)
          {
            DocumentFile res = null;
            IDataObject clipData;

            try { clipData = Clipboard.GetDataObject(); }
            catch (Exception) { ClipboardData.ShowErrorMessage(frmOwner); return null; }

            try
              {
                CellBlock cblSource;
                string strClipData;
                string strCellPath;
                WelmeLio.Core.Text.Gui.TabularParser.FormatList.SeperatorFormat objDefault;
                TokenSet objTokens;
                bool bLastTrailing;

                res = new DocumentFile(frmOwner);
                res.ApplyDefaultFormats();

                //Cell Path
                if (res._tblDocument == null)
                  {
                    strCellPath = ClipboardData.GetCellBlockPath();
                    if (!String.IsNullOrEmpty(strCellPath))
                      {
                        cblSource = ClipboardData.LoadCellBlock(strCellPath, true);
                        if (cblSource == null)
                          { throw (new IOException("Unable to acess clipboard file data.")); } //case: uable to access file
                        else
                          {
                            res._tblDocument = new Table(cblSource.Columns);
                            res._tblDocument.TransferDataFrom(cblSource);

                          } //if cblSource OK
                      } //if has file data
                  }

                //Text
                if (res._tblDocument == null)
                  {
                    strClipData = clipData.GetData(typeof(System.String)) as string;
                    if (strClipData != null)
                      {
                        // Text is split with the user's default clipboard separator format, or
                        // with TAB when none is set.
                        objDefault = ExecutionContext.Current.ClipboardSeperators.FindDefault();
                        if (objDefault != null) 
                           { objTokens = objDefault.ToTokens(); }
                        else
                           { objTokens = TokenSet.CreateTAB(); }

                        cblSource = CellBlock.FromDelimetedText(strClipData, objTokens, false, out bLastTrailing);
                        // A trailing line in the pasted text is kept, so a save reproduces it.
                        if (bLastTrailing)
                          {
                            res._bTrailingLine = true;
                          }
                      
                        res._tblDocument = new Table(cblSource.Columns);
                        res._tblDocument.TransferDataFrom(cblSource);
                      } //if has data
                  }

                if (res._tblDocument == null)
                  { //OK - nothing could be read SO make one up
                    res._tblDocument = new Table();
                  }

                if (res._tblDocument != null)
                  {
                    res._tblDocument.Name = "New Report (from Clipboard)";
                    // With no tracked file behind it, the document's dirty state depends on
                    // whether the tracker reports a file on disk.
                    res.CheckDirtyState(false);
                  }
              }
            catch (Exception e) 
              { 
                Logging.WriteError("Opening from clipboard.", e);
                if (res != null) { res.Close(); }
                throw;
              }

            return (res);
          } //method: FromClipboard()



        /// <summary>
        /// Runs on a background thread started by a Begin call; it only touches the import job, and
        /// the table is filled later on the caller's side by EndLoad.
        /// </summary>
        void LoadDocument_Async(IMonitor monitor)
          {
            _importFile.LoadAsync(monitor);
            return;
          }


        /// <summary>
        /// Undoes a pending load in any state: abandons the task, waits a bounded time for it to
        /// stop, drops the import job, closes the reader, and clears the overwrite flags and the
        /// tracker's hold. Safe to call when nothing is pending, since each step checks for null
        /// first.
        /// </summary>
        void LoadDocument_Close()
          {
            if (_monitoredLoad != null)
              {
                _monitoredLoad.Abandon();
                _monitoredLoad.WaitCompleted(1000);
                _monitoredLoad = null;
              }

            if (_importFile != null)
              {
                _importFile = null;
              }

            if (_csvReader != null)
              {
                _csvReader.Close();
                _csvReader = null;
              }

            _bOverwriteHeader = false;
            _bOverwriteCells = false;
            _fileTracker.HoldChangeCheck = false;
            return;
          }


        /// <summary>
        /// Empties the table but keeps the object, and resets the format to fixed defaults rather
        /// than the user's settings. Clearing the token set makes the next CheckTokens fetch it
        /// again, and clearing the column IDs stops a later refresh from reusing stale mappings.
        /// </summary>
        void Document_Unload()
          {
            if (_tblDocument != null) { _tblDocument.Empty(); }
            _tokenSet = null;
            _bAlwaysSurround = false;
            _bHasHeader = false;
            _bKnownExt = false;
            _encDocument = TextFileEncoding.EncodingSupported.Utf8;
            _breakRow = LineBreak.Format.Native;
            _breakCell = LineBreak.Format.Native;
            _aulngLoadColumnIDs = null;

            return;
          }


        /// <summary>
        /// Opens a second, short-lived reader with the current format just to read the header row
        /// for BeginRefresh. Any failure is logged and gives an empty array instead of an
        /// exception.
        /// </summary>
        string[] LoadHeaderRow()
          {
            string strFile;

            strFile = _fileTracker.FilePath;

            try
              {
                using (CSVReader csvResolve = new CSVReader(
                                      strFile,
                                      TextFileEncoding.CreateEncoding(_encDocument, true), 
                                      _tokenSet,
                                      _bHasHeader))
                  {
                    return (csvResolve.FetchHeader());
                  } //using csvResolve
              }
            catch (Exception e)
              {
                Logging.WriteError("Fetching header '" + _fileTracker + "'.", e);
              }

            return (new string[0]);
          }


        /// <summary>
        /// Content backed by an existing file, or explicitly forced, counts as clean; anything else
        /// is marked dirty so the user is asked to save it.
        /// </summary>
        void CheckDirtyState(bool bForceReset)
          {
            if ((_fileTracker.FileExists) || (bForceReset))
              {
                _tblDocument.ResetDirty();
              }
            else
              {
                _tblDocument.SetDirty();
              }

            return;
          }


        /// <summary>
        /// Keeps the cached token set while the file's extension matches the one last fetched,
        /// ignoring letter case. Otherwise it reloads the separator formats if they changed and
        /// fetches the format for the path, which also sets the surround, header and
        /// known-extension flags.
        /// </summary>
        void CheckTokens(string strFileName)
          {
            string strExt;


            if (_tokenSet != null)
              { //To check that not extension change has occured
                strExt = FileListCompiler.CleanExtension(System.IO.Path.GetExtension(strFileName));
                if (String.Compare(strExt , _strLastExt , StringComparison.OrdinalIgnoreCase) != 0)
                  {
                    _tokenSet = null;
                  }
              }

            if (_tokenSet == null)
              {
                SperatorFormatFile objFormat;

                ExecutionContext.Current.FileSeperators.CheckForUpdate();
                objFormat = ExecutionContext.Current.FileSeperators.FetchFromPath(strFileName);
                _tokenSet = objFormat.ToTokens();
                _strLastExt = objFormat.Extension;
                _bAlwaysSurround = objFormat.AlwaysSurround;
                _bHasHeader = objFormat.HasHeader;
                _bKnownExt = objFormat.KnownExtension;
              }

            return;
          }


        /// <summary>
        /// Reads the encoding, row and cell breaks and trailing-line flag from the user's text
        /// defaults, falling back to UTF-8, native breaks and no trailing line.
        /// </summary>
        void ApplyDefaultFormats()
          {
            WelmeLio.Core.Settings.Setting setDefaults;

            setDefaults  = ExecutionContext.Current.UserSettings.AddPath("Application\\TextDefaults");
            _encDocument = setDefaults.GetValue<TextFileEncoding.EncodingSupported>("Encoding" , TextFileEncoding.EncodingSupported.Utf8);
            _breakRow = setDefaults.GetValue<LineBreak.Format>("RowBreak" , LineBreak.Format.Native);
            _breakCell = setDefaults.GetValue<LineBreak.Format>("CellBreak" , LineBreak.Format.Native);
            _bTrailingLine = setDefaults.GetValue<bool>("TrailingLine" , false);

            return;
          }


        /// <summary>
        /// Reads the same encoding setting as ApplyDefaultFormats; BeginLoad uses it as the
        /// fallback when detection finds nothing.
        /// </summary>
        TextFileEncoding.EncodingSupported GetDefaultEncoding()
          {
            WelmeLio.Core.Settings.Setting setDefaults;

            setDefaults  = ExecutionContext.Current.UserSettings.AddPath("Application\\TextDefaults");
            return (setDefaults.GetValue<TextFileEncoding.EncodingSupported>("Encoding" , TextFileEncoding.EncodingSupported.Utf8));
          }


        /// <summary>
        /// Supplies the column template given to each ImportFile; a plain string column.
        /// </summary>
        Column FetchNewColumnTemplate()
          {
            Column colTemplate = null;

            colTemplate = Column.CreateTemplate("Template" , Column.StorageType.String); //Note: Will never be used - based on Text File
            return (colTemplate);
          }
      }
  }
