/*
 * Holds one table document together with the text format used to read and write it as a delimited
 * file: separator tokens, encoding and its header line, row and cell break formats, header flag
 * and trailing line. Instances come only from the static factories; CreateNew uses user default
 * formats, FromFile picks tokens from the file extension and then applies explicit open
 * parameters, and FromClipboard builds the table straight from clipboard data. Loading has two
 * phases. BeginLoad, BeginImport or BeginRefresh prepares a CSVReader and an ImportFile and starts
 * a background task that fills the import. The caller must then hand that task to EndLoad, which
 * moves the result into the table on success and releases the reader and task. Only one load may
 * run at a time, and the file tracker's change check is held off while a load or a Save is
 * running.
 */
using System;
using System.Reflection;
using System.Text;
using System.IO;

using WelmeLio.Core;
using WelmeLio.Core.Forms;
using WelmeLio.Core.Forms.Collections;
using WelmeLio.Core.Architecture;
using WelmeLio.Core.Architecture.Logging;
using WelmeLio.Core.Architecture.Enumeration;
using WelmeLio.Core.Architecture.Statements;
using WelmeLio.Core.Architecture.Threading.Background;
using WelmeLio.Core.Text.Extensions;
using WelmeLio.Core.Text.RuleEngine;
using WelmeLio.Core.Text.Serialisation;
using WelmeLio.Core.Text.TabularParser;
using WelmeLio.Core.Text.TextFile;
using WelmeLio.Core.Text.Gui.TabularParser;
using WelmeLio.Core.DynamicTable.CellOperation.CellColourEngine;
using WelmeLio.Core.DynamicTable.DataManipulation.CellRange;
using WelmeLio.Core.DynamicTable.Interfaces;
using WelmeLio.Core.DynamicTable.ReportSource;
using WelmeLio.Core.DynamicTable.ReportSource.RowManipulation.FiltrationCriteria;
using WelmeLio.Core.DynamicTable.ReportSource.RowManipulation;
using WelmeLio.Core.DynamicTable.ReportSource.Views;
using WelmeLio.Core.DynamicTable.DataOperation.Input;
using WelmeLio.Core.DynamicTable.DataOperation.Output;
using WelmeLio.Core.DynamicTable.CellOperation;
using WelmeLio.Core.DynamicTable.GUI.Macro;
using WelmeLio.Core.DynamicTable.GUI.ColumnManipulation;
using WelmeLio.Core.IO.Common;
using WelmeLio.ApplicationCore.Common;
using WelmeLio.ApplicationCore.Background;
using WelmeLio.ApplicationCore.Forms;
using WelmeLio.Windows.API.COMInterface;
using WelmeLio.Editor.WinGUI.CommandFrame;
using WelmeLio.Editor.WinGUI.SettingsCommon;
using WelmeLio.Editor.WinGUI.SettingsSpecialised;
using WelmeLio.Editor.WinGUI.RowColumnManipulation;
using Ace = WelmeLio.Core.DynamicTable.ReportSource.RowManipulation.FiltrationCriteria;
using Format = WelmeLio.Core.Text.Extensions.LineBreak.Format;
using SeparatorFormat = WelmeLio.Core.Text.Gui.TabularParser.FormatList.SeparatorFormat;

namespace WelmeLio.Editor.WinGUI.Document
{
	/// <summary>
	/// Owns the file tracker and the table and disposes both; a running load's CSV reader is closed
	/// through LoadDocument_Close.
	/// </summary>
	public class DocumentFile : IDisposable
	{
		private bool _bDisposed;
		private readonly Form_Main _frmOwner;
		private readonly FileTracker _fileTracker = new FileTracker();		// Is disposed
		private Table _tblDocument;			// Is disposed
		/// <summary>
		/// Null until CheckTokens or ApplyParameters sets it, so Tokens can return null.
		/// </summary>
		private TokenSet _tokenSet;
		private bool _bAlwaysSurround;
		private bool _bHasHeader;
		private bool _bKnownExt;
		/// <summary>
		/// Null means no encoding has been chosen yet. BeginLoad keeps a value that is already set
		/// and only fills a null from detection, so an encoding given in the open parameters
		/// overrides the detected one.
		/// </summary>
		private TextFileEncoding.EncodingSupported? _encDocument = null;
		private Format _breakRow;
		private Format _breakCell;
		private bool _bTrailingLine = false;
		/// <summary>
		/// The extension whose separator format produced _tokenSet; CheckTokens drops the tokens
		/// when it is given a file with a different extension.
		/// </summary>
		private string _strLastExt = string.Empty;
		/// <summary>
		/// Filled by encoding detection in BeginLoad. When it is not empty, loads and refreshes
		/// skip the file's first line, and saves write this header back out.
		/// </summary>
		private string _strEndcodingHeader = string.Empty;

