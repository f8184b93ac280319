/*
 * Shows the current grid selection of the host report view in one editor control and writes edited
 * values back to every selected cell. SourceToControl reads the selection, chooses an editor type
 * and shared value, and places the editor in pnlEditor through SyncEditor. ControlToSource later
 * compares the editor's value with the loaded one and writes it to the stored selection iterator
 * only when they differ. Selection and host-view changes run these two in a fixed order,
 * committing against the old selection before loading the new one. The buttons and cancel link act
 * only through commands registered with the command broker.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using WelmeLio.Core.DynamicTable;
using WelmeLio.Core.DynamicTable.CellOperation;
using WelmeLio.Core.DynamicTable.ReportSource;
using WelmeLio.Core.DynamicTable.ReportSource.Views;
using WelmeLio.Core.DynamicTable.Interfaces;
using WelmeLio.Core.DynamicTable.Extensions;
using WelmeLio.Core.DynamicTable.GUI.Commands;
using WelmeLio.Core.DynamicTable.GUI.Interfaces;
using WelmeLio.Core.DynamicTable.GUI.Editors;
using WelmeLio.Core.Forms.Extensions;
using WelmeLio.Core.Forms.CommandStructure;
using WelmeLio.Core.Forms.CommandStructure.Interfaces;
using WelmeLio.Core.Forms.Windows;

using WelmeLio.Editor.WinGUI.CommandFrame.Targets;
using WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdPanel.CmdsEditPanel;
using WelmeLio.Windows.API.Helper;

namespace WelmeLio.Editor.WinGUI.Panels
{
   public partial class Control_PanelEdit : Control_Panel
   {
      /// <summary>
      /// Iterator over the cells loaded by SourceToControl; ControlToSource writes to these cells,
      /// and null means there is nothing to commit.
      /// </summary>
      ICellIterator                          _sicSelection;
      /// <summary>
      /// Value shown when editing began, or null if the selected cells held different values; it is
      /// the baseline for change detection.
      /// </summary>
      Object                                 _objCurrentValue;
      /// <summary>
      /// Set when the editor value differs from the baseline, so RefreshSource leaves an
      /// uncommitted edit on screen.
      /// </summary>
      bool                                   _bValueChanged;

      /// <summary>
      /// The first child of pnlEditor, or null if there is no editor or the child is not an
      /// ICellEditor.
      /// </summary>
      internal ICellEditor CurrentEditor
      {
         get
         {
            if( pnlEditor.Controls.Count > 0 )
            {
               return pnlEditor.Controls[0] as ICellEditor;
            }
            return null;
         }
      }

      public Control_PanelEdit()
      {
         InitializeComponent();

         // Orders tab stops across rows first and applies the default-font replacement to each
         // control.
         TabOrderManager tabMan = new TabOrderManager( this );
         tabMan.AddControlAction( ControlExtensions.ReplaceDefaultFont );
         tabMan.SetTabOrder( TabOrderManager.TabScheme.AcrossFirst );
      }

      public void RefreshSource()
      {
         // Don't update the display if we have changed the value in the editor, but haven't committed it yet.
         if( !_bValueChanged )
         {
            SourceToControl();
         }
      }

      /// <summary>
      /// Reloading from the source overwrites the editor value and clears the changed flag, which
      /// discards the uncommitted edit.
      /// </summary>
      public void CancelCurrentEdit()
      {
         SourceToControl();
      }

      void Control_EditPanel_Load( object sender, EventArgs e )
      {

      }

      void _viewEdit_SelectionChanged( object sender, EventArgs e )
      {
         // At this point _sicSelection still holds the previous selection, so any pending edit
         // goes to the old cells before the reset and reload.
         ControlToSource( true );
         SourceToControl();
      }

      void Editor_ValueChanged( object sender, EventArgs e )
      {
         EditorText edit = sender as EditorText;
         if( edit != null )
         { 
            // Live character count for the text editor; any other editor type shows "-".
            tbLength.Text = edit.TextLength.ToString( CultureInfo.InvariantCulture );
         }
         else
         {
            tbLength.Text = "-";
         }
         _bValueChanged = ControlValueDifferentToSource();
         if( MainForm != null )
         {
            // Lets the command-bound buttons re-evaluate their enabled state after the edit.
            MainForm.CommandBroker.UpdateControls( false );
         }
      }
      
      void TextEditor_SelectionLengthChanged(object sender, EventArgs e)
      {
         if( MainForm != null )
         {
            MainForm.CommandBroker.UpdateControls( false );
         }
      }

      protected override void OnEnter( EventArgs e )
      {
         if( HaveEditor() )
         {
            // Passes focus straight to the hosted editor so typing goes into it.
            CurrentEditorControl.Focus();
         }
         base.OnEnter( e );
      }

		#region ControlPanel

      protected override void OnHostViewChanging()
      {
         if( ReportView != null )
         {
            // Commits a pending edit to the outgoing view without a reset, then stops listening to
            // its selection changes.
            ControlToSource( false );
            ReportView.SelectionChanged -= _viewEdit_SelectionChanged;
         }

         base.OnHostViewChanging();
      }

      protected override void OnHostViewChanged()
      {
         if( ReportView != null )
         {
            ReportView.SelectionChanged += _viewEdit_SelectionChanged;
            SourceToControl();
         }
         else
         {
            // With no host view there is nothing to edit, so the editor control is removed.
            KillEditor();
         }
         base.OnHostViewChanged();
      }

      protected internal override Target CreateCommandTarget()
      {
         return new TargetEditPanel( this );
      }
      #endregion

      protected override void InitializeCommands( CommandBroker commandBroker )
      {
         // Each button and the cancel link act only through these commands; RemoveCommands must
         // unregister the same six controls.
         commandBroker.SourceControls.Add( btnUpdate, typeof( CmdComitEdit ) );
         commandBroker.SourceControls.Add( btnLeft  , typeof( CmdMoveSelLeft) );
         commandBroker.SourceControls.Add( btnRight , typeof( CmdMoveSelRight ) );
         commandBroker.SourceControls.Add( btnUp    , typeof( CmdMoveSelUp ) );
         commandBroker.SourceControls.Add( btnDown  , typeof( CmdMoveSelDown ) );
         commandBroker.SourceControls.Add( llblCancel,typeof( CmdCancelEdit ) );

         base.InitializeCommands( commandBroker );
      }

      protected override void RemoveCommands( CommandBroker commandBroker )
      {
         commandBroker.SourceControls.Remove( btnUpdate );
         commandBroker.SourceControls.Remove( btnLeft  );
         commandBroker.SourceControls.Remove( btnRight  );
         commandBroker.SourceControls.Remove( btnUp );
         commandBroker.SourceControls.Remove( btnDown );
         commandBroker.SourceControls.Remove( llblCancel );
         base.RemoveCommands( commandBroker );
      }

      private void SourceToControl()
      {
         if( this.ReportView.Selection.IsEmpty() )
         {
            // A null editor type makes SyncEditor remove the editor and leave the panel empty.
            SyncEditor( null, null, false );
         }
         else
         {
            var editorSelected = new HashSet<Type>();
            var valuesSelected = new HashSet<Object>();
            ICellSource view   = ReportView.DataView;
            // Despite its name, this ends up true when every selected column maps to the same
            // editor type.
            Boolean bManyEditors = true;
            // Stays true only if every selected column is read-only; a single editable column
            // enables the editor.
            Boolean bReadOnly    = true;
            _sicSelection = ReportView.Selection.CreateIterator();
            _objCurrentValue = null;
            foreach( Column column in ReportView.Selection.CellColumns() )
            {
               Type itemEditor = CellEditor.GetEditorType( column );
               editorSelected.Add( itemEditor );
               if( !column.ReadOnly.GetValueOrDefault() )
               {
                  bReadOnly = false;
               }
            }
            bManyEditors = (editorSelected.Count <= 1);
            editorSelected.Clear();
            foreach( Cell cell in _sicSelection.Cells() )
            {
               Column column   = view.Columns[cell.Column];
               Object srcValue = view[cell.Row, cell.Column ];
               Type itemEditor = CellEditor.GetEditorType( column, srcValue );
               editorSelected.Add( itemEditor );
               valuesSelected.Add( srcValue );
               // Once two distinct values are seen, scanning stops unless the columns map to
               // different editor types and only one cell-level type has been found so far. For
               // example, cells "a","a","b" in columns that share an editor type stop at the third
               // cell, leaving two values and one type.
               if( bManyEditors || editorSelected.Count > 1  )
               {
                  if( valuesSelected.Count > 1 )
                  {
                     break;
                  }
               }
            }
            if( valuesSelected.Count == 1 )
            { 
               // Several distinct values leave _objCurrentValue null, so the editor opens blank.
               _objCurrentValue  = valuesSelected.First();
            }

            Column colSource = null;
            Type   typeEditor = typeof( EditorText );
            // Mixed editor types fall back to EditorText with no source column. A single type is
            // bound to the left column of the selection bounds.
            if( editorSelected.Count == 1 )
            {
               typeEditor = editorSelected.First();
               colSource = view.Columns[ReportView.Selection.Bounds.LeftColumn];
            }
            ICellEditor editReplace = SyncEditor( colSource, typeEditor, bReadOnly );

            if( typeEditor == typeof( EditorText ) && _objCurrentValue != null )
            {
               Column column = view.Columns[ReportView.Selection.Bounds.LeftColumn];
               // Text editing shows the left column's edit format of the shared value, not the raw
               // stored object.
               _objCurrentValue = column.FormatValueForEdit( _objCurrentValue );
            }
            editReplace.CellValue = _objCurrentValue;
            // The editor now matches the baseline, so nothing is pending.
            _bValueChanged        = false;
            CurrentEditor.PrepareForEdit( true );
         }
         UpdateEditTitle();

         // Becomes null when the selection is empty and the editor was removed.
         this.ActiveControl = CurrentEditorControl;
      }

      internal void ControlToSource( bool bReset ) 
      { 
         if( _sicSelection != null )
         {
            Object editorValue = CurrentEditor.CellValue;
            // Unchanged values are never written, so moving the selection without editing records
            // no command.
            if( !Object.Equals( _objCurrentValue, editorValue ) )
            {
               View view         = ReportView.DataView;
               // The command is built before SetValue writes the editor value to every cell in the
               // iterator, and it is executed through the broker afterwards.
               CmdEditCapture cmd = new CmdEditCapture( ReportView );

					view.SetValue( _sicSelection, editorValue );
 
               _objCurrentValue = editorValue;
               MainForm.CommandBroker.Execute( cmd );
            }
         }
         // With false the selection and baseline stay, so the same cells can be committed again;
         // with true the caller must reload before the next commit.
         if( bReset )
         {
            _sicSelection    = null;
            _objCurrentValue = null;
         }
         _bValueChanged = false;
      }

      internal Boolean ControlValueDifferentToSource()
      {
         if( _sicSelection != null )
         {
            ICellEditor editor = CurrentEditor;
            if( editor != null )
            { 
               // Reports a change only when a selection is loaded and an editor exists; otherwise
               // it is always false.
               return ( !Object.Equals( _objCurrentValue, editor.CellValue ) );
            }
         }
         return false;
      }

      #region Control Editor

      Boolean HaveEditor()
      {
         return pnlEditor.Controls.Count > 0;
      }

      Control CurrentEditorControl
      {
         get
         {
            if( pnlEditor.Controls.Count > 0 )
            {
               return pnlEditor.Controls[0];
            }
            return null;
         }
      }

      ICellEditor SyncEditor( Column colSource, Type typeEditor, bool bReadOnly )
      {
         ICellEditor editReplace = CurrentEditor;
         // An exact type match keeps the existing instance and only updates Enabled; Initialise
         // and ConfigureTextEditor do not run again for the new column.
         if( editReplace != null && editReplace.GetType() == typeEditor )
         {
            editReplace.Enabled = !bReadOnly;
            return editReplace;
         }
         // Drawing and layout are suspended so the swap of the old editor for the new one does not
         // flicker.
         ControlHelper.SuspendDrawing( pnlEditor );
         pnlEditor.SuspendLayout();

         KillEditor();
         if( typeEditor != null )
         {
            // typeEditor needs a public parameterless constructor and must be a Control
            // implementing ICellEditor; otherwise the as-cast yields null and the next line
            // throws.
            Control edCell                  = Activator.CreateInstance( typeEditor ) as Control;
            editReplace                     = edCell as ICellEditor;
            edCell.Location                 = new System.Drawing.Point( 0, 0 );
            edCell.Dock                     = DockStyle.Fill;
            pnlEditor.Controls.Add( edCell );
            editReplace.ValueChanged       += Editor_ValueChanged;
         }
         if( editReplace != null )
         {
            editReplace.Initialise( this, ReportView.ReportFont, colSource );
            editReplace.Enabled = !bReadOnly;
         }
         
         // Does nothing unless the editor is an EditorText; a null editor is ignored.
         ConfigureTextEditor( colSource, editReplace );
         pnlEditor.ResumeLayout();
         ControlHelper.ResumeDrawing( pnlEditor );
         return editReplace;
      }

      void KillEditor()
      {
         ICellEditor editOld = CurrentEditor;
         if( editOld != null )
         {
            // Handlers are detached before the control is cleared and disposed, so the panel stops
            // receiving events from the old editor.
            CloseTextEditor( editOld );
            editOld.ValueChanged -= Editor_ValueChanged;
            pnlEditor.Controls.Clear();
            editOld.Dispose();
         }
      }

      void ConfigureTextEditor( Column colSource, ICellEditor cntlEditor )
      {
         EditorText txtCell = cntlEditor as EditorText;

         if( txtCell != null )
         {
            // Line mode is set only when the panel sits on the main form. Memo columns get a
            // multiline editor, and so does the mixed-type case with no column.
            if( FindForm() is Form_Main )
            {
               Boolean bIsMemo = true;
               if( colSource != null  )
               { 
                  bIsMemo = ( colSource.ColumnType == Column.StorageType.MEMO );
               }
               txtCell.SetMultiline( bIsMemo );
            }

            txtCell.SelectionLengthChanged += TextEditor_SelectionLengthChanged;
            txtCell.BackColor               = System.Drawing.SystemColors.Window;
         }
      }

      void CloseTextEditor( ICellEditor cntlEditor )
      {
         EditorText txtCell = cntlEditor as EditorText;

         if( txtCell != null )
         {
            txtCell.SelectionLengthChanged -= TextEditor_SelectionLengthChanged;
         }
      }
      #endregion

      void UpdateEditTitle()
      {
         StringBuilder sbTitle = new StringBuilder();
         // For example, a two-by-three block gives 6 and the title "Edit Panel - (6 cells)".
         Int32 iCount = ReportView.Selection.Bounds.Size;

         sbTitle.Append( "Edit Panel" );
         if( iCount <= 0 )
         {
            sbTitle.Append( " - (no selection)" );
         }
         else if( iCount == 1 )
         {
            sbTitle.Append( " - (single cell)" );
         }
         else if( iCount > 1 )
         {
            sbTitle.Append( " - (" );
            sbTitle.Append( iCount );
            sbTitle.Append( " cells)" );
         }
         UpdateTitle( sbTitle.ToString() );
      }
   }
}
