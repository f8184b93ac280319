/*
 * Holds one open delimited-text document: its in-memory table, separator format, encoding,
 * line-break style and trailing-line flag, plus a tracker for the file path behind it. The static
 * factories build an instance as a blank table, for a file path, or from clipboard data. Loading
 * runs in two halves. BeginLoad, BeginImport or BeginRefresh sets up a reader and starts a
 * background read, and EndLoad, called with the completed task, moves the rows into the table and
 * tears the load state down. Only one load may be in flight, and the tracker's change checking is
 * held while reading, and while Save writes.
 */
using System;
using WelmeLio.ApplicationCore.Common;
using WelmeLio.Core.Architecture.Logging;
using WelmeLio.Core.Architecture.Logging.Extentions;
using WelmeLio.Core.Architecture.Logging.Interface;
using WelmeLio.Core.Architecture.Threading.Background;
using WelmeLio.Core.DynamicTable.CellOperation;
using WelmeLio.Core.DynamicTable.DataOperation.Input;
using WelmeLio.Core.DynamicTable.DataOperation.Output;
using WelmeLio.Core.DynamicTable.Interfaces;
using WelmeLio.Core.DynamicTable.ReportSource;
using WelmeLio.Core.DynamicTable.ReportSource.RowManipulation;
using WelmeLio.Core.DynamicTable.ReportSource.Views;
using WelmeLio.Core.IO.Common;
using WelmeLio.Core.Settings;
using WelmeLio.Core.Text.TextFile;
using WelmeLio.Core.TextTable.Shared;
using System.Collections.Generic;
using System.IO;
using Editor.Shared.FormatList;
using Editor.Shared.FormatList.Helper;
using WelmeLio.Core.Forms.Collections;
using WelmeLio.Editor.WinGUI.Document;
using LineBreakFormat = WelmeLio.Core.Text.Extensions.LineBreak.Format;

namespace WelmeLio.Editor.WinGUI.Code.Document
{
    public class DocumentFile : IDisposable
    {
        /// <summary>
        /// Set by Dispose(bool) on both the explicit and the finalizer path; _CheckDisposed reads
        /// it to reject use after disposal.
        /// </summary>
        private bool _bDisposed;
        private readonly Form_Main _frmOwner;
        /// <summary>
        /// Created only by the factory methods and disposed then nulled by Dispose(true); most
        /// members dereference it without a null check.
        /// </summary>
        private Table _tblDocument;
        /// <summary>
        /// Set from a Clone() of an entry chosen by CheckTokens, or of one passed to UpdateFormat
        /// or BeginRefresh; Document_Unload nulls it so the next CheckTokens picks a format again.
        /// </summary>
        private SeparatorFormat _separatorFormat;
        private readonly FileTracker _fileTracker = new FileTracker();
        /// <summary>
        /// Extension that the current separator format was chosen for; CheckTokens(string) compares
        /// a new file's extension against it.
        /// </summary>
        private string _strLastExt = string.Empty;
        /// <summary>
        /// Null means no override, and HasHeader then falls back to the format's FirstRowHeader.
        /// </summary>
        private bool? _bFirstRowHeader;
        /// <summary>
        /// Null until set; BeginLoad fills it with the detected encoding only while it is still
        /// null, so a value from ApplyParameters or the setter takes precedence.
        /// </summary>
        private TextFileEncoding.EncodingSupported? _encDocument;
        /// <summary>
        /// Header text captured by BeginLoad's detection; when non-empty, loads skip one record so
        /// it is not read as data, and saves pass it to the export storage.
        /// </summary>
        private string _strEndcodingHeader = string.Empty;
        private LineBreakFormat _breakRow;
        private LineBreakFormat _breakCell;
        private bool _bTrailingLine;
        private CSVReader _csvReader;
        private ImportFile _importFile;
        /// <summary>
        /// The running background load; non-null is what makes every Begin* call throw "Load in
        /// progress".
        /// </summary>
        private IMonitored _monitoredLoad;
        /// <summary>
        /// Both overwrite flags are set only by BeginRefresh, read by EndLoad before the transfer,
        /// and reset by LoadDocument_Close.
        /// </summary>
        private bool _bOverwriteHeader;
        private bool _bOverwriteCells;
        /// <summary>
        /// Set when BeginRefresh keeps the current format, and EndLoad then leaves the line-break
        /// and trailing-line settings as they are.
        /// </summary>
        private bool _bRefreshing;

