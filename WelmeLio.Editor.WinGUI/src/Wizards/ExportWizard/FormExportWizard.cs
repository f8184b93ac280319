/*
 * Builds the export wizard's result from its pages and the header controls. DestinationPage
 * chooses the target format and the storage, and CreateExportPump combines that with the
 * per-format config pages and the chosen cell source into an ExportPump. Pages are looked up in
 * PageCache by their type. Settings are read from the user settings under Dialog\Export when the
 * form loads and written back when it closes, so Source must be assigned before the form is shown.
 * Changes to the header's source and header-row controls are reported through SourceChanged.
 */
using System;
using System.Text;
using System.Windows.Forms;

using WelmeLio.ApplicationCore.Common;
using WelmeLio.Core.Forms.Background;
using WelmeLio.Core.Forms.Dialogs.Wizard;
using WelmeLio.Core.Settings;
using WelmeLio.Core.Text.TextFile;

using WelmeLio.Core.DynamicTable.DataOperation.Interfaces;
using WelmeLio.Core.DynamicTable.DataOperation.Output;
using WelmeLio.Core.DynamicTable.Interfaces;
using WelmeLio.Core.IO.Common;

using WelmeLio.Editor.WinGUI.ControlsView;

namespace WelmeLio.Editor.WinGUI.Wizards.ExportWizard
{
  public partial class FormExportWizard : WizardDialogBase
  {
    #region enumerations

    /// <summary>
    /// Export target type.
    /// </summary>
    public enum ExportTarget
    {
      /// <summary>
      /// Application Microsoft Excel.
      /// </summary>
      AppExcel,

      /// <summary>
      /// Text, separated.
      /// </summary>
      TextSeparated,

      /// <summary>
      /// Text, fixed width.
      /// </summary>
      TextFixedWidth,

      /// <summary>
      /// Text, HTML.
      /// </summary>
      TextHTML,

      /// <summary>
      /// Text, XML.
      /// </summary>
      TextXML
    } // enum ExportTarget

    /// <summary>
    /// Export storage type.
    /// </summary>
    public enum ExportStorage
    {
      /// <summary>
      /// A file.
      /// </summary>
      File,

      /// <summary>
      /// Clipboard.
      /// </summary>
      Clipboard
    } // enum ExportStorage

    #endregion

    #region construction / release

    public FormExportWizard ( )
    {
      InitializeComponent ( );
    } // construction / release

    #endregion

    #region events

    /// <summary>
    /// Raised by each of the two source radio buttons and by the include-columns checkbox. A switch
    /// between radio buttons changes both, so subscribers usually get two notifications per switch.
    /// </summary>
    internal event EventHandler SourceChanged;

    #endregion

    #region fields

    /// <summary>
    /// Backing field for Source; the Load handler and GetExportSource dereference it without a null
    /// check.
    /// </summary>
    private Control_View _controlView;

    #endregion

    #region properties

    /// <summary>
    /// Get /set object source.
    /// </summary>
    public Control_View Source
    {
      get
      {
        return _controlView;
      }

      set
      {
        _controlView = value;
      }
    } // Source

    /// <summary>
    /// The owner's task runner, and the file filter with its default index that the
    /// destination page offers for separated and fixed-width text.
    /// </summary>
    public TaskCoordinator BackgroundTasks { get; set; }

    public string CSVFileFilter { get; set; }

    public int CSVFileIndex { get; set; }

    /// <summary>
    /// Reads and writes the header checkbox directly; Settings_Load overwrites it on Load with the
    /// saved value (default true), so a value set before showing does not survive.
    /// </summary>
    public bool IncludeColumns
    {
      get
      {
        return cbIncludeColumns.Checked;
      }

      set
      {
        cbIncludeColumns.Checked = value;
      }
    } // IncludeColumns

    /// <summary>
    /// Stored on the destination page. It is also replaced on Load by the last saved file name.
    /// </summary>
    public string FileName
    {
      get
      {
        return DestinationPage.FileName;
      }

      set
      {
        DestinationPage.FileName = value;
      }
    } // FileName

    /// <summary>
    /// Excel output is never a file, whatever storage is selected; otherwise only Clipboard counts
    /// as non-file, and any other storage value is treated as a file.
    /// </summary>
    public bool IsOutputFile
    {
      get
      {
        if ( DestinationPage.Target == ExportTarget.AppExcel )
          return false;

        switch ( DestinationPage.Storage )
        {
          case ExportStorage.File      : return true;
          case ExportStorage.Clipboard : return false;

          default                      : return true;
        } // switch
      }
    } // IsOutputFile

