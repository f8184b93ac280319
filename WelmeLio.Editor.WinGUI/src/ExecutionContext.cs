/*
 * Holds the editor's application-wide state for its Windows GUI. It loads separator formats,
 * associated file extensions and external editor commands from application settings on first use,
 * and saves them along with user preferences when the application closes. At startup and on each
 * later launch, files named on the command line are routed into main document windows, and a
 * window already showing a file is reused. Separator formats feed the associated file list, so
 * saving the formats clears that list and it is rebuilt on next access. A separate extensions
 * program can be launched; when it exits, settings are refreshed and its process handle is
 * released.
 */
using WelmeLio.Core.Architecture.Logging;
using WelmeLio.Core.Architecture.Logging.Extentions;
using WelmeLio.Core.DynamicTable;
using WelmeLio.Core.DynamicTable.GUI.Code.Helper;
using WelmeLio.Core.DynamicTable.ReportSource;
using WelmeLio.Core.DynamicTable.ReportSource.RowManipulation;
using WelmeLio.Core.Forms.Collections;
using WelmeLio.Core.Forms.ExternalEditor;
using WelmeLio.Core.Forms.SettingsSpecialised;
using WelmeLio.Core.Measurement.Distance.Units.Machine;
using WelmeLio.Core.Settings;
using WelmeLio.Core.TextTable.Shared;
using WelmeLio.Core.WEB.Model;
using Editor.Shared.FormatList;
using Editor.Shared.FormatList.Helper;
using WelmeLio.Editor.WinGUI.Code.ExternalEditor;
using WelmeLio.Editor.WinGUI.Code.Helper;
using WelmeLio.Editor.WinGUI.Code.SettingsSpecialised;
using WelmeLio.Editor.WinGUI.SettingsSpecialised;
using WelmeLio.Windows.API.Helper;
using WelmeLio.Windows.COMWrapper;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using WelmeLio.ApplicationCore.Common.ErrorHandlers;
using WelmeLio.ApplicationCore.Common.Local;
using WelmeLio.ApplicationCore.Forms;
using WelmeLio.ApplicationCore.Forms.Dialogs;
using WelmeLio.ApplicationCore.Forms.Extensions;

namespace WelmeLio.Editor.WinGUI
{
    /// <summary>
    /// Reached through Current, which casts the base class's shared context to this type.
    /// </summary>
    public class ExecutionContext : ExecutionContextForm
    {
        #region Variables

        /// <summary>
        /// Read from the MainWindow\MRUList user setting in ApplicationInitialise and written back
        /// to the same place in ApplicationClosing.
        /// </summary>
        private readonly MRUFileList _mflRecentFiles = new();

        /// <summary>
        /// Size in kilobytes, kept within 1 to 1024 by the MaxCellSize setter; the default of 128
        /// gives 131072 bytes.
        /// </summary>
        private int _maxCellSize = 128;
        private HeaderAction _headerDoubleClickAction = HeaderAction.Sort;

        //  NOTE this cannot auto update when changed
        private SeparatorFormatCollection? _separatorFormats;

        //  NOTE this cannot auto update when changed
        private FileListCompiler? _flcFiles;
        /// <summary>
        /// Stays null until ExternalEditors is first read; closing and licence changes skip it
        /// while null, so editors that were never loaded are never saved.
        /// </summary>
        private EditorCmdCollection? _editorCollection;
        private ExternalEditorCache? _externalEditorCache;
        /// <summary>
        /// Set once in the constructor and never checked again, so installing or removing Excel
        /// while running is not noticed.
        /// </summary>
        private readonly bool _bExcelInstalled;
        /// <summary>
        /// Non-null only while a launched extensions process is held; ShowFileExtensions uses it to
        /// avoid starting a second copy.
        /// </summary>
        private System.Diagnostics.Process? _procFileAsc;

        #endregion

        #region Constructor

        /// <summary>
        /// Excel availability is probed once, at construction.
        /// </summary>
        private ExecutionContext() : base("LITE,PRO_FULL") => _bExcelInstalled = Excel.Instance.IsAvailable();

        #endregion

        #region Properties

        /// <summary>
        /// Throws InvalidCastException if the base context currently set is not an
        /// ExecutionContext.
        /// </summary>
        public static ExecutionContext Current => (ExecutionContext)ApplicationCore.Common.ExecutionContextCommon.Current!;

        public MRUFileList RecentFiles => _mflRecentFiles;