		/// <summary>
		/// Set from the table's column IDs after each successful load or Save, and cleared on
		/// unload. BeginRefresh uses it to map file columns back onto existing columns; when it is
		/// null, a refresh replaces everything.
		/// </summary>
		private ulong[] _aulngLoadColumnIDs = null;					// Used as synchronisation between two stage header validation and loading
		private CSVReader _csvReader = null;						// Must manaully Close
		private ImportFile _importFile = null;
		private IMonitored _monitoredLoad = null;
		/// <summary>
		/// Both flags are set only by BeginRefresh and reset by LoadDocument_Close, so for
		/// BeginLoad and BeginImport they are false and EndLoad merges the result into the table as
		/// it stands.
		/// </summary>
		private bool _bOverwriteHeader = false;
		private bool _bOverwriteCells = false;

		private DocumentFile(Form_Main frmOwner)
		{
			_frmOwner = frmOwner;
		}

		#region IDisposible Members
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// When called from the finalizer this only marks the object disposed and touches no
		/// managed objects. Order on disposal: the tracker is closed, any running load is abandoned
		/// and its reader closed, the format state is reset, and then the table is disposed.
		/// </summary>
		protected virtual void Dispose(bool bDisposing)
		{
			if (!(_bDisposed))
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
					} // if
				} // if
			} // if
			_bDisposed = true;
		}

		protected bool _Disposed
		{
			get {return _bDisposed;}
		}

		/// <summary>
		/// Guards most public members; KnownExtention, IsLoading, IsLoaded's own check aside, and
		/// IsDocumentLoadTask do not call it.
		/// </summary>
		protected void _CheckDisposed()
		{
			if (_bDisposed)
				throw new ObjectDisposedException(GetType().Name);
		}

		~DocumentFile()
		{
			Dispose(false);
		}

		public void Close()
		{
			Dispose(true);
		}
		#endregion

		public FileTracker File
		{
			get
			{
				_CheckDisposed();
				return _fileTracker;
			} // get
		} // File

		public string DocumentPath
		{
			get
			{
				_CheckDisposed();
				return _fileTracker.FilePath;
			} // get
		} // DocumentPath

		public Table Document
		{
			get 
			{
				_CheckDisposed();
				return _tblDocument;
			} // get
		} // Document

		public TokenSet Tokens
		{
			get 
			{
				_CheckDisposed();
				return _tokenSet;
			} // get
		} // Tokens

		public bool KnownExtention
		{
			get {return _bKnownExt;}
		} // KnownExtention

		public TextFileEncoding.EncodingSupported TextEncoding
		{
			get
			{
				_CheckDisposed();
				// Reports UTF8 while nothing is chosen but does not store it, so BeginLoad still
				// treats the encoding as unset and takes the detected one.
				return (_encDocument ?? TextFileEncoding.EncodingSupported.UTF8);
			} // get

			set
			{
				_CheckDisposed();
				_encDocument = value;
			} // set
		} // TextEncoding

		public string TextEncodingHeader
		{
			get
			{
				_CheckDisposed();
				return _strEndcodingHeader;
			}//get

			set
			{
				_CheckDisposed();

				// A value that parses is replaced by the standard header for its encoding;
				// anything else clears the header, so no line is then skipped on load or written
				// on save.
				if (TextFileEncoding.ParseEncodingHeader(value, out TextFileEncoding.EncodingSupported encHeader))
					_strEndcodingHeader = TextFileEncoding.GetEncodingHeader(encHeader); // Use standardised size
				else
					_strEndcodingHeader = string.Empty;
			}//set
		}//TextEncodingHeader

		public Format BreakFormatRow
		{
			get
			{
				_CheckDisposed();
				return _breakRow;
			} // get

			set
			{
				_CheckDisposed();
				_breakRow = value;
			} // set
		} // BreakFormatRow

		public Format BreakFormatCell
		{
			get
			{
				_CheckDisposed();
				return _breakCell;
			} // get

			set
			{
				_CheckDisposed();
				_breakCell = value;
			} // set
		} // BreakFormatCell

		public bool TrailingLine
		{
			get
			{
				_CheckDisposed();
				return _bTrailingLine;
			} // get

			set
			{
				_CheckDisposed();
				_bTrailingLine = value;
			} // set
		} // TrailingLine

		public bool HasHeader
		{
			get
			{
				_CheckDisposed();
				return _bHasHeader;
			} // get

			set
			{
				_CheckDisposed();
				_bHasHeader = value;
			} // set
		} // HasHeader

		public int Version
		{
			get
			{
				_CheckDisposed();
				// Callers can compare two readings to see whether the table's structure changed in
				// between.
				return _tblDocument.StructureChangeCount;
			} // get
		} // Version

		public bool IsLoading()
		{
			// True from the moment a load is set up until LoadDocument_Close runs, which includes
			// the time after the background task has finished but before EndLoad has been called.
			return (_importFile != null);
		} // IsLoading()

		/// <summary>
		/// A file that loaded with no columns and no rows counts as not loaded.
		/// </summary>
		public bool IsLoaded()
		{
			return (!IsEmpty());
		} // IsLoaded() 

		public bool IsCurrent(string strPath)
		{
			_CheckDisposed();
			return _fileTracker.IsCurrent(strPath);
		} // IsCurrent()

		public bool IsDirty()
		{
			_CheckDisposed();
			return _tblDocument.IsDirty();
		} // IsDirty()

		public bool IsEmpty()
		{
			_CheckDisposed();
			// Both counts must be zero; a table with columns but no rows is not empty.
			return (_tblDocument.Columns.Count == 0) && (_tblDocument.Rows.Count == 0);
		} // IsEmpty()

		public IMonitored BeginLoad()
		{
			_CheckDisposed();

			// Only one load task is tracked, in _monitoredLoad, so a second load is refused until
			// EndLoad or a failure clears it.
			if (_monitoredLoad != null)
				throw new ArgumentException("Load in progress.");

			string strPath = _fileTracker.FilePath;

			try
			{
				// Detection also sets _strEndcodingHeader through the out parameter, and falls
				// back to the user's default encoding.
				TextFileEncoding.EncodingSupported encDetected = TextFileEncoding.DetectFileEncoding(strPath, GetDefaultEncoding(), out _strEndcodingHeader);
				_encDocument = _encDocument ?? encDetected;

				// Makes sure the tokens match this path's extension before the reader is built
				// with them.
				CheckTokens(strPath);

				// Stops the tracker from reacting to the file while it is being read; EndLoad
				// releases this on success, and LoadDocument_Close releases it in every other
				// case.
				_fileTracker.HoldChangeCheck = true;

				_csvReader = new CSVReader(strPath, TextFileEncoding.CreateEncoding(TextEncoding, true), _tokenSet, _bHasHeader);
				_importFile = new ImportFile(_csvReader);
				if (!string.IsNullOrEmpty(_strEndcodingHeader))
					_csvReader.SkipNext(); // Skip header line
				_importFile.NewColumnTemplate = FetchNewColumnTemplate();
				_importFile.InitialiseSync(_tblDocument);
				// LoadDocument_Async runs in the background and fills only the import. The
				// returned task is the one the caller must later pass to EndLoad.
				_monitoredLoad = _frmOwner.BackgroundTasks.StartCallback(LoadDocument_Async);
			} // try()

			catch (Exception ex)
			{
				// A failed setup closes the reader and resets all format state before the
				// exception is rethrown, leaving the document unloaded; import and refresh
				// failures keep the document state.
				Logging.WriteError("Opening '" + strPath + "'.", ex);
				LoadDocument_Close();
				Document_Unload();
				throw;
			} // catch()

			return _monitoredLoad;
		} // BeginLoad()

		/// <summary>
		/// The caller's reader is taken over: LoadDocument_Close closes it, also on failure. Unlike
		/// BeginLoad, there is no encoding detection and no skipping of an encoding header line.
		/// </summary>
		public IMonitored BeginImport(CSVReader csvReader, int[] anMappings)
		{
			_CheckDisposed();

			if (_monitoredLoad != null)
				throw new ArgumentException("Load in progress.");

			try
			{
				_fileTracker.HoldChangeCheck = true;

				_csvReader = csvReader;
				_importFile = new ImportFile(_csvReader, anMappings);
				_importFile.NewColumnTemplate = FetchNewColumnTemplate();
				_importFile.InitialiseSync(_tblDocument);
				_monitoredLoad = _frmOwner.BackgroundTasks.StartCallback(LoadDocument_Async);
			} // try()

			catch (Exception ex)
			{
				Logging.WriteError("Importing '" + csvReader.SourceName + "'.", ex);
				LoadDocument_Close();
				throw;
			} // catch()

			return _monitoredLoad;
		} // BeginImport()

		public IMonitored BeginRefresh()
		{
			_CheckDisposed();

			if (_monitoredLoad != null)
				throw new ArgumentException("Load in progress.");

			string strPath = _fileTracker.FilePath;

			try
			{
				// Stays null for a full refresh, so the import is then not aligned to the existing
				// columns.
				int[] anMappings = null;

				// Check for likelyness of cell overwrite or full overwrite
				_bOverwriteHeader = true;
				// Assumes a full overwrite unless a mapping can be proven. Example: the last load
				// recorded IDs for columns a, b and c. If the table still has those columns and
				// every header name in the file exists among them, mappings are built and only
				// cells are replaced. If there is no header, no recorded IDs, or a check fails,
				// EndLoad clears the whole table, columns included.
				_bOverwriteCells = true;
				if ((_bHasHeader) && (_aulngLoadColumnIDs != null))
				{
					// Read through a separate reader; on error it returns an empty array, and the
					// error is logged.
					string[] astrHeader = LoadHeaderRow();
					if ((_tblDocument.Columns.CheckColumnMappings(_aulngLoadColumnIDs)) && (_tblDocument.Columns.CheckColumnsExist(astrHeader)))
					{
						anMappings = _tblDocument.Columns.CreateColumnMappings(_aulngLoadColumnIDs);
						_bOverwriteHeader = false;
					} // if
				} // if
				  
				// Do refresh
				_fileTracker.HoldChangeCheck = true;

				_csvReader = new CSVReader(strPath, TextFileEncoding.CreateEncoding(TextEncoding, true), _tokenSet, _bHasHeader);
				_importFile = new ImportFile(_csvReader, anMappings);
				if (!string.IsNullOrEmpty(_strEndcodingHeader))
					_csvReader.SkipNext(); // Skip header line
				_importFile.NewColumnTemplate = FetchNewColumnTemplate();
				// The import is aligned to the table only when mappings exist, which matches
				// EndLoad clearing the table for a full refresh.
				_importFile.InitialiseSync((anMappings != null) ? _tblDocument : null);
				_monitoredLoad = _frmOwner.BackgroundTasks.StartCallback(LoadDocument_Async);
			} // try()

			catch (Exception ex)
			{
				// The load is closed, but the loaded document and its format are kept.
				Logging.WriteError("Refreshing '" + _fileTracker.ToString() + "'.", ex);
				LoadDocument_Close();
				throw;
			} // catch()
			
			return _monitoredLoad;
		} // BeginRefresh()

		public bool IsDocumentLoadTask(IMonitored monitored)
		{
			// Lets the code that handles finished tasks tell whether a task is this document's
			// load.
			return (monitored == _monitoredLoad);
		} // IsDocumentLoadTask()

		/// <summary>
		/// Checks run in order: no load in progress throws ArgumentNullException, an unfinished
		/// load throws TargetException, and a different task returns before the try block, leaving
		/// the current load untouched.
		/// </summary>
		public void EndLoad(IMonitored monitored)
		{
			_CheckDisposed();

			if (_monitoredLoad == null)
				throw new ArgumentNullException("No load in progress.");

			if (!_monitoredLoad.Completed())
				throw new TargetException("Load is not complete.");

			if (monitored != _monitoredLoad)
				return;

			try
			{
				// Read before the result is transferred, so it tells whether this is a first load
				// into an empty table.
				bool bDocumentEmpty = IsEmpty();

				if (_monitoredLoad.Sucessful())
				{
					// A full refresh clears columns and cells, and a mapped refresh empties the
					// cells but keeps the columns.
					if (_bOverwriteHeader)
					{
						_tblDocument.Clear();
					}//if
					else if (_bOverwriteCells)
					{
						_tblDocument.Empty();
					}//if

					_importFile.TransferResultSync(_tblDocument);
					// These IDs are what the next BeginRefresh maps against.
					_aulngLoadColumnIDs = _tblDocument.Columns.GetColumnIDs();

					// A first load takes its format from the file itself: the encoding the reader
					// actually used, the estimated row and cell breaks, and the trailing line. It
					// is clean if the file exists and dirty otherwise.
					if (bDocumentEmpty)
					{
						_encDocument = TextFileEncoding.DecodeEncoding(_csvReader.Encoding);
						_csvReader.EstimateLineBreaks(out _breakRow, out _breakCell);
						_bTrailingLine = _csvReader.HadTrailingLine;
						CheckDirtyState(false);
					} // if
					else if (_bOverwriteCells)
					{
						// Any refresh of a non-empty document resets the dirty state; an import
						// into existing content leaves the dirty state to the table.
						CheckDirtyState(true);
					} // if

					// The hold is released and the tracker synced to the file, so the load itself
					// is not reported as an outside change.
					_fileTracker.HoldChangeCheck = false;
					_fileTracker.Sync();
				} // if

				else
				{
					// A failed first load returns to the unloaded state, while a failed load into
					// existing content keeps that content.
					if (bDocumentEmpty)
						Document_Unload();
					// A task that ended without an error, for example one that was abandoned,
					// returns quietly.
					if (monitored.Error != null)
					{
						Logging.WriteError("Reading '" + _fileTracker.ToString() + "'.", monitored.Error);
						throw monitored.Error;
					}//if
				}//else
			}//try()

			finally
			{
				// Runs on success and on a rethrow alike, so the reader and task are always
				// released and IsLoading becomes false.
				LoadDocument_Close();
			}//finally
		}//EndLoad

		
		/// <summary>
		/// Writes the whole table through viewAlign in the document's format, as a background
		/// export with a progress display.
		/// </summary>
		public void Save(string strFileName, ViewTable viewAlign)
		{
			ExportProcessorCSV ep = null;

			_CheckDisposed();

			try
			{
				_fileTracker.HoldChangeCheck = true;

				// Saving under another extension replaces the tokens and the header, surround and
				// known-extension flags with that extension's format, and they stay replaced
				// afterwards.
				CheckTokens(strFileName);
				ep = new ExportProcessorCSV(
					new ExportStorageFileCSV(strFileName, TextFileEncoding.CreateEncoding(TextEncoding, true), _strEndcodingHeader), 
					_tokenSet, 
					_breakRow, 
					_breakCell);
				ep.AlwaysSurround = _bAlwaysSurround;
				ep.IncludeHeaders = _bHasHeader;
				ep.UseDisplayFormat = false;
				ep.AppendExtraLine = _bTrailingLine;
				ExportPump ex = new ExportPump(new ViewOriginalColumns(viewAlign), ep);

				IMonitored monitored = _frmOwner.BackgroundTasks.StartEmbedded(ex);
				// The follow-up runs only when the progress call returns true. Otherwise the
				// document keeps its dirty state, path and name.
				if (_frmOwner.BackgroundTasks.ProgressBackgroundTask("Saving Document", monitored, 250))
				{
					// If the view is sorted, the table rows are reordered to the saved order and
					// the sort is cleared, so the display matches the file.
					if (viewAlign.Rows.Sort.Count > 0)
					{
						_tblDocument.AlignRows(viewAlign);
						viewAlign.Rows.Sort = RowSort.Empty;
					} // if
					// The document is now clean and bound to the new path, its name follows the
					// file, and the column IDs are recorded for the next refresh.
					_tblDocument.ResetDirty();
					_fileTracker.Open(strFileName);
					_tblDocument.Name = _fileTracker.Name;
					_aulngLoadColumnIDs = _tblDocument.Columns.GetColumnIDs();
				} // if
			} // try()

			catch (Exception ex)
			{
				Logging.WriteError("Saving '" + strFileName + "'.", ex);
				throw;
			} // catch()

			finally
			{
				// Released on every path; a failure is logged and rethrown from the catch block.
				_fileTracker.HoldChangeCheck = false;
			} // finally
		} // Save()

		/// <summary>
		/// Writes only the rows and columns of the given view. Unlike Save, it does not hold the
		/// change check or touch the dirty state, path or name, although its CheckTokens call can
		/// still switch the tokens.
		/// </summary>
		public void SaveView(string strFileName, View viewSave)
		{
			ExportProcessorCSV ep = null;

			_CheckDisposed();

			try
			{
				CheckTokens(strFileName);
				ep = new ExportProcessorCSV(
					new ExportStorageFileCSV(strFileName, TextFileEncoding.CreateEncoding(TextEncoding, true), _strEndcodingHeader), 
					_tokenSet, 
					_breakRow, _breakCell);
				ep.AlwaysSurround = _bAlwaysSurround; 
				ep.IncludeHeaders = _bHasHeader;
				ep.UseDisplayFormat = false;
				ep.AppendExtraLine = _bTrailingLine;
				ExportPump ex = new ExportPump(new ViewOriginalColumns(viewSave), ep);

				IMonitored monitored = _frmOwner.BackgroundTasks.StartEmbedded(ex);
				// The result of the progress call is not used.
				_frmOwner.BackgroundTasks.ProgressBackgroundTask("Saving Document View", monitored, 250);
			} // try()

			catch (Exception ex)
			{
				Logging.WriteError("Saving view '" + strFileName + "'.", ex);
				throw;
			} // catch()
		} // SaveView()

		/// <summary>
		/// Writes only the column definitions, not any cell data.
		/// </summary>
		public void SaveColumns(string strFileName)
		{
			_CheckDisposed();

			try
			{
				ColumnCollection.SaveColumns(strFileName, _tblDocument.Columns);
			} // try()

			catch (Exception ex)
			{
				Logging.WriteError("Saving columns '" + strFileName + "'.", ex);
				throw;
			} // catch()
		} // SaveColumns()

		/// <summary>
		/// The using block closes the reader even when FetchHeader throws.
		/// </summary>
		private string[] LoadHeaderRow()
		{
			string strPath = _fileTracker.FilePath;
			try
			{
				using (CSVReader csvReader = new CSVReader(strPath, TextFileEncoding.CreateEncoding(TextEncoding, true), _tokenSet, _bHasHeader))
				{
					return csvReader.FetchHeader();
				} // using()
			} // try()

			catch (Exception ex)
			{
				Logging.WriteError("Fetching header '" + _fileTracker.ToString() + "'.", ex);
			} // catch()

			return new string[] {};
		} // LoadHeaderRow()

		/// <summary>
		/// Runs on a background thread and touches only _importFile; the table is not changed until
		/// EndLoad.
		/// </summary>
		private void LoadDocument_Async(IMonitor monitor)
		{
			_importFile.LoadAsync(monitor);
		} // LoadDocument_Async()

		/// <summary>
		/// Each part is guarded by a null check, so a second call only resets the flags and the
		/// hold again.
		/// </summary>
		private void LoadDocument_Close()
		{
			if (_monitoredLoad != null)
			{
				// Asked to stop first, then waited on for a bounded time, so a running task is not
				// left reading from a reader that is about to close.
				_monitoredLoad.Abandon();
				_monitoredLoad.WaitCompleted(1000);
				_monitoredLoad = null;
			} // if
			
			if (_importFile != null)
			{
				_importFile = null;
			} // if

			if (_csvReader != null)
			{
				_csvReader.Close();
				_csvReader = null;
			} // if
			
			 _bOverwriteHeader = false;
			 _bOverwriteCells = false;
			_fileTracker.HoldChangeCheck = false;
		} // LoadDocument_Close()

		/// <summary>
		/// Empties the table but keeps it and its name. The format fields are reset so the next
		/// CheckTokens picks the tokens again; _bTrailingLine, _strLastExt and the encoding header
		/// are not reset.
		/// </summary>
		private void Document_Unload()
		{
			if (_tblDocument != null)
				_tblDocument.Empty();
			_tokenSet = null;
			_bAlwaysSurround = false;
			_bHasHeader = false;
			_bKnownExt = false;
			_encDocument = null;
			_breakRow = Format.Unknown;
			_breakCell = Format.Unknown;
			_aulngLoadColumnIDs = null;
		} // Document_Unload()

		/// <summary>
		/// A document backed by an existing file starts clean, and one without a file starts dirty,
		/// unless a reset is forced.
		/// </summary>
		private void CheckDirtyState(bool bForceReset)
		{
			if ((_fileTracker.FileExists) || bForceReset)
				_tblDocument.ResetDirty();
			else
				_tblDocument.SetDirty();
		} // CheckDirtyState()

		private void CheckTokens(string strFileName)
		{
			// The tokens are kept only while the extension matches, compared without regard to
			// case after CleanExtension. Example: tokens taken from a.csv are dropped when saving
			// to b.txt and fetched again for .txt, whereas A.CSV keeps them.
			if ((_tokenSet != null) && (string.Compare(FileListCompiler.CleanExtension(Path.GetExtension(strFileName)), _strLastExt, StringComparison.OrdinalIgnoreCase) != 0))
				_tokenSet = null;
			if (_tokenSet == null)
			{
				// Refreshes the separator list so the newest file associations are used.
				ExecutionContext.Current.FileSeparators.CheckForUpdate();

				SperatorFormatFile sepFormat = ExecutionContext.Current.FileSeparators.FetchFromPath(strFileName);

				// This also overwrites the surround, header and known-extension flags, so any
				// HasHeader set before this point is replaced.
				_tokenSet = sepFormat.ToTokens();
				_strLastExt = sepFormat.Extension;
				_bAlwaysSurround = sepFormat.AlwaysSurround;
				_bHasHeader = sepFormat.HasHeader;
				_bKnownExt = sepFormat.KnownExtension;
			} // if
		} // CheckTokens()

		/// <summary>
		/// Explicit open parameters override the choices made from the extension, which is why
		/// FromFile calls this after CheckTokens; a null entry keeps the extension's value.
		/// </summary>
		private void ApplyParameters(OpenParameters openParameters)
		{
			if (openParameters.Tokens != null)
				_tokenSet = new TokenSet(openParameters.Tokens);
			if (openParameters.Encoding != null)
				_encDocument = openParameters.Encoding;
			if (openParameters.HasHeader != null)
				_bHasHeader = openParameters.HasHeader.Value;
		} // ApplyParameters()

		/// <summary>
		/// Used for documents that are not read from a file. The values come from the user settings
		/// under Application\TextDefaults, falling back to UTF8, Unknown breaks and no trailing
		/// line.
		/// </summary>
		private void ApplyDefaultFormats()
		{
			WelmeLio.Core.Settings.Setting set = ExecutionContext.Current.UserSettings.AddPath(@"Application\TextDefaults");

			_encDocument = set.GetValue<TextFileEncoding.EncodingSupported>("Encoding", TextFileEncoding.EncodingSupported.UTF8);
			_breakRow = set.GetValue<Format>("RowBreak", Format.Unknown);
			_breakCell = set.GetValue<Format>("CellBreak", Format.Unknown);
			_bTrailingLine = set.GetValue<bool>("TrailingLine", false);
		} // ApplyDefaultFormats()

		/// <summary>
		/// Reads the same setting as ApplyDefaultFormats; BeginLoad passes it to encoding detection
		/// as the fallback.
		/// </summary>
		private TextFileEncoding.EncodingSupported GetDefaultEncoding()
		{
			WelmeLio.Core.Settings.Setting set = ExecutionContext.Current.UserSettings.AddPath(@"Application\TextDefaults");
			return set.GetValue<TextFileEncoding.EncodingSupported>("Encoding", TextFileEncoding.EncodingSupported.UTF8);
		} // GetDefaultEncoding()

		/// <summary>
		/// Columns that an import has to add are created as string columns.
		/// </summary>
		private Column FetchNewColumnTemplate()
		{
			return Column.CreateTemplate("Template", Column.StorageType.String);
		} // FetchNewColumnTemplate()

		public static DocumentFile CreateNew(Form_Main frmOwner)
		{
			DocumentFile docFile = new DocumentFile(frmOwner);
			
			docFile.ApplyDefaultFormats();

			docFile._tblDocument = new Table();
			docFile._tblDocument.Name = "New Document";

			// The tracker is left with no file, so the document has no path until it is saved.
			docFile._fileTracker.Close();
			return docFile;
		} // CreateNew()

		public static DocumentFile CreateNew(Form_Main frmOwner, ColumnCollection ccNewColumns)
		{
			DocumentFile docFile = new DocumentFile(frmOwner);

			docFile.ApplyDefaultFormats();

			docFile._tblDocument = new Table(ccNewColumns);
			docFile._tblDocument.Name = "New Document";

			docFile._fileTracker.Close();
			return docFile;
		} // CreateNew()

		/// <summary>
		/// Sets up the path and format only; the content is read by a later BeginLoad and EndLoad.
		/// </summary>
		public static DocumentFile FromFile(Form_Main frmOwner, OpenParameters openParameters)
		{
			DocumentFile docFile = new DocumentFile(frmOwner);

			docFile._tblDocument = new Table();
			docFile._tblDocument.Name = Path.GetFileName(openParameters.FileName);
			docFile._fileTracker.Open(openParameters.FileName);
			docFile.CheckTokens(openParameters.FileName);
			docFile.ApplyParameters(openParameters);
			return docFile;
		} // FromFile()

		/// <summary>
		/// Tries sources in order: a cell block file first, then clipboard text, then an empty
		/// table. If the clipboard cannot be read, an error message is shown and null is returned
		/// instead of an exception being thrown.
		/// </summary>
		public static DocumentFile FromClipboard(Form_Main frmOwner)
		{
			DocumentFile docFile = null;
			System.Windows.Forms.IDataObject dbjData;

			try
			{
				dbjData = System.Windows.Forms.Clipboard.GetDataObject();
			} // try()
				
			catch (Exception)
			{
				ClipboardData.ShowErrorMessage(frmOwner);
				return null;
			} // catch()

			try
			{

				docFile = new DocumentFile(frmOwner);
				docFile.ApplyDefaultFormats();

				// Process cell block first
				if (docFile._tblDocument == null)
				{
					// The table is always still null at this point, because the constructor does
					// not create one.
					string strPathCB = ClipboardData.GetCellBlockPath();
					if (!string.IsNullOrEmpty(strPathCB))
					{
						CellBlock cb = ClipboardData.LoadCellBlock(strPathCB, true);
						if (cb == null)
							throw new IOException("Unable to acess clipboard file data.");
						docFile._tblDocument = new Table(cb.Columns);
						docFile._tblDocument.TransferDataFrom(cb);
					} // if
				} // if

				// Process text file
				if (docFile._tblDocument == null)
				{
					// Used only when there was no cell block.
					string strTextClipboard = dbjData.GetData(typeof(string)) as string; 
					if (strTextClipboard != null)
					{

						// Uses the default clipboard separator format if there is one, and tab
						// separators otherwise.
						SeparatorFormat sepDefault = ExecutionContext.Current.ClipboardSeparators.FindDefault();
						TokenSet tokens;
						if (sepDefault != null)
							tokens = sepDefault.ToTokens();
						else
							tokens = TokenSet.CreateTAB();

						bool bHadTrailng;
						CellBlock cb = CellBlock.FromDelimetedText(strTextClipboard, tokens, false, out bHadTrailng);
						// Recorded so that a later save writes the trailing line again.
						if (bHadTrailng)
							docFile._bTrailingLine = true;
						docFile._tblDocument = new Table(cb.Columns);
						docFile._tblDocument.TransferDataFrom(cb);
					} // if
				} // if

				// Create empty document
				if (docFile._tblDocument == null)
				{
					// Neither source gave any data.
					docFile._tblDocument = new Table();
				} // if

				// Coompleate
				if (docFile._tblDocument != null)
				{
					// The dirty state is decided from the tracker, on which this method has not
					// opened any file.
					docFile._tblDocument.Name = "New Report (from Clipboard)";
					docFile.CheckDirtyState(false);
				} // if

			} // try()
		
			catch (Exception ex)
			{
				// The partly built document is closed before the exception is rethrown; docFile is
				// null only if its construction failed.
				Logging.WriteError("Opening from clipboard.", ex);
                if (docFile != null)
					docFile.Close();
				throw;
			} // catch()

			return docFile;
		} // FromClipboard()

	} // class DocumentFile
} // WelmeLio.Editor.WinGUI.Document