    /// <summary>
    /// Works in three passes: pick the clipboard format and file encoding, build the storage, then
    /// build the processor for the target. Only separated and fixed-width text take the encoding
    /// from the file config page; the others keep Unicode.
    /// </summary>
    public ExportPump CreateExportPump ( )
    {
      IExportTextStorage  container = null;
      IExportProcessor    processor = null;

      TextDataFormat      format = TextDataFormat.UnicodeText;
      TextFileEncoding.EncodingSupported encodingType = TextFileEncoding.EncodingSupported.Unicode;

      switch ( DestinationPage.Target )
      {
        case ExportTarget.TextSeparated :
          format = TextDataFormat.CommaSeparatedValue;
          encodingType = FileConfigPage.FileEncoding;
          break;

        case ExportTarget.TextHTML      :
          format = TextDataFormat.Html;
          break;

        case ExportTarget.AppExcel      :
          format = TextDataFormat.UnicodeText;
          break;

        case ExportTarget.TextFixedWidth:
          format = TextDataFormat.UnicodeText;
          encodingType = FileConfigPage.FileEncoding;
          break;

        case ExportTarget.TextXML       :
          format = TextDataFormat.UnicodeText;
          break;

        default                         :
          format = TextDataFormat.UnicodeText;
          break;
      } // switch

      // The format only matters for clipboard storage and the encoding only for file storage.
      // Example: TextSeparated with Clipboard gives ExportStorageClipBoard with
      // CommaSeparatedValue, and the encoding is not used.
      switch ( DestinationPage.Storage )
      {
        case ExportStorage.File      :
          container = new ExportStorageFile ( DestinationPage.FileName, TextFileEncoding.CreateEncoding ( encodingType ) );
          break;

        case ExportStorage.Clipboard :
          container = new ExportStorageClipBoard ( format );
          break;
      } // switch

      // Separated and fixed-width processors also get the file config page's AppendExtraLine flag;
      // the Excel processor is built without the storage.
      switch ( DestinationPage.Target )
      {
        case ExportTarget.AppExcel      :
          processor = new ExportProcessorExcel ( );
          break;

        case ExportTarget.TextSeparated :
          processor = SeparatorsPage.CreateProcessor ( container, FileConfigPage.AppendExtraLine );
          break;

        case ExportTarget.TextFixedWidth:
          processor = FixedWidthPage.CreateProcessor ( container, FileConfigPage.AppendExtraLine );
          break;

        case ExportTarget.TextHTML      :
          processor = HtmlConfigPage.CreateProcessor ( container );
          break;

        case ExportTarget.TextXML      :
          processor = XmlConfigPage.CreateProcessor ( container );
          break;
      } // switch


      // The source follows the header radio buttons at this moment, and IncludeHeaders is copied
      // once, so later checkbox changes do not affect the returned pump.
      ExportPump target = new ExportPump ( GetExportSource ( ), processor );

      target.IncludeHeaders = cbIncludeColumns.Checked;

      return target;
    } // CreateExportPump

    /// <summary>
    /// Example: TextHTML with Clipboard gives "Export HTML to Clipboard"; AppExcel gives "Export to
    /// Excel" with no storage suffix.
    /// </summary>
    public string MakeExportTitle ( )
    {
      var title = new StringBuilder ( );

      bool addSuffix = true;

      title.Append ( "Export " );

      switch ( DestinationPage.Target )
      {
        case ExportTarget.AppExcel      :
          title.Append ( "to Excel" );
          addSuffix = false;
          break;

        case ExportTarget.TextSeparated :
          title.Append ( "Separated Text" );
          break;

        case ExportTarget.TextFixedWidth:
          title.Append ( "Fixed Width Text" );
          break;

        case ExportTarget.TextHTML      :
          title.Append ( "HTML" );
          break;

        case ExportTarget.TextXML       :
          title.Append ( "XML" );
          break;
      } // switch

      if ( addSuffix )
      {
        switch ( DestinationPage.Storage )
        {
          case ExportStorage.File      :
            title.Append ( " to File" );
            break;

          case ExportStorage.Clipboard :
            title.Append ( " to Clipboard" );
            break;
        } // switch
      }

      return title.ToString ( );
    } // MakeExportTitle

    #endregion

    #region events implementation

    /// <summary>
    /// Settings are loaded first; then the source defaults to the selected cells when the selection
    /// is not a single cell, otherwise to the whole document. Setting these radio buttons can raise
    /// SourceChanged.
    /// </summary>
    private void FormExportTextWizard_Load ( object sender, EventArgs e )
    {
      Settings_Load ( );

      rbSelectedCells.Checked = ! Source.Selection.IsSingle ( );
      rbWholeDocument.Checked = ! rbSelectedCells.Checked;
    } // FormExportTextWizard_Load

