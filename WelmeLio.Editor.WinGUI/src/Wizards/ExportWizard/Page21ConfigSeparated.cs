/*
 * Lets the user pick the field open, close and separator tokens and the row and cell line breaks
 * for a delimited text export, and shows a live preview of the output. Combo box text is copied
 * into the shared _tokenSet by ControlsToTokenSet before each read (the Tokens getter,
 * CreateProcessor and Preview_Refresh). TokenSetToControls writes the set back on Tokens set and
 * on Load. Preview_Refresh pumps at most 30 rows of the wizard's source into an in-memory buffer
 * and shows the result. Settings under "Dialog\\Export" are read in OnInitialise and saved in
 * OnDestroy, and SourceChanged is followed only between OnShow and OnHide.
 */
using System;
using System.Windows.Forms;
using WelmeLio.Core.Forms.Dialogs.Wizard;
using WelmeLio.Core.Forms.Collections;
using WelmeLio.Core.Text.TabularParser;
using WelmeLio.Core.Text.Common;
using WelmeLio.Core.Settings;
using WelmeLio.Core.Architecture.Threading.Background;

using WelmeLio.Core.DynamicTable.DataOperation.Interfaces;
using WelmeLio.Core.DynamicTable.DataOperation.Output;

namespace WelmeLio.Editor.WinGUI.Wizards.ExportWizard
{
   public partial class Page21ConfigSeparated : UserControl , IWizardPage
   {
      //========================================================================================
      // Constructor
      //========================================================================================
      public Page21ConfigSeparated()
      {
         InitializeComponent();
         // The combo boxes must exist before their item lists can be filled, so this runs after
         // InitializeComponent.
         GUIInitialise();
      }

      //========================================================================================
      // Property
      //========================================================================================
      public TokenSet Tokens
      {
         get
         {
            // Syncs typed text first so the returned set matches the controls; the caller gets the
            // same instance the page keeps changing on later syncs.
            ControlsToTokenSet();
            return _tokenSet;
         }
         set
         {
            _tokenSet = value;
            // A null value is not kept: TokenSetToControls replaces it with a new CSV set before
            // filling the combos.
            TokenSetToControls();
         }
      }

      public WelmeLio.Core.Text.Common.LineBreak.Format RowBreak
      {
         get
         {
            // cbRowBreak is bound to ListEntry items, so the selection is unwrapped and its Value
            // cast; this expects an item to be selected.
            return (WelmeLio.Core.Text.Common.LineBreak.Format)((ListEntry)cbRowBreak.SelectedItem).Value;
         }
         set
         {
            cbRowBreak.SelectedItem = value;
         }
      }

      public WelmeLio.Core.Text.Common.LineBreak.Format CellBreak
      {
         get
         {
            return (WelmeLio.Core.Text.Common.LineBreak.Format)((ListEntry)cbCellBreak.SelectedItem).Value;
         }
         set
         {
            cbCellBreak.SelectedItem = value;
         }
      } 

      //========================================================================================
      // Public Method
      //========================================================================================
      public IExportProcessor CreateProcessor(IExportTextStorage exportStorage, bool bExtraLine)
      {
         // Syncs the combos so the processor sees text typed since the last event.
         ControlsToTokenSet();

         // Unlike the preview processor, this one is given the selected row and cell breaks.
         return new ExportProcessorCSV( exportStorage , _tokenSet , RowBreak , CellBreak )
         {
            AlwaysSurround = cbAlwaysSuround.Checked ,
            AddExtraLine = bExtraLine ,
            UseDisplayFormat = false
         };
      }

      //========================================================================================
      // IWizardPage Interface
      //========================================================================================
      public int PageID
      {
         get 
         {
            return 21;
         }
      }

      public bool Persist
      {
         get 
         {
            return true;
         }
      }

      public Type GetPreviousPage()
      {
         return typeof(Page1Destination);
      }

      public bool CanProceed()
      {
         return true;
      }

      public Type GetNextPage()
      {
         // Only file storage leads on to file settings; any other storage returns null, giving no
         // next page type.
         if (WizardForm.DestinationPage.Storage == FormExportWizard.ExportStorage.File)
         {
            return typeof(Page31ConfigFile);
         }
         else
         {
            return null;
         }
      }

      public string GetTitle()
      {
         return "Step Two - Configure the Output Separators";
      }

      public string MakeProse()
      {
         return "Review the separator used to output the text until the preview below is formated well.";
      }