        public SeparatorFormatCollection SeparatorFormats
        {
            get
            {
                // The first read loads from AppSettings, and later reads return the same instance,
                // so changes written to settings elsewhere are not picked up.
                if (_separatorFormats == null)
                {
                    _separatorFormats = new SeparatorFormatCollection();
                    SeperatorFormats.LoadFormats(AppSettings!, _separatorFormats);
                }
                return _separatorFormats;
            }
        }

        public FileListCompiler AscociatedFiles
        {
            get
            {
                if (_flcFiles == null)
                {
                    // Built from the standard extensions plus those taken from SeparatorFormats,
                    // so reading this property also loads the separator formats.
                    _flcFiles = new FileListCompiler();
                    FileListCompilerHelper.AddStandardExtensions(_flcFiles);
                    FileListCompilerHelper.AddSettingExtensions(_flcFiles, SeparatorFormats);
                }
                return _flcFiles;
            }
        }

        public EditorCmdCollection ExternalEditors
        {
            get
            {
                if (_editorCollection == null)
                {
                    _editorCollection = new EditorCmdCollection();
                    Editors.LoadEditors(AppSettings!, _editorCollection);
                }
                return _editorCollection;
            }
        }

        public ExternalEditorCache ExternalEditorCache
        {
            get
            {
                // Created on first read and then reused; it is never reset.
                _externalEditorCache ??= new ExternalEditorCache();
                return _externalEditorCache;
            }
        }

        public bool ExcelInstalled => _bExcelInstalled;

        #region Overrides

        public override bool AllowPortable => true;

        public override string ProductCode => @"EDITR";

        #endregion

        #region Local

        public int MaxCellSize
        {
            get => _maxCellSize;
            set
            {
                // Clamps to the range 1 to 1024: for example 0 becomes 1, 5000 becomes 1024, and
                // 256 is kept.
                value = Math.Max(1, value);
                value = Math.Min(1024, value);
                _maxCellSize = value;
            }
        }

        /// <summary>
        /// Converts kilobytes to bytes, e.g. 128 becomes 131072.
        /// </summary>
        public int MaxCellSizeBytes => _maxCellSize * 1024;

        public HeaderAction HeaderDoubleClickAction
        {
            get => _headerDoubleClickAction;
            set => _headerDoubleClickAction = value;
        }

        #endregion

        #endregion

        #region Local Methods

        public void SaveSeparatorFormats()
        {
            // Formats are saved only if they were loaded, but the file list is always cleared, so
            // the next AscociatedFiles read rebuilds it from the current formats.
            if (_separatorFormats != null) SeperatorFormats.SaveFormats(AppSettings!, _separatorFormats);
            _flcFiles = null;
        }

        /// <summary>
        ///     Get the default delimiter set. This is the current default format separated into tokens. If the default
        ///     format does not exist will return the TAB option.
        /// </summary>
        /// <returns>The delimiter set</returns>
        public DelimeterSet DefaultDelimeters()
        {
            var sf = SeperatorFormatHelper.FindClipboardDefault(SeparatorFormats);
            return sf != null ? sf.ToTokens() : DelimeterSet.CreateTAB();
        }

        public enum HeaderAction
        {
            Nothing,
            Sort
        }

        internal void ShowFileExtensions()
        {
            // The helper program is expected to sit beside the running executable.
            var strAppPath = ExeDirectory + Path.DirectorySeparatorChar + "Editor.Extensions.exe";

            // Settings are saved before the launch, and RefreshSettings reloads them when the
            // process exits.
            SaveSettings();

            // While a previous process is still held, the call does nothing.
            if (_procFileAsc == null)
                try
                {
                    // EnableRaisingEvents must be true for Process.Exited to be raised.
                    _procFileAsc = new System.Diagnostics.Process
                    {
                        StartInfo = { FileName = strAppPath },
                        EnableRaisingEvents = true
                    };
                    _procFileAsc.Exited += ProcFileAsc_Exited;
                    _procFileAsc.Start();
                }
                catch (Exception ex)
                {
                    AppLog.Output.WriteError(@"Opening file Extensions", @"Execution Context", ex);
                    // If Start throws, for example because the executable is missing, the error is
                    // logged and the handle is released so a later call can try again.
                    CloseFileExtensions();
                }
        }

        private void ProcFileAsc_Exited(object? sender, EventArgs e)
        {
            RefreshSettings();
            // Releases the handle so the next ShowFileExtensions call starts a new process.
            CloseFileExtensions();
        }

        private void CloseFileExtensions()
        {
            if (_procFileAsc != null)
            {
                // Unhooks the handler before disposing the process, so the disposed object keeps
                // no reference to this context.
                _procFileAsc.Exited -= ProcFileAsc_Exited;
                _procFileAsc.Dispose();
                _procFileAsc = null;
            }
        }