    /// <summary>
    /// Saves on every close, whatever the close reason.
    /// </summary>
    private void FormExportWizard_FormClosing ( object sender, FormClosingEventArgs e )
    {
      Settings_Save ( );
    } // FormExportWizard_FormClosing

    private void rbWholeDocument_CheckedChanged ( object sender, EventArgs e )
    {
      if ( SourceChanged != null )
        SourceChanged ( this, EventArgs.Empty );
    } // rbWholeDocument_CheckedChanged

    private void rbSelectedCells_CheckedChanged ( object sender, EventArgs e )
    {
      if ( SourceChanged != null )
        SourceChanged ( this, EventArgs.Empty );
    } // rbSelectedCells_CheckedChanged

    private void cbIncludeColumns_CheckedChanged ( object sender, EventArgs e )
    {
      if ( SourceChanged != null )
        SourceChanged ( this, EventArgs.Empty );
    } // cbIncludeColumns_CheckedChanged

    #endregion

    #region auto property implementation

    /// <summary>
    /// Each page accessor returns the page instance cached under its type in PageCache, cast to
    /// that page class.
    /// </summary>
    internal Page1Destination DestinationPage
    {
      get
      {
        return (Page1Destination)PageCache [ typeof ( Page1Destination ) ];
      }
    } // DestinationPage

    internal Page21ConfigSeparated SeparatorsPage
    {
      get
      {
        return (Page21ConfigSeparated)PageCache [ typeof ( Page21ConfigSeparated ) ];
      }
    } // SeparatorsPage

    internal Page22ConfigFixed FixedWidthPage
    {
      get
      {
        return (Page22ConfigFixed)PageCache [ typeof ( Page22ConfigFixed ) ];
      }
    } // FixedWidthPage

    internal Page31ConfigFile FileConfigPage
    {
      get
      {
        return (Page31ConfigFile)PageCache [ typeof ( Page31ConfigFile ) ];
      }
    } // FileConfigPage

    internal Page32ConfigHtml HtmlConfigPage
    {
      get
      {
        return (Page32ConfigHtml)PageCache [ typeof ( Page32ConfigHtml ) ];
      }
    } // HtmlConfigPage

    internal Page33ConfigXml XmlConfigPage
    {
      get
      {
        return (Page33ConfigXml)PageCache [ typeof ( Page33ConfigXml ) ];
      }
    } // XmlConfigPage

    #endregion

    #region internal utilities

    /// <summary>
    /// Internal wrapper that lets code in this assembly refresh the wizard buttons through the base
    /// class.
    /// </summary>
    internal void UpdateState ( )
    {
      base.UpdateButtons ( );
    } // UpdateState

    /// <summary>
    /// Whole document returns the view's DataView; otherwise a new selection view is created on
    /// each call.
    /// </summary>
    internal ICellSource GetExportSource ( )
    {
      if ( rbWholeDocument.Checked )
        return Source.DataView;

      return Source.Selection.CreateSelectionView ( );
    } // GetExportSource

    #endregion

    #region must implement

    /// <summary>
    /// The wizard always starts on the destination page.
    /// </summary>
    protected override Type GetFirstPage ( )
    {
      return typeof ( Page1Destination );
    } // GetFirstPage

    #endregion

    #region property implementation

    /// <summary>
    /// The stored last file, or an empty string when none is saved, is passed together with the
    /// user's Personal folder to FilePathCheck.ValidFileOrDirectory, and the result becomes the
    /// destination file name.
    /// </summary>
    private void Settings_Load ( )
    {
      Setting settings = ( (Setting)( (ExecutionContextCommon)ExecutionContext.Current ).UserSettings ).AddPath ( "Dialog\\Export" );
      cbIncludeColumns.Checked = settings.GetValue<bool> ( "IncludeColumns", true );

      DestinationPage.FileName = FilePathCheck.ValidFileOrDirectory ( settings.GetValue<string> ( "LastFile", String.Empty ), Environment.GetFolderPath ( Environment.SpecialFolder.Personal ) );
    } // Settings_Load

    /// <summary>
    /// Writes the same two keys that Settings_Load reads, under the same path, so the next Load
    /// restores them.
    /// </summary>
    private void Settings_Save ( )
    {
      Setting settings = ( (Setting)( (ExecutionContextCommon)ExecutionContext.Current ).UserSettings ).AddPath ( "Dialog\\Export" );

      settings ["IncludeColumns"] = cbIncludeColumns.Checked;
      settings ["LastFile"]       = DestinationPage.FileName;
    } // Settings_Save

    #endregion
  } // FormExportWizard
}