      public void OnInitialise()
      {
         // The same path is used in OnDestroy, so values saved there are read back here. The
         // defaults are a quote for open and close, a comma separator, no forced surround, and
         // return plus line feed for both breaks.
         Setting module = ExecutionContext.Current.UserSettings.AddPath("Dialog\\Export");

         cbFieldOpen.Text = module.GetValue<string>("FieldOpen", "\"");
         cbFieldClose.Text = module.GetValue<string>("FieldClose", "\"");
         cbFieldSeparate.Text = module.GetValue<string>("FieldSeparate", ",");

         cbAlwaysSuround.Checked = module.GetValue<bool>("AlwaysSuround", false);

         cbRowBreak.SelectedItem = module.GetValue<WelmeLio.Core.Text.Common.LineBreak.Format>("RowBreak", WelmeLio.Core.Text.Common.LineBreak.Format.RETURN_AND_LINEFEED);
         cbCellBreak.SelectedItem = module.GetValue<WelmeLio.Core.Text.Common.LineBreak.Format>("CellBreak", WelmeLio.Core.Text.Common.LineBreak.Format.RETURN_AND_LINEFEED);
      }

      public void OnShow()
      {
         // The preview reads the wizard's current source and IncludeColumns, so it is rebuilt each
         // time the page is shown.
         Preview_Refresh();

         // Removed again in OnHide, so each show and hide pair adds and removes exactly one
         // handler.
         WizardForm.SourceChanged += new EventHandler(WizardForm_SourceChanged);
      }

      public void OnHide()
      {
         WizardForm.SourceChanged -= WizardForm_SourceChanged;
      }


      public void OnDestroy()
      {
         Setting module = ExecutionContext.Current.UserSettings.AddPath("Dialog\\Export");

         module["FieldOpen"] = cbFieldOpen.Text;
         module["FieldClose"] = cbFieldClose.Text;
         module["FieldSeparate"] = cbFieldSeparate.Text;

         module["AlwaysSuround"] = cbAlwaysSuround.Checked;

         // Stores the unwrapped Format value rather than the ListEntry wrapper.
         module["RowBreak"] = (WelmeLio.Core.Text.Common.LineBreak.Format)((ListEntry)cbRowBreak.SelectedItem).Value;
         module["CellBreak"] = (WelmeLio.Core.Text.Common.LineBreak.Format)((ListEntry)cbCellBreak.SelectedItem).Value;
      }
      //========================================================================================
      // UI Event Handler
      //========================================================================================
      private void Page21ConfigSeparated_Load( object sender , EventArgs e )
      {
         // Writes _tokenSet into the combos, creating a CSV default first if no set was assigned.
         TokenSetToControls();
      }

      private void ComboBox_TextUpdate( object sender , EventArgs e )
      {
         // TextUpdate fires as the user types, so the preview follows each keystroke.
         Preview_Refresh();
      }

      private void ComboBox_SelectionChangeCommitted( object sender , EventArgs e )
      {
         // Shared by the three token combo boxes.
         ComboBox cbControl = sender as ComboBox;

         // Typed text has no ListEntry behind it, so only picks from the list get past the null
         // check.
         ListEntry entry = cbControl.SelectedItem as ListEntry;

         if( entry != null)
         {
            string strText = string.Empty;

            // "None" entries hold null, which becomes an empty string; other entries give their
            // token text, e.g. picking "Comma (,)" yields ",".
            if( !string.IsNullOrEmpty( (string)entry.Value ) )
            {
               strText = (string) entry.Value;
            }

            // Posted with BeginInvoke so the combo first finishes applying the picked item's
            // display text, e.g. "Comma (,)". The raw token then replaces that text.
            this.BeginInvoke( new SetComboText( this.UpdateComboText ) , cbControl , strText );
         }
      }

      private void UpdateComboText(ComboBox cbTarget , string strValue)
      {
         cbTarget.Text = strValue;         
         // Refreshes only after the raw token is in place, so ControlsToTokenSet decodes the
         // token, not the label.
         Preview_Refresh();
      }


      private void cbAlwaysSuround_CheckedChanged( object sender , EventArgs e )
      {
         Preview_Refresh();
      }

      private void WizardForm_SourceChanged( object sender , EventArgs e )
      {
         Preview_Refresh();
      }

      //========================================================================================
      // Private Method
      //========================================================================================
      private FormExportWizard WizardForm
      {
         get
         {
            // Looked up from the hosting form on each access; it is not cached.
            return ParentForm as FormExportWizard;
         }
      }

      private void Preview_Refresh()
      {                 
         ExportStorageBuffer exportBuffer = null;
         ExportProcessorCSV csvProcessor = null;

         ControlsToTokenSet();

         exportBuffer = new ExportStorageBuffer();
         // Built without the selected row and cell breaks, unlike the processor from
         // CreateProcessor.
         csvProcessor = new ExportProcessorCSV( exportBuffer , _tokenSet );
         // Header output follows the wizard's IncludeColumns setting.
         csvProcessor.IncludeHeaders = WizardForm.IncludeColumns;
         csvProcessor.AlwaysSurround = cbAlwaysSuround.Checked;
         csvProcessor.UseDisplayFormat = false;

         ExportPump pump = new ExportPump( WizardForm.GetExportSource() , csvProcessor );

         pump.MaximumRows = 30; //for preview , only need 30 rows

         // exportBuffer.Result is read right after this call returns.
         pump.ExecuteTask( Monitor.Empty );

         tbPreview.UpdatePreview( exportBuffer.Result );
      }