        #region Overrides

        protected override void ApplicationInitialise()
        {
            #region Errror handling

            // Error handlers are registered in this order: environment capture, then screen
            // capture, then the error dialog.
            ErrorHandlers.Add(new EnvironmentCapture());
            ErrorHandlers.Add(new WelmeLio.ApplicationCore.Forms.ErrorHandlers.ScreenCapture());
            ErrorHandlers.Add(new WelmeLio.ApplicationCore.Forms.ErrorHandlers.ErrorDialog());

            #endregion

            Setting s = Current.UserSettings!.AddPath(@"MainWindow");
            General.MRUFileListRead(s, @"MRUList", _mflRecentFiles);

            s = Current.UserSettings!.AddPath(@"Application\General");
            // Missing settings fall back to 3 sort columns, 128 KB and Sort; MaxCellSize goes
            // through its clamping setter, while the header action is stored as it is read.
            RowSort.SizeLimit = s.GetValue(@"MaxSortColumns", 3);
            MaxCellSize = s.GetValue(@"MaxCellSize", 128);
            _headerDoubleClickAction = s.GetValue(@"HeaderDoubleClickAction", HeaderAction.Sort);

            // Both template folders are placed under the user data path.
            TemplatesHelper.TemplatesPath = Current.UserDataPath + @"\Templates";
            TemplateLocation.FixedWidthTemplateDataPath = Current.UserDataPath + @"\TemplatesFixedWidth";

            // Use old dpi
            Pixel.DPI = Visuals.GetHorizontalDPI();

            // bUseEmpty is false because no document windows exist yet; if no command-line entry
            // names an existing file, a single empty main window is shown.
            if (ProcessFileList(CommandLine!.Entries, CommandLine, false) == 0)
            {
                var f = new Form_Main();
                Forms.Add(f);
                f.MakeFormVisible();
            }

            // The base initialisation runs only after the windows above have been created.
            base.ApplicationInitialise();
        }

        public override int ApplicationStartInstance(string[] args)
        {
            // Arguments come from a later launch of the application and are parsed separately from
            // the first command line.
            var clpNew = new CmdLineParsed(args);
            var iCount = ProcessFileList(clpNew.Entries, clpNew, true);

            if (iCount == 0)
            {
                // Passing true reuses the first window that has no document, if there is one.
                CreateDocumentWindow(true).MakeFormVisible();
                // An empty argument list returns 1 for the window just shown; if arguments were
                // given but none named an existing file, a window is still shown but 0 is
                // returned, e.g. ["missing.csv"] gives 0.
                iCount = args.Length switch
                {
                    0 => 1,
                    _ => iCount
                };
            }

            return iCount;
        }

        #region Command Line

        protected override void ApplicationShowCommandLineHelp()
        {
            var sb = new StringBuilder();

            // The text lists the switches and the encoding names accepted by /ENC.
            sb.Append(@"'");
            sb.Append(ExeName.ToUpper());
            sb.AppendLine(@"' usage:");
            sb.AppendLine();
            sb.Append(ExeName.ToUpper());
            sb.Append(@" files [/FO:char] [/FC:char] [/FS:char] [/HEAD:yes|no] [/ENC:encoding]");
            sb.AppendLine();
            sb.AppendLine("  files\t\tThe list of CSV files to open.");
            sb.AppendLine("  /FO:char\tAn optional character to use to signal the open of a field");
            sb.AppendLine("  /FC:char\tAn optional character to use to signal the close of a field");
            sb.AppendLine("  /FS:char\tAn optional character to use as a field separator");
            sb.AppendLine(
                "  /HEAD:yes|no\tAn optional switch to indicate whether the first row is a header row or not");
            sb.AppendLine(
                "  /ENC:encoding\tAn optional parameter containing name of the text encoding to use, as follows:");
            sb.AppendLine("  \tASCII");
            sb.AppendLine("  \tANSI or CP-1252");
            sb.AppendLine("  \tUTF-8");
            sb.AppendLine("  \tUTF-7");
            sb.AppendLine("  \tUTF-16LE");
            sb.AppendLine("  \tUTF-16 or UTF-16BE");
            sb.AppendLine("  \tUTF-32LE");
            sb.AppendLine("  \tUTF-32 or UTF-32BE");

            // Shown modally and disposed once the dialog closes.
            using var cmdLne = new CommandLineHelp { HelpText = sb.ToString() };
            cmdLne.ShowDialog();
        }

        #endregion

