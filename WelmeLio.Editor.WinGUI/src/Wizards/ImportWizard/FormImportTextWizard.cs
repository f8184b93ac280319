/*
 * A text-import wizard dialog that collects a source (clipboard text or a file), a parsing mode
 * (separated or fixed width), a header flag and column mappings from its cached pages, then builds
 * a CSVReader over that source for the caller. UpdatePreviewBuffer copies up to PreviewLineCount
 * raw lines into a shared StringBuilder and raises PreviewBufferChanged. Pages then re-read that
 * snapshot through the CreateBuffer methods, which return empty text until the first fill. The
 * header flag, preview count, placement and last file are restored on Load and saved on
 * FormClosing under Dialog\Import.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Text;
using System.Windows.Forms;

using WelmeLio.ApplicationCore.Common;
using WelmeLio.Core.DynamicTable.DataOperation.Input;
using WelmeLio.Core.DynamicTable.GUI.Constant;
using WelmeLio.Core.DynamicTable.ReportSource;
using WelmeLio.Core.Forms;
using WelmeLio.Core.Forms.Dialogs.Wizard;
using WelmeLio.Core.IO.Common;
using WelmeLio.Core.Logging;
using WelmeLio.Core.Text;
using WelmeLio.Core.Text.Common;
using WelmeLio.Core.Text.Extensions;
using WelmeLio.Core.Text.TabularParser;
using WelmeLio.Core.Text.TabularParser.Parser;
using WelmeLio.Core.Text.TextFile;

namespace WelmeLio.Editor.WinGUI.Wizards.ImportWizard
{
    public class FormImportTextWizard : WizardDialogBase
    {
        #region Event Declaration

        /// <summary>
        /// Raised at the end of every UpdatePreviewBuffer call, including after an error or when no
        /// source was found, so listeners can re-read the buffer.
        /// </summary>
        internal event EventHandler PreviewBufferChanged;

        /// <summary>
        /// Raised on any change of the header check box, including changes made by Settings_Load or
        /// the HasHeader setter.
        /// </summary>
        internal event EventHandler HeaderChanged;

        #endregion // Event Declaration

        #region Members

        /// <summary>
        /// Holds the preview text one source line per line; UpdatePreviewBuffer clears and refills
        /// it, and the CreateBuffer methods read snapshots of it.
        /// </summary>
        private readonly StringBuilder _sbPreviewBuffer = new StringBuilder();

        #endregion // Members

        #region Constructor Methods

        public FormImportTextWizard()
        {
            InitializeComponent();
        }

        #endregion // Constructor Methods

        #region Public Properties

        /// <summary>
        /// Read only when a reader is created, so changing it later does not affect readers already
        /// returned.
        /// </summary>
        public bool HasHeader
        {
            get { return cbHasHeader.Checked; }
            set { cbHasHeader.Checked = value; }
        }

        /// <summary>
        /// The designer sets no range, so the NumericUpDown keeps its default range of 0 to 100;
        /// values outside that range throw ArgumentOutOfRangeException, and each change refills the
        /// preview through ValueChanged.
        /// </summary>
        public int PreviewLineCount
        {
            get { return (int)nudPreviewLines.Value; }
            set { nudPreviewLines.Value = value; }
        }

        public MappingCollection Mappings => MappingsPage.Mappings;

        /// <summary>Where the rows go in the destination; chosen on the mappings page.</summary>
        public CellPlacement ImportPlacement => MappingsPage.Placement;

        /// <summary>Offers the placement choice, for a caller that reads ImportPlacement.</summary>
        public bool ChoosePlacement { set => MappingsPage.PlacementShown = value; }

        public string FileName
        {
            get { return SourcePage.FileName; }
            set { SourcePage.FileName = value; }
        }

        public string FileFilter
        {
            get { return SourcePage.FileFilter; }
            set { SourcePage.FileFilter = value; }
        }

        public bool ClipboardMode { set => SourcePage.Clipboard = value; }

        /// <summary>
        /// Replaces every mapping with one per destination column, keyed by column name and
        /// ordinal; the mappings live on the mappings page.
        /// </summary>
        public WelmeLio.Core.DynamicTable.Interfaces.IColumnCollection DestinationColumns
        {
            set { Mappings.Clear(); foreach (var column in value) Mappings.Add(column.Name, column.Ordinal); }
        }

        /// <summary>Largest cell read, in kilobytes; 0 keeps the reader's default.</summary>
        public int MaxCellSize { private get; set; }

        #endregion // Public Properties

        #region Public Methods

        /// <summary>
        /// Returns null when clipboard mode is off and the file does not exist; otherwise the
        /// stream is handed to the reader and is not disposed here.
        /// </summary>
        public CSVReader CreateCSVReader()
        {
            CSVReader reader = null;
            TextReader stream = null;

            if (SourcePage.Clipboard)
            {
                stream = new StringReader(Clipboard.GetText());
            }
            else if (File.Exists(SourcePage.FileName))
            {
                // The encoding comes from TextFileEncoding, and false turns off StreamReader's own
                // byte-order-mark detection so that the encoding is kept; the buffer is 64 KB.
                stream = new StreamReader(SourcePage.FileName, TextFileEncoding.GetFileEncoding(SourcePage.FileName), false, 65536);
            }

            if (stream != null)
            {
                // The FixedWidth flag on the source page decides which configuration page is used;
                // the other page's settings are ignored.
                if (SourcePage.FixedWidth)
                {
                    reader = new CSVReader(stream, FixedWidthPage.ColumnWidths, HasHeader);
                }
                else
                {
                    reader = new CSVReader(stream, SeparatorsPage.Tokens, HasHeader);
                }
            }
            // For example, MaxCellSize 4 gives MaxCellBytes 4096; zero or a negative value leaves
            // the reader's own limit.
            if (reader != null && MaxCellSize > 0)
                reader.MaxCellBytes = MaxCellSize * 1024;
            return reader;
        }

        #endregion // Public Methods

        #region Event Handlers

        private void FormImportTextWizard_Load(object sender, EventArgs e)
        {
            Settings_Load();
        }

        private void FormImportTextWizard_FormClosing(object sender, FormClosingEventArgs e)
        {
            Settings_Save();
        }

        private void nudPreviewLines_ValueChanged(object sender, EventArgs e)
        {
            UpdatePreviewBuffer();
        }

        private void cbHasHeader_CheckedChanged(object sender, EventArgs e)
        {
            if (HeaderChanged != null)
                HeaderChanged(this, EventArgs.Empty);
        }

        #endregion // Event Handlers

        #region Internal Methods

        /// <summary>
        /// Each page accessor looks up the inherited PageCache by page type and casts the entry;
        /// the public properties above delegate to these pages.
        /// </summary>
        internal Page1Source SourcePage
        {
            get { return (Page1Source)PageCache[typeof(Page1Source)]; }
        }

        internal Page21ConfigSeparated SeparatorsPage
        {
            get { return (Page21ConfigSeparated)PageCache[typeof(Page21ConfigSeparated)]; }
        }

        internal Page22ConfigFixed FixedWidthPage
        {
            get { return (Page22ConfigFixed)PageCache[typeof(Page22ConfigFixed)]; }
        }

        internal Page3Mappings MappingsPage
        {
            get { return (Page3Mappings)PageCache[typeof(Page3Mappings)]; }
        }

        /// <summary>
        /// Lets pages refresh the wizard's navigation buttons after their own input changes.
        /// </summary>
        internal void UpdateState()
        {
            UpdateButtons();
        }

        protected override Type GetFirstPage()
        {
            return typeof(Page1Source);
        }

        internal void UpdatePreviewBuffer()
        {
            TextReader stream = null;
            // The limit on copied lines; for example, 30 copies at most 30 lines, and 0 leaves the
            // buffer empty.
            var lineOffset = PreviewLineCount;
            try
            {
                // Cleared first, so a failed or missing source leaves an empty or partial buffer
                // rather than the previous source's text.
                _sbPreviewBuffer.Clear();

                if (SourcePage.Clipboard)
                {
                    stream = new StringReader(Clipboard.GetText());
                }
                else if (File.Exists(SourcePage.FileName))
                {
                    stream = new StreamReader(SourcePage.FileName, TextFileEncoding.GetFileEncoding(SourcePage.FileName), false, 65536);
                }

                if (stream != null)
                {
                    // Each row read through the line parser is taken whole from field 0; a row
                    // with no fields is kept as a blank line so preview lines stay aligned with
                    // the source.
                    using (var dataReader = new TextDataReader(stream, new CellParserLine(), false))
                    {
                        for (int i = 0; dataReader.Read() && i < lineOffset; i++)
                        {
                            if (dataReader.FieldCount > 0)
                            {
                                _sbPreviewBuffer.AppendLine(dataReader[0]);
                            }
                            else
                            {
                                _sbPreviewBuffer.AppendLine();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The error is logged and shown but not rethrown, so the wizard stays open with
                // whatever was buffered before the failure.
                Logging.WriteError("Import preview.", ex);
                MessageBox.Show(this, "The following error occured whilst previewing the import source:\n\n" + ex.Message, "Quill Editor Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // The source stream is disposed here whether or not reading succeeded.
                if (stream != null)
                {
                    stream.Dispose();
                    stream = null;
                }
            }

            if (PreviewBufferChanged != null)
                PreviewBufferChanged(this, EventArgs.Empty);
        }

        internal string GetBufferText()
        {
            return _sbPreviewBuffer.ToString();
        }

        internal TextReader CreateBufferTextReader()
        {
            return new StringReader(_sbPreviewBuffer.ToString());
        }

        /// <summary>
        /// Each call wraps a new StringReader over a snapshot of the buffer, so readers made
        /// earlier are unaffected by a later refill.
        /// </summary>
        internal TextDataReader CreateBufferLineReader()
        {
            return new TextDataReader(new StringReader(_sbPreviewBuffer.ToString()), new CellParserLine(), false);
        }

        /// <summary>
        /// Makes the same fixed-width or separated choice as CreateCSVReader, but over the preview
        /// snapshot, so pages can show parsed columns without reopening the source; MaxCellSize is
        /// not applied here.
        /// </summary>
        internal CSVReader CreateBufferCSVReader()
        {
            if (SourcePage.FixedWidth)
            {
                return new CSVReader(new StringReader(_sbPreviewBuffer.ToString()), FixedWidthPage.ColumnWidths, HasHeader);
            }
            else
            {
                return new CSVReader(new StringReader(_sbPreviewBuffer.ToString()), SeparatorsPage.Tokens, HasHeader);
            }
        }

        #endregion // Internal Methods

        #region Private Methods

        private void Settings_Load()
        {
            // The cast requires the current execution context to be an ExecutionContextCommon;
            // otherwise it throws InvalidCastException.
            WelmeLio.Core.Settings.Setting s = ((ExecutionContextCommon)(ExecutionContext.Current)).UserSettings.AddPath(@"Dialog\Import");
            cbHasHeader.Checked = s.GetValue<bool>("HasHeader", true);
            // Setting Value raises ValueChanged, so the preview is filled during Load; the stored
            // default of 30 replaces the designer's 20.
            nudPreviewLines.Value = s.GetValue<int>("PreviewLines", 30);
            MappingsPage.Placement = s.GetValue<CellPlacement>("ImportPlacement", CellPlacement.Overwrite);

            // Fall back to the last import file, then to the documents folder.
            SourcePage.FileName = 
                FilePathCheck.ValidFileOrDirectory(
                    SourcePage.FileName,
                    FilePathCheck.ValidFileOrDirectory(
                        s.GetValue<string>("LastFile", string.Empty),
                        Environment.GetFolderPath(Environment.SpecialFolder.Personal)));
        }

        private void Settings_Save()
        {
            WelmeLio.Core.Settings.Setting s = ((ExecutionContextCommon)(ExecutionContext.Current)).UserSettings.AddPath(@"Dialog\Import");
            s["HasHeader"] = cbHasHeader.Checked;
            // Written as the control's decimal value, while Settings_Load reads it back with
            // GetValue<int>.
            s["PreviewLines"] = nudPreviewLines.Value;
            s["ImportPlacement"] = MappingsPage.Placement;
            s["LastFile"] = SourcePage.FileName;
        }

        #endregion // Private Methods

        #region Dispose Method

        protected override void Dispose(bool disposing)
        {
            // components is only created if the designer adds container-owned components, hence
            // the null check.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion // Dispose Methods

        #region Windows Form Designer Code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.NumericUpDown nudPreviewLines;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.CheckBox cbHasHeader;
        private System.Windows.Forms.GroupBox gbCommon;

        /// <summary>
        /// Places the Details group (preview line count and header box) in the inherited
        /// panelHeader, and wires Load and FormClosing to the settings methods.
        /// </summary>
        private void InitializeComponent()
        {
            this.nudPreviewLines = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.cbHasHeader = new System.Windows.Forms.CheckBox();
            this.gbCommon = new System.Windows.Forms.GroupBox();
            this.panelHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudPreviewLines)).BeginInit();
            this.gbCommon.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelHeader
            // 
            this.panelHeader.Controls.Add(this.gbCommon);
            this.panelHeader.Size = new System.Drawing.Size(621, 59);
            this.panelHeader.Controls.SetChildIndex(this.gbCommon, 0);
            // 
            // nudPreviewLines
            // 
            this.nudPreviewLines.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nudPreviewLines.Increment = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.nudPreviewLines.Location = new System.Drawing.Point(98, 17);
            this.nudPreviewLines.Name = "nudPreviewLines";
            this.nudPreviewLines.Size = new System.Drawing.Size(44, 20);
            this.nudPreviewLines.TabIndex = 12;
            this.nudPreviewLines.Value = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.nudPreviewLines.ValueChanged += new System.EventHandler(this.nudPreviewLines_ValueChanged);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(6, 19);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(76, 16);
            this.label3.TabIndex = 13;
            this.label3.Text = "Preview Lines";
            // 
            // cbHasHeader
            // 
            this.cbHasHeader.AutoSize = true;
            this.cbHasHeader.Location = new System.Drawing.Point(9, 43);
            this.cbHasHeader.Name = "cbHasHeader";
            this.cbHasHeader.Size = new System.Drawing.Size(140, 17);
            this.cbHasHeader.TabIndex = 33;
            this.cbHasHeader.Text = "First row is a header row";
            this.cbHasHeader.UseVisualStyleBackColor = true;
            this.cbHasHeader.CheckedChanged += new System.EventHandler(this.cbHasHeader_CheckedChanged);
            // 
            // gbCommon
            // 
            this.gbCommon.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.gbCommon.BackColor = System.Drawing.Color.Transparent;
            this.gbCommon.Controls.Add(this.nudPreviewLines);
            this.gbCommon.Controls.Add(this.label3);
            this.gbCommon.Controls.Add(this.cbHasHeader);
            this.gbCommon.Location = new System.Drawing.Point(457, 15);
            this.gbCommon.Name = "gbCommon";
            this.gbCommon.Size = new System.Drawing.Size(150, 66);
            this.gbCommon.TabIndex = 34;
            this.gbCommon.TabStop = false;
            this.gbCommon.Text = "Details";
            // 
            // FormImportTextWizard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(621, 405);
            this.Name = "FormImportTextWizard";
            this.ShowIcon = false;
            this.Text = "Text Import Wizard";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormImportTextWizard_FormClosing);
            this.Load += new System.EventHandler(FormImportTextWizard_Load);
            this.panelHeader.ResumeLayout(false);
            this.panelHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudPreviewLines)).EndInit();
            this.gbCommon.ResumeLayout(false);
            this.gbCommon.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