      private void GUIInitialise()
      {
         // The field combos get items directly and are not DropDownList, so users can also type
         // any token text.
         cbFieldSeparate.Items.Add( new ListEntry( "None" , null ) );
         cbFieldSeparate.Items.Add( new ListEntry( "Tab" , "Tab" ) );
         cbFieldSeparate.Items.Add( new ListEntry( "Comma (,)" , "," ) );
         cbFieldSeparate.Items.Add( new ListEntry( "Semicolon (;)" , ";" ) );
         cbFieldSeparate.Items.Add( new ListEntry( "Colon (:)" , ":" ) );
         cbFieldSeparate.Items.Add( new ListEntry( "Pipe (|)" , "|" ) );


         cbFieldOpen.Items.Add( new ListEntry( "None" , null ) );
         // Open and close lists have matching labels by position, but the bracket entries differ
         // in value, e.g. "(" here and ")" in cbFieldClose.
         cbFieldOpen.Items.Add( new ListEntry( "Quote (\"-\")" , "\"" ) );
         cbFieldOpen.Items.Add( new ListEntry( "Single Quote ('-')" , "'" ) );
         cbFieldOpen.Items.Add( new ListEntry( "Bracket ((-))" , "(" ) );
         cbFieldOpen.Items.Add( new ListEntry( "Square Braket ([-])" , "[" ) );
         cbFieldOpen.Items.Add( new ListEntry( "Curly Braket ({-})" , "{" ) );


         cbFieldClose.Items.Add( new ListEntry( "None" , null ) );
         cbFieldClose.Items.Add( new ListEntry( "Quote (\"-\")" , "\"" ) );
         cbFieldClose.Items.Add( new ListEntry( "Single Quote ('-')" , "'" ) );
         cbFieldClose.Items.Add( new ListEntry( "Bracket ((-))" , ")" ) );
         cbFieldClose.Items.Add( new ListEntry( "Square Braket ([-])" , "]" ) );
         cbFieldClose.Items.Add( new ListEntry( "Curly Braket ({-})" , "}" ) );

         /*************************************************
          * Line break
         **************************************************/
         ListEntryCollection lineBreak = new ListEntryCollection();
         lineBreak.Add( new ListEntry( "Return/New Line" , WelmeLio.Core.Text.Common.LineBreak.Format.RETURN_AND_LINEFEED ) );
         lineBreak.Add( new ListEntry( "New Line" , WelmeLio.Core.Text.Common.LineBreak.Format.LINEFEED ) );
         lineBreak.Add( new ListEntry( "Return" , WelmeLio.Core.Text.Common.LineBreak.Format.RETURN ) );

         // Each line break entry carries a Format value, which RowBreak and CellBreak unwrap.
         cbRowBreak.DataSource = lineBreak;

         // A separate collection keeps the two combos from sharing one data source, which would
         // bind both to one current position so that changing one selection would change the
         // other.
         lineBreak = new ListEntryCollection();
         lineBreak.Add( new ListEntry( "Return/New Line" , WelmeLio.Core.Text.Common.LineBreak.Format.RETURN_AND_LINEFEED ) );
         lineBreak.Add( new ListEntry( "New Line" , WelmeLio.Core.Text.Common.LineBreak.Format.LINEFEED ) );
         lineBreak.Add( new ListEntry( "Return" , WelmeLio.Core.Text.Common.LineBreak.Format.RETURN ) );

         cbCellBreak.DataSource = lineBreak;
      }

      private void ControlsToTokenSet()
      {
         // Created lazily so a sync before any Tokens assignment still has a set to write into.
         if( _tokenSet == null)
         {
            _tokenSet = TokenSet.CreateCSV();
         }
         // Each combo holds raw token text, which TokenSet.DecodeChar turns into the set's token.
         _tokenSet.FieldOpen = TokenSet.DecodeChar( cbFieldOpen.Text );
         _tokenSet.FieldClose = TokenSet.DecodeChar( cbFieldClose.Text );
         _tokenSet.FieldSeparate = TokenSet.DecodeChar( cbFieldSeparate.Text );
      }      

      private void TokenSetToControls()
      {
         if( _tokenSet == null)
         {
            _tokenSet = TokenSet.CreateCSV();
         }
         // Inverse of ControlsToTokenSet, using TokenSet.EncodeChar for each token.
         cbFieldOpen.Text = TokenSet.EncodeChar( _tokenSet.FieldOpen );
         cbFieldClose.Text = TokenSet.EncodeChar( _tokenSet.FieldClose );
         cbFieldSeparate.Text = TokenSet.EncodeChar( _tokenSet.FieldSeparate );
      }
      

      //=================================
      //  Helper structure and member
      //================================
      private delegate void SetComboText(ComboBox cbTarget , string strValue);
      /// <summary>
      /// Shared by the sync methods and the Tokens property; null until the first sync or
      /// assignment.
      /// </summary>
      private TokenSet _tokenSet = null;
   }
}