        /// <summary>
        /// Private, so instances come only from CreateNew, FromFile and FromClipboard, which also
        /// set the table and format.
        /// </summary>
        private DocumentFile(Form_Main frmOwner)
        {
            _frmOwner = frmOwner;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// When disposing explicitly, closes the tracker, abandons any running load, resets the
        /// loaded settings and disposes the table; from the finalizer nothing is touched. The flag
        /// ends true on both paths, so any later call does nothing.
        /// </summary>
        protected virtual void Dispose(bool bDisposing)
        {
            if (! _bDisposed)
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
                }
            }

            _bDisposed = true;
        }

        protected bool _Disposed 
        { 
            get { return _bDisposed; } 
        }

        protected void _CheckDisposed()
        {
            if (_bDisposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }
        }

        ~DocumentFile()
        {
            Dispose(false);
        }

        /// <summary>
        /// Skips GC.SuppressFinalize, but when the finalizer later calls Dispose(false) it finds
        /// the flag already set and does nothing.
        /// </summary>
        public void Close()
        {
            Dispose(true);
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

        public SeparatorFormat Format
        {
            get
            {
                _CheckDisposed();
                return _separatorFormat;
            }
        }

        /// <summary>
        /// Reports UTF8 while no encoding is set; FromFile applies no defaults, so a file opened
        /// without an encoding parameter reads as UTF8 here until BeginLoad fills the field.
        /// </summary>
        public TextFileEncoding.EncodingSupported TextEncoding
        {
            get
            {
                _CheckDisposed();
                return _encDocument ?? TextFileEncoding.EncodingSupported.UTF8;
            }
            set
            {
                _CheckDisposed();
                _encDocument = value;
            }
        }

        public string TextEncodingHeader
        {
            get
            {
                _CheckDisposed();
                return _strEndcodingHeader;
            }
            // Normalises the value: text that parses becomes the canonical header for its
            // encoding, and anything it cannot parse clears the header.
            set
            {
                TextFileEncoding.EncodingSupported encoding;

                _CheckDisposed();

                if (TextFileEncoding.ParseEncodingHeader(value, out encoding))
                {
                    _strEndcodingHeader = TextFileEncoding.GetEncodingHeader(encoding);
                }
                else
                {
                    _strEndcodingHeader = string.Empty;
                }
            }
        }

        public LineBreakFormat BreakFormatRow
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

        public LineBreakFormat BreakFormatCell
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

        /// <summary>
        /// A value set here overrides the format's FirstRowHeader for later refreshes and saves;
        /// BeginLoad still reads with the format's flag.
        /// </summary>
        public bool HasHeader
        {
            get
            {
                _CheckDisposed();
                return _bFirstRowHeader ?? _separatorFormat.FirstRowHeader;
            }
            set
            {
                _CheckDisposed();
                _bFirstRowHeader = value;
            }
        }

        /// <summary>
        /// Callers can compare this structure change count between reads to detect structural edits
        /// to the table.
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
        /// True from a successful Begin* call until LoadDocument_Close, and it does no disposal
        /// check.
        /// </summary>
        public bool IsLoading()
        {
            return (_importFile != null);
        }

        /// <summary>
        /// A table with either a column or a row counts as loaded, for example zero columns with
        /// one row.
        /// </summary>
        public bool IsLoaded()
        {
            return (! IsEmpty());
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

        public bool IsEmpty()
        {
            _CheckDisposed();
            return (_tblDocument.Columns.Count == 0) && (_tblDocument.Rows.Count == 0);
        }

        public IMonitored BeginLoad()
        {
            string strPath;
            TextFileEncoding.EncodingSupported encoding;

            _CheckDisposed();

            // A finished load must go through EndLoad, or the instance must be disposed, before
            // another can start.
            if (_monitoredLoad != null)
            {
                throw new ArgumentException("Load in progress.");
            }

            strPath = _fileTracker.FilePath;
            try
            {
                // Detection falls back to the user's default encoding and writes any header it
                // finds straight into the field.
                encoding = TextFileEncoding.DetectFileEncoding(strPath, GetDefaultEncoding(), out _strEndcodingHeader);
                _encDocument = _encDocument ?? encoding;

                // Picks the format from the file's extension when none is set or the extension
                // differs from the last one.
                CheckTokens(strPath);
                // Change checking is held from here until EndLoad syncs the tracker after a
                // successful load, or until LoadDocument_Close ends a failed one.
                _fileTracker.HoldChangeCheck = true;

                _csvReader = new CSVReader(strPath,
                    TextFileEncoding.CreateEncoding(this.TextEncoding, true),
                    _separatorFormat.ToTokens(),
                    _separatorFormat.FirstRowHeader,
                    ExecutionContext.Current.MaxCellSizeBytes);
                // The reader becomes owned by this instance; LoadDocument_Close closes it on every
                // exit path.
                _importFile = new ImportFile(_csvReader);

                // Skip the encoding header line so it does not become the first data row.
                if (!String.IsNullOrEmpty(_strEndcodingHeader))
                {
                    _csvReader.SkipNext();
                }

                // The import gets a template for any columns it creates and is synced with the
                // current table before the background read starts.
                _importFile.NewColumnTemplate = FetchNewColumnTemplate();
                _importFile.InitialiseSync(_tblDocument);

                // LoadDocument_Async runs on the background task; the caller keeps the returned
                // handle and passes it to EndLoad once completed.
                _monitoredLoad = _frmOwner.BackgroundTasks.StartCallback(LoadDocument_Async);
            }
            catch (Exception exc)
            {
                ((ILogTarget) AppLog.Output).WriteError("Opening '" + strPath + "'.", exc);

                // On failure both the load state and the format-derived settings are reset before
                // the exception is rethrown.
                LoadDocument_Close();
                Document_Unload();

                throw;
            }

            return _monitoredLoad;
        }

        /// <summary>
        /// Reads rows from a caller-supplied reader, with column mappings, into the existing table.
        /// Unlike BeginLoad it does not touch format, encoding or header state, and on failure only
        /// the load state is reset. The reader is closed by LoadDocument_Close when the load ends.
        /// </summary>
        public IMonitored BeginImport(CSVReader csvReader, int[] anMappings)
        {
            _CheckDisposed();

            if (_monitoredLoad != null)
            {
                throw new ArgumentException("Load in progress.");
            }

            try
            {
                _fileTracker.HoldChangeCheck = true;
                _csvReader = csvReader;
                _importFile = new ImportFile(_csvReader, anMappings);
                _importFile.NewColumnTemplate = FetchNewColumnTemplate();
                _importFile.InitialiseSync(_tblDocument);

                _monitoredLoad = _frmOwner.BackgroundTasks.StartCallback(LoadDocument_Async);
            }
            catch (Exception exc)
            {
                ((ILogTarget) AppLog.Output).WriteError("Importing '" + csvReader.SourceName + "'.", exc);

                LoadDocument_Close();

                throw;
            }

            return _monitoredLoad;
        }

        /// <summary>
        /// Re-reads the current file from the start. A non-null format replaces the document's
        /// format for this read; null keeps it and marks the load as a refresh. Both overwrite
        /// flags make EndLoad clear the table before taking the new rows, and the reader uses
        /// HasHeader rather than the format's own flag.
        /// </summary>
        public IMonitored BeginRefresh(SeparatorFormat separatorFormat)
        {
            string                      strPath;
            Table                       tblLoadTo;
            int[]                       anImportMatch;

            _CheckDisposed();

            if (_monitoredLoad != null)
            {
                throw new ArgumentException("Load in progress.");
            }

            strPath = _fileTracker.FilePath;

            if (separatorFormat != null)
            {
                _separatorFormat = separatorFormat.Clone();
            }
            else
            {
                _bRefreshing = true;
            }
            
            try
            {
                tblLoadTo = null;
                // Both locals stay null, so the import gets no column mappings and InitialiseSync
                // gets no table.
                anImportMatch = null;

                _bOverwriteHeader = true;
                _bOverwriteCells = true;

                _fileTracker.HoldChangeCheck = true;
                _csvReader = new CSVReader(strPath,
                    TextFileEncoding.CreateEncoding(this.TextEncoding, true),
                    _separatorFormat.ToTokens(),
                    HasHeader, 
                    ExecutionContext.Current.MaxCellSizeBytes);

                _importFile = new ImportFile(_csvReader, anImportMatch);

                // The header captured by the last BeginLoad still applies, because the refresh
                // reads the same file.
                if (!String.IsNullOrEmpty(_strEndcodingHeader))
                {
                    _csvReader.SkipNext();
                }

                _importFile.NewColumnTemplate = FetchNewColumnTemplate();
                _importFile.InitialiseSync(tblLoadTo);

                _monitoredLoad = _frmOwner.BackgroundTasks.StartCallback(LoadDocument_Async);
            }
            catch (Exception exc)
            {
                ((ILogTarget) AppLog.Output).WriteError("Refreshing '" + _fileTracker + "'.", exc);

                LoadDocument_Close();

                throw;
            }

            return _monitoredLoad;
        }

        /// <summary>
        /// Reference comparison, letting the owner pick this document's load out of other
        /// background task callbacks.
        /// </summary>
        public bool IsDocumentLoadTask(IMonitored monitored)
        {
            return (monitored == _monitoredLoad);
        }

        /// <summary>
        /// The checks run in order: a load must exist, it must have completed, and a handle that is
        /// not the current load is ignored with the load left in place. Past those checks, the load
        /// state is always torn down in the finally block.
        /// </summary>
        public void EndLoad(IMonitored monitored)
        {
            _CheckDisposed();

            if (_monitoredLoad == null)
            {
                throw new ArgumentNullException("No load in progress.");
            }

            if (! _monitoredLoad.Completed())
            {
                throw new System.Reflection.TargetException("Load is not complete.");
            }

            if (monitored != _monitoredLoad)
            {
                return;
            }

            try
            {
                bool bWasEmpty;

                // Captured before the transfer; it decides the dirty handling on success and
                // whether to unload on failure.
                bWasEmpty = IsEmpty();

                if (_monitoredLoad.Sucessful())
                {
                    // A refresh sets both flags, so it takes the Clear branch; a plain load or
                    // import sets neither and transfers into the table as it stands.
                    if (_bOverwriteHeader)
                    {
                        _tblDocument.Clear();
                    }
                    else if (_bOverwriteCells)
                    {
                        _tblDocument.Empty();
                    }

                    _importFile.TransferResultSync(_tblDocument);

                    if (! _bRefreshing)
                    {
                        // Line breaks and the trailing line are taken from what the reader saw, so
                        // a later Save writes the file back in the same style.
                        _csvReader.EstimateLineBreaks(out _breakRow, 
                                                      out _breakCell);
                        _bTrailingLine = _csvReader.HadTrailingLine;
                    }

                    // On a first load, the encoding the reader actually used is adopted (a text
                    // source has none and keeps the default), and the document is clean only if the
                    // file exists. A refresh always resets the dirty flag. An import into a
                    // non-empty table leaves the flag as it was.
                    if (bWasEmpty)
                    {
                        if (_csvReader.Encoding != null)
                            _encDocument = TextFileEncoding.DecodeEncoding(_csvReader.Encoding);
                        CheckDirtyState(false);
                    }
                    else if (_bOverwriteCells)
                    {
                        CheckDirtyState(true);
                    }

                    // The hold is lifted before Sync, so the tracker resumes change checking from
                    // the file as just read.
                    _fileTracker.HoldChangeCheck = false;
                    _fileTracker.Sync();
                }
                else
                {
                    // A failed or abandoned load unloads a document that was empty before, while a
                    // populated one keeps its data; a task error is logged and rethrown.
                    if (bWasEmpty)
                    {
                        Document_Unload();
                    }

                    if (monitored.Error != null)
                    {
                        ((ILogTarget) AppLog.Output).WriteError("Reading '" + _fileTracker + "'.", monitored.Error);
                        throw monitored.Error;
                    }
                }
            }
            finally
            {
                LoadDocument_Close();
            }
        }

        /// <summary>
        /// Writes the whole table through the given view, in original column order, with the
        /// document's format, encoding header, line breaks and trailing-line flag. CheckTokens runs
        /// first, so saving under a different extension switches to that extension's format. Change
        /// checking is held for the whole save and released in the finally block.
        /// </summary>
        public void Save(string strFileName, ViewTable viewAlign)
        {
            ExportProcessorCSV exportStorage = null;

            _CheckDisposed();
            
            try
            {
                _fileTracker.HoldChangeCheck = true;
                CheckTokens(strFileName);

                exportStorage = new ExportProcessorCSV(
                    new ExportStorageFileCSV(
                        strFileName, 
                        TextFileEncoding.CreateEncoding(this.TextEncoding, true),
                        _strEndcodingHeader)
                    , _separatorFormat.ToTokens()
                    , _breakRow
                    , _breakCell);

                exportStorage.AlwaysSurround = _separatorFormat.AlwaysSurround;
                exportStorage.IncludeHeaders = this.HasHeader;
                exportStorage.UseDisplayFormat = false;
                exportStorage.AppendExtraLine = _bTrailingLine;

                ExportPump exportPump = new ExportPump(
                    new ViewOriginalColumns(viewAlign),
                    exportStorage);

                IMonitored monitored = _frmOwner.BackgroundTasks.StartEmbedded(exportPump);
                // Only when this reports success does the document adopt the saved state.
                if (_frmOwner.BackgroundTasks.ProgressBackgroundTask("Saving Document", monitored, 250))
                {
                    // A sorted view has its order written into the table and its sort cleared, so
                    // the rows then sit in the order they were saved.
                    if (viewAlign.Rows.Sort.Count > 0)
                    {
                        _tblDocument.AlignRows(viewAlign);
                        viewAlign.Rows.Sort = RowSort.Empty;
                    }

                    _tblDocument.ResetDirty();
                    // The tracker moves to the saved path and the table takes its name, which
                    // makes Save also serve as save-as.
                    _fileTracker.Open(strFileName);
                    _tblDocument.Name = _fileTracker.Name;
                }
            }
            catch (Exception exc)
            {
                ((ILogTarget) AppLog.Output).WriteError("Saving '" + strFileName + "'.", exc);

                throw;
            }
            finally
            {
                _fileTracker.HoldChangeCheck = false;
            }
        }

        /// <summary>
        /// Same export as Save but for any view, and it leaves the dirty flag, the tracked path and
        /// the change-check hold alone. CheckTokens can still replace the document's format to
        /// match the target extension, and that change persists.
        /// </summary>
        public void SaveView(string strFileName, View viewSave)
        {
            ExportProcessorCSV exportStorage = null;

            _CheckDisposed();

            try
            {
                CheckTokens(strFileName);

                exportStorage = new ExportProcessorCSV(
                    new ExportStorageFileCSV(
                        strFileName, 
                        TextFileEncoding.CreateEncoding(this.TextEncoding, true),
                        _strEndcodingHeader)
                    , _separatorFormat.ToTokens()
                    , _breakRow
                    , _breakCell);

                exportStorage.AlwaysSurround = _separatorFormat.AlwaysSurround;
                exportStorage.IncludeHeaders = this.HasHeader;
                exportStorage.UseDisplayFormat = false;
                exportStorage.AppendExtraLine = _bTrailingLine;

                ExportPump exportPump = new ExportPump(
                    new ViewOriginalColumns(viewSave),
                    exportStorage);

                IMonitored monitored = _frmOwner.BackgroundTasks.StartEmbedded(exportPump);
                _frmOwner.BackgroundTasks.ProgressBackgroundTask("Saving Document View", monitored, 250);
            }
            catch (Exception exc)
            {
                ((ILogTarget) AppLog.Output).WriteError("Saving view '" + strFileName + "'.", exc);

                throw;
            }
        }

        /// <summary>
        /// Writes only the column definitions of the table, not its rows.
        /// </summary>
        public void SaveColumns(string strFileName)
        {
            _CheckDisposed();

            try
            {
                ColumnCollection.SaveColumns(strFileName, _tblDocument.Columns);
            }
            catch (Exception exc)
            {
                ((ILogTarget) AppLog.Output).WriteError("Saving columns '" + strFileName + "'.", exc);

                throw;
            }
        }

        /// <summary>
        /// A null format is ignored; the last extension is not updated, so a later CheckTokens with
        /// a different extension replaces this format.
        /// </summary>
        public void UpdateFormat(SeparatorFormat separatorFormat)
        {
            if (separatorFormat != null)
            {
                _separatorFormat = separatorFormat.Clone();
            }
        }

        /// <summary>
        /// Default text settings, a blank table, no tracked path, and the .csv separator format.
        /// </summary>
        public static DocumentFile CreateNew(Form_Main frmOwner)
        {
            DocumentFile documentNew = new DocumentFile(frmOwner);
            documentNew.ApplyDefaultFormats();
            
            documentNew._tblDocument = new Table();
            documentNew._tblDocument.Name = "New Document";

            documentNew._fileTracker.Close();
            documentNew.CheckTokens();

            return documentNew;
        }

        /// <summary>
        /// As the blank overload, but the table starts with the given columns.
        /// </summary>
        public static DocumentFile CreateNew(Form_Main frmOwner, ColumnCollection ccNewColumns)
        {
            DocumentFile documentNew = new DocumentFile(frmOwner);
            documentNew.ApplyDefaultFormats();

            documentNew._tblDocument = new Table(ccNewColumns);
            documentNew._tblDocument.Name = "New Document";

            documentNew._fileTracker.Close();
            documentNew.CheckTokens();

            return documentNew;
        }

        /// <summary>
        /// Prepares a document for a path without reading it; the caller then runs BeginLoad and
        /// EndLoad. The format comes from the extension, then ApplyParameters overrides parts of
        /// it. No default text settings are applied, so the encoding stays unset unless given, and
        /// BeginLoad adopts the detected one.
        /// </summary>
        public static DocumentFile FromFile(Form_Main frmOwner, OpenParameters openParameters)
        {
            DocumentFile documentNew = new DocumentFile(frmOwner);
            documentNew._tblDocument = new Table();
            documentNew._tblDocument.Name = Path.GetFileName(openParameters.FileName);
            documentNew._fileTracker.Open(openParameters.FileName);

            documentNew.CheckTokens(openParameters.FileName);

            documentNew.ApplyParameters(openParameters);

            return documentNew;
        }

        /// <summary>
        /// Tries sources in order: a cell block file named by ClipboardData, then plain text parsed
        /// with the default delimiters, then an empty table. Failing to read the clipboard shows a
        /// message and returns null; later failures are logged, the half-built document is closed,
        /// and the exception is rethrown.
        /// </summary>
        public static DocumentFile FromClipboard(Form_Main frmOwner)
        {
            DocumentFile documentNew = null;

            System.Windows.Forms.IDataObject dataObject;
            try
            {
                dataObject = System.Windows.Forms.Clipboard.GetDataObject();
            }
            catch (System.Exception)
            {
                ClipboardData.ShowErrorMessage(frmOwner);
                return null;
            }

            CellBlock cellData;
            string strText;
            string clipPath;

            try
            {
                documentNew = new DocumentFile(frmOwner);
                documentNew.ApplyDefaultFormats();

                // Neither the constructor nor ApplyDefaultFormats sets the table, so the cell
                // block source is tried first.
                if (documentNew._tblDocument == null)
                {
                    clipPath = ClipboardData.GetCellBlockPath();

                    if (!string.IsNullOrEmpty(clipPath))
                    {
                        cellData = ClipboardData.LoadCellBlock(clipPath, true);
                        // A path without loadable data is treated as an I/O failure rather than
                        // falling through to the text source.
                        if (cellData == null)
                        {
                            throw new IOException("Unable to access clipboard file data.");
                        }

                        documentNew._tblDocument = new Table(cellData.Columns);
                        documentNew._tblDocument.TransferDataFrom(cellData);
                    }
                }

                if (documentNew._tblDocument == null)
                {
                    strText = dataObject.GetData(typeof (string)) as string;
                    if (strText != null)
                    {
                        DelimeterSet delimeters = ExecutionContext.Current.DefaultDelimeters();
                        bool bTrailingLine;

                        cellData = CellBlock.FromDelimetedText(
                            strText, delimeters, false, ExecutionContext.Current.MaxCellSizeBytes, out bTrailingLine);
                        // Recorded so that saving this document reproduces the clipboard text's
                        // final line break.
                        if (bTrailingLine)
                        {
                            documentNew._bTrailingLine = true;
                        }

                        documentNew._tblDocument = new Table(cellData.Columns);
                        documentNew._tblDocument.TransferDataFrom(cellData);
                    }
                }

                if (documentNew._tblDocument == null)
                {
                    documentNew._tblDocument = new Table();
                }

                if (documentNew._tblDocument != null )
                {
                    documentNew._tblDocument.Name = "New Document (from Clipboard)";

                    documentNew._fileTracker.Close();
                    documentNew.CheckTokens();
                    // Dirty state follows CheckDirtyState: reset when the tracker reports an
                    // existing file, otherwise set.
                    documentNew.CheckDirtyState(false);
                }
            }
            catch (Exception exc)
            {
                ((ILogTarget) AppLog.Output).WriteError("Opening from clipboard.", exc);

                if (documentNew != null)
                {
                    documentNew.Close();
                }
                throw;
            }

            return documentNew;
        }

        /// <summary>
        /// Runs on the background task and only delegates to the import; the table is touched
        /// later, in EndLoad.
        /// </summary>
        private void LoadDocument_Async(IMonitor monitor)
        {
            _importFile.LoadAsync(monitor);
        }

        /// <summary>
        /// Shared teardown for EndLoad, the Begin* error paths and Dispose. It abandons a running
        /// task with a bounded wait, drops the import, closes the reader, resets the refresh flags
        /// and releases the change-check hold. Each step checks for null, so with no load in
        /// progress it only resets the flags.
        /// </summary>
        private void LoadDocument_Close()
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
            _bRefreshing = false;
            _fileTracker.HoldChangeCheck = false;
        }

        /// <summary>
        /// Empties the table and returns the format, header override, encoding and line breaks to
        /// unset, so the next load derives them again.
        /// </summary>
        private void Document_Unload()
        {
            if (_tblDocument != null)
            {
                _tblDocument.Empty();
            }
            _separatorFormat = null;
            _bFirstRowHeader = null;
            _encDocument = null;
            _breakRow = 0;
            _breakCell = 0;
        }

        /// <summary>
        /// Opens a separate reader only to fetch the header row; any error is logged and an empty
        /// list returned.
        /// </summary>
        private List<string> LoadHeaderRow()
        {
            string strPath;

            strPath = _fileTracker.FilePath;

            try
            {
                using (CSVReader csvReader = new CSVReader(strPath,
                    TextFileEncoding.CreateEncoding(this.TextEncoding, true),
                    _separatorFormat.ToTokens(),
                    HasHeader,
                    ExecutionContext.Current.MaxCellSizeBytes))
                {
                    return csvReader.FetchHeader();
                }
            }
            catch (Exception exc)
            {
                ((ILogTarget) AppLog.Output).WriteError("Fetching header '" + _fileTracker + "'.", exc);
            }

            return new List<string>();
        }

        /// <summary>
        /// Passing true resets the dirty flag even when the tracker reports no file on disk.
        /// </summary>
        private void CheckDirtyState(bool bForceReset)
        {
            if (_fileTracker.FileExists || bForceReset)
            {
                _tblDocument.ResetDirty();
            }
            else
            {
                _tblDocument.SetDirty();                  // File doesn't exist, so flag as dirty.
            }
        }

        /// <summary>
        /// Only fills a missing format, using the entry for the .csv extension.
        /// </summary>
        private void CheckTokens()
        {
            if (_separatorFormat == null)
            {
                string strExt = ".csv";

                _separatorFormat = SeperatorFormatHelper.FindFromExtension(ExecutionContext.Current.SeparatorFormats, strExt).Clone();
                _strLastExt = strExt;
            }
        }

        /// <summary>
        /// The format is dropped and found again from the path only when the cleaned extension
        /// differs from the last one, ignoring case. A second file with the same extension
        /// therefore keeps the current format, including any ApplyParameters edits.
        /// </summary>
        private void CheckTokens(string strFileName)
        {
            string strExt = FileListCompiler.CleanExtension(System.IO.Path.GetExtension(strFileName));
            if ((_separatorFormat != null) && (String.Compare(strExt, _strLastExt, StringComparison.OrdinalIgnoreCase) != 0))
            {
                _separatorFormat = null;
            }

            if (_separatorFormat == null)
            {
                _separatorFormat = SeperatorFormatHelper.FindFromPath(ExecutionContext.Current.SeparatorFormats, strFileName).Clone();
                _strLastExt = strExt;
            }
        }

        /// <summary>
        /// Needs a separator format already set, which FromFile ensures by calling CheckTokens
        /// first. Each token given overrides only its own field, and a header value is written into
        /// the format's FirstRowHeader rather than the HasHeader override.
        /// </summary>
        private void ApplyParameters(OpenParameters openParameters)
        {
            if (openParameters.Tokens != null)
            {
                if (openParameters.Tokens.FieldOpen != null)
                    _separatorFormat.FieldOpen = openParameters.Tokens.FieldOpenString;
                if (openParameters.Tokens.FieldSeparate != null)
                    _separatorFormat.FieldSeparate = openParameters.Tokens.FieldSeparateString;
                if (openParameters.Tokens.FieldClose != null)
                    _separatorFormat.FieldClose = openParameters.Tokens.FieldCloseString;
            }

            if (openParameters.Encoding != null)
            {
                _encDocument = openParameters.Encoding.Value;
            }

            if (openParameters.HasHeader != null)
            {
                _separatorFormat.FirstRowHeader = openParameters.HasHeader.Value;
            }
        }

        /// <summary>
        /// Missing settings fall back to UTF-8 without a byte order mark, default line breaks and no trailing line.
        /// </summary>
        private void ApplyDefaultFormats()
        {
            // Opens the same settings node that GetDefaultEncoding reads.
            Setting settingText = ExecutionContext.Current.UserSettings.AddPath("Application\\TextDefaults");
            _encDocument = settingText.GetValue("Encoding", TextFileEncoding.EncodingSupported.UTF8WithoutBOM);
            _breakRow = settingText.GetValue("RowBreak", default(LineBreakFormat));
            _breakCell = settingText.GetValue("CellBreak", default(LineBreakFormat));
            _bTrailingLine = settingText.GetValue("TrailingLine", false);
        }

        /// <summary>
        /// Fallback passed to encoding detection when the file itself does not reveal one.
        /// </summary>
        private TextFileEncoding.EncodingSupported GetDefaultEncoding()
        {
            return ExecutionContext.Current.UserSettings.AddPath("Application\\TextDefaults").GetValue("Encoding", TextFileEncoding.EncodingSupported.UTF8WithoutBOM);
        }

        /// <summary>
        /// Template for the columns an import creates, using the default storage type.
        /// </summary>
        private Column FetchNewColumnTemplate()
        {
            return Column.CreateTemplate("Template", default(Column.StorageType));
        }
    }
}
