using System;
using System.Windows.Forms;
using WelmeLio.Core.Forms.CommandStructure;
using WelmeLio.Core.Forms.CommandStructure.Commands;
using WelmeLio.Core.Forms.CommandStructure.Interfaces;
using WelmeLio.Core.DynamicTable.CellOperation;
using WelmeLio.Core.DynamicTable.DataOperation.Interfaces;
using WelmeLio.Core.DynamicTable.DataOperation.Output;
using WelmeLio.Core.Text.TabularParser;
using WelmeLio.Core.Threading.Background;
using WelmeLio.Editor.WinGUI.ViewControl;
using WelmeLio.Core.DynamicTable.Extensions;
using WelmeLio.Core.DynamicTable.ReportSource;

namespace WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdsViewEdit
{
   /// <summary>
   /// Represents the command event that pushes selection cells to the clipboard.
   /// </summary>
   public class CmdCutView : CmdCut
   {
      #region Constructors
      /// <summary>
      /// Private so instances come only through the command framework, which is expected to create
      /// them by reflection.
      /// </summary>
      private CmdCutView( ) : base( )
      {
      }
      #endregion // Constructors

      private Form_Main _frmMain = null;
      /// <summary>
      /// Holds the captured changes of the last cut; Undo consumes it and fills _ecRedo, so at most
      /// one of the two is non-null after either call.
      /// </summary>
      private EditCapture _ecUndo = null;
      private EditCapture _ecRedo = null;

      #region CmdEditAction Members
      /// <summary>
      /// When overridden by a derived class, provides an endpoint for the command execution by providing the command implementation.
      /// </summary>
      /// <param name="target">The command target associated with this instance.</param>
      /// <param name="aobjParams">An array of objects provided as the command execution parameters.</param>
      /// <returns>Returns true when the command performs its function successfully; otherwise false.</returns>
      /// <remarks>
      /// To end the parameter array you must use a null value.
      /// </remarks>
      public override bool Execute( ITarget target, object[ ] aobjParams )
      {
         Control_ViewDocument view = (Control_ViewDocument)target.Control;
         _frmMain = (Form_Main)target.Control.FindForm();
         
         // The data object carries three formats: the editor's own cell block, plain Unicode text
         // and CSV, so other programs and this editor can each take the richest one they
         // understand.
         IDataObject ido = new DataObject();
         CellBlock cbs = new CellBlock();

         // The shape is applied after capture so the saved block keeps the selection's layout, not
         // just its cell values.
         view.Selection.Capture( cbs );
         cbs.UpdateShape( view.Selection.Shape );

         string strCopyCells = ClipboardData.SaveCellBlock( cbs );

         ido.SetData( "SydeVia.CellBlock", strCopyCells );

         // Setup system clipboard.....
         string strCopy;
         // A single cell is copied as its formatted display value so no tab-separated wrapping is
         // added.
         if ( cbs.CellCount == 1 )
         {
            strCopy = view.CurrentFormatedValue;
         }
         else
         {
            // Create empty storage.
            ExportStorageBuffer esb = null;
            ExportProcessorCSV epCSV = null;

            esb = new ExportStorageBuffer();
            // The CSV processor is given a TAB token set, so the CSV format actually holds
            // tab-separated text, which spreadsheets paste as columns.
            epCSV = new ExportProcessorCSV( esb, TokenSet.CreateTAB() );
            epCSV.UseDisplayFormat = true;

            // To capture the display format of the selection then I'm
            // going to use the export wizard to create a CSV string...
            ExportPump epCapture = new ExportPump( cbs, epCSV );

            // Runs the export synchronously on this thread with an empty monitor, so no progress
            // is reported and the result is ready on the next line.
            epCapture.ExecuteTask( Monitor.Empty );

            // Fetch result of clipboard transfer...
            strCopy = esb.Result;
         }

         ido.SetData( DataFormats.UnicodeText, true, strCopy );
         ido.SetData( DataFormats.CommaSeparatedValue, true, strCopy );
         
         try
         {
            // Copy is set before any cells are removed: if the clipboard stays locked after 10
            // retries 10 ms apart, the method returns false and the table is left untouched.
            Clipboard.SetDataObject( ido, true, 10, 10 );
         }
         catch ( System.Exception )
         {
            ClipboardData.ShowErrorMessage( _frmMain );
            return false;
         }
         
         // Every change between BeginCapture and EndCapture is recorded as one edit, which becomes
         // the undo step for the whole cut.
         view.DataView.Source.BeginCapture();
         int iUpdatedRow;
         int iUpdatedColumn;
         Cell cUpdated;
         // Clear the selection...
         if ( view.Selection.IsRows( ) || view.Selection.IsAll( ) )
         {
            // Now do the real work of the cut function...
            int iRow = view.Selection.Bounds.TopRow;
            // Whole-row and whole-table selections delete rows; the selection is then moved to the
            // old top row so something is always selected.
            _frmMain.BeginLargeUpdate();
            view.DataView.RowsDelete( view.Selection );
            // Ensure we have something selected to help the application avoid exceptions...
            view.SelectRow( iRow );
            _frmMain.EndLargeUpdate();
         }
         else if ( view.Selection.IsColumns( ) )
         {
            // Now do the real work of the cut function...
            int iColumn = view.Selection.Bounds.LeftColumn;
            // Column selections delete the columns and reselect the old left column.
            _frmMain.BeginLargeUpdate();
            view.DataView.ColumnsDelete( view.Selection );
            // Ensure we have something selected to help the application avoid exceptions...
            view.SelectColumn( iColumn );
            _frmMain.EndLargeUpdate();
         }
         else
         {
            iUpdatedColumn = view.Selection.Bounds.LeftColumn;
            iUpdatedRow = view.Selection.Bounds.TopRow;
            cUpdated = new Cell( iUpdatedColumn, view.Selection.Bounds.TopRow );

            // Cell ranges are only blanked, not shifted, and the top-left cell is selected
            // afterwards.
            view.DataView.RangeBlank( view.Selection );

            // Ensure we have something selected to help the application avoid exceptions...
            view.SelectCell( cUpdated );
         }
         _ecUndo = view.DataView.Source.EndCapture();
         return true;
      }

      /// <summary>
      /// ReverseChanges returns the capture that undoes the reversal, which is kept so Redo can
      /// replay it.
      /// </summary>
      public override void Undo( )
      {
         // A second Undo without a Redo does nothing, because _ecUndo is cleared after use.
         if ( _ecUndo != null ) 
         {
            _frmMain.BeginLargeUpdate();
            _ecRedo = _ecUndo.ReverseChanges();
            _ecUndo = null;
            _frmMain.EndLargeUpdate();
         }
      }

      public override void Redo( )
      {
         if ( _ecRedo != null )
         {
            _frmMain.BeginLargeUpdate();
            _ecUndo = _ecRedo.ReverseChanges();
            _ecRedo = null;
            _frmMain.EndLargeUpdate();
         }
      }

      // Note: this function appears to be redundant, it isn't.
      // Without it the application will ignore changes to the
      // selection of cells - since I'm using a dynamic menu
      // amonst other things.
      public static CommandState GetCommandState( ITarget target )
      {
         Control_ViewDocument view = target.Control as Control_ViewDocument;
         if ( view != null && !view.Selection.IsEmpty() )
         {
            return CommandState.Enabled;
         }
         return CommandState.Disabled;
      }
      #endregion // CmdEditAction Members
   }
}