        protected override void OnLicensesChanged()
        {
            base.OnLicensesChanged();

            // Only an editor collection that has already been loaded is nudged.
            if (_editorCollection != null) _editorCollection.NudgeChangeCount();
        }

        protected override ProxyConfig LoadProxySettings() => NetworkSettings.LoadProxyConfig(AppSettings!);

        protected override void ApplicationClosing()
        {
            // Only collections that were loaded during the session are written back, so settings
            // that were never read are left untouched.
            if (_separatorFormats != null) SeperatorFormats.SaveFormats(AppSettings!, _separatorFormats);
            if (_editorCollection != null) Editors.SaveEditors(AppSettings!, _editorCollection);

            {
                // Mirrors the paths and keys read in ApplicationInitialise, so values round-trip
                // between sessions.
                Setting s = Current.UserSettings!.AddPath(@"MainWindow");
                General.MRUFileListWrite(s, @"MRUList", _mflRecentFiles);
            }
            {
                Setting s = Current.UserSettings!.AddPath(@"Application\General");
                s[@"MaxSortColumns"] = RowSort.SizeLimit;
                s[@"MaxCellSize"] = _maxCellSize;
                s[@"HeaderDoubleClickAction"] = _headerDoubleClickAction;
            }

            base.ApplicationClosing();
        }

        #endregion

        /// <summary>
        /// No parsed command-line options are passed, and an empty window may be reused for the
        /// report.
        /// </summary>
        internal void OpenReport(string strFileName) => ProcessFileList(new[] { strFileName }, null, true);

        internal Form_Main NewReportTemplate(ColumnCollection ccNew)
        {
            Form_Main f = new();
            // The form is added to Forms before its document is created, so lookups through Forms
            // can find it.
            Forms.Add(f);

            f.Document_New(ccNew);

            f.MakeFormVisible();

            return f;
        }

        internal Form_Main NewReportClipboard()
        {
            Form_Main f = new();
            Forms.Add(f);

            f.Document_NewClipboard();

            f.MakeFormVisible();

            return f;
        }

        internal Form_Main NewReportSource(Core.DynamicTable.DataOperation.Input.CSVReader csvReader)
        {
            Form_Main f = new();
            Forms.Add(f);

            f.Document_Import(csvReader, null);

            f.MakeFormVisible();

            return f;
        }

        #region Private

        /// <summary>
        /// Entries that are not existing files are skipped silently, and a file already open is
        /// brought forward rather than opened again. The return value counts the existing files, so
        /// a duplicate entry such as ["a.csv", "a.csv"] gives 2.
        /// </summary>
        private int ProcessFileList(IEnumerable<string> astrFiles, CmdLineParsed? cmdLineParsed, bool bUseEmpty)
        {
            var iCount = 0;
            foreach (var strPath in astrFiles)
                if (File.Exists(strPath))
                {
                    Form_Main? f = FindDocumentLocation(strPath);
                    if (f == null)
                    {
                        Code.Document.OpenParameters op = new(strPath, cmdLineParsed);
                        // Every new document is opened with the options parsed from its own
                        // command line, if any.
                        f = CreateDocumentWindow(bUseEmpty);
                        f.Document_Open(op, true);
                    }

                    f.MakeFormVisible();
                    iCount++;
                }

            return iCount;
        }

        private Form_Main? FindDocumentLocation(string strTestPath)
        {
            for (var iLoop = 0; iLoop < Forms.Count; iLoop++)
            {
                // The cast assumes every form in Forms is a Form_Main; any other form type would
                // throw here.
                Form_Main f = (Form_Main)Forms[iLoop]!;
                if (f.DocumentIsCurrent(strTestPath)) return f;
            }

            return null;
        }

        private Form_Main CreateDocumentWindow(bool bUseEmpty)
        {
            // When reuse is allowed, the first window without a document is shown and returned;
            // otherwise, or if none is found, a new window is registered.
            if (bUseEmpty)
                for (var iLoop = 0; iLoop < Forms.Count; iLoop++)
                {
                    Form_Main f = (Form_Main)Forms[iLoop]!;
                    if (!f.HaveDocument())
                    {
                        f.MakeFormVisible();
                        return f;
                    }
                }

            var mfNew = new Form_Main();
            Forms.Add(mfNew);
            return mfNew;
        }

        #endregion

        #endregion

        #region Main

        /// <summary>
        /// Windows Forms needs a single-threaded apartment; start-up is handed to the base class in
        /// single-instance mode along with the raw arguments.
        /// </summary>
        [STAThread]
        private static void Main(string[] args) => Embedded_Main(InstanceMode.SingleInstance, args);

        #endregion
    }
}
