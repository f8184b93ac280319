/*
 * Mirrors an EditorCmdCollection as a sorted binding list of EditorCmdView wrappers. Setting
 * EditorCommands moves the change subscription to the new source and rebuilds the list. Source
 * change events then insert, refresh, remove or reload views by the same index. The insert, remove
 * and clear overrides set or clear each view's owner, which gives it access to the shared icon
 * cache.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using WelmeLio.Core.Forms.Collections;
using WelmeLio.Core.Forms.Drawing;

namespace WelmeLio.Core.Forms.ExternalEditor
{
   /// <summary>
   /// An EditorCmdViweCollection is a class that provides display only access to an EditorCmdCollection.
   /// </summary>
   public class EditorCmdViewCollection : SortedBindingList<EditorCmdView>
   {
      private EditorCmdCollection  _editorCommands = null;

      /// <summary>
      /// This is the one icon cache for every view in the list. Owned items reach it through
      /// _GetFileIcon.
      /// </summary>
      private readonly IconCache   _fiIcons;

      /// <summary>
      /// Creates an instance of a view collection.
      /// </summary>
      public EditorCmdViewCollection()
      {
         _fiIcons = new IconCache( false );
      }

      #region Properties
      /// <summary>
      /// Gets/Sets the source collection this class is a view of.
      /// </summary>
      public EditorCmdCollection
      EditorCommands
      {
         get { return _editorCommands; }
         set
         {
            // Assigning the collection already held does nothing, so the handler is not subscribed
            // twice and no reload runs.
            if ( !Object.Equals( _editorCommands, value ) )
            {
               if ( _editorCommands != null )
               {
                  // Unsubscribes first, so the old source no longer raises changes into this list.
                  _editorCommands.EditorCmdChange -= new EditorCmdChangeEventHandler(EditorCmds_EditorCmdChanged);
               }
               _editorCommands = value;
               // When the new value is null, no reload runs and the current items stay in the
               // list.
               if ( _editorCommands != null )
               {
                  _editorCommands.EditorCmdChange += new EditorCmdChangeEventHandler(EditorCmds_EditorCmdChanged);
                  Reload();
               }
            }
         }
      }
      #endregion // Properties

      #region SortableBindingList.Overrides

      protected override 
      void 
      InsertItem( int index, EditorCmdView item )
      {
         // The owner is set before the base insert, so the item can load its icon through this
         // list.
         item._Owner = this;
         base.InsertItem( index, item );
      }

      protected override 
      void
      RemoveItem( int index )
      {
         EditorCmdView item = this[ index ];
         // Clearing the owner makes the item dispose its cached icon.
         item._Owner = null;
         base.RemoveItem( index );
      }

      protected override void ClearItems()
      {
         // Releases every item's owner, and with it its icon, before the base list empties.
         for ( int Index = 0; Index < this.Count; Index++ )
            this[ Index ]._Owner = null;

         base.ClearItems();
      }
      #endregion //SortableBindingList.Overrides

      #region Internal Methods
      
      internal IconCache.IIconReference _GetFileIcon( string strFileName )
      {
         return _fiIcons.OpenFileIcon( strFileName );
      }
      #endregion // Internal Methods

      #region Collection Event Handling
      private void 
      EditorCmds_EditorCmdChanged( object sender, EditorCmdChangeEventArgs e )
      {
         switch ( e.Change )
         {
         case EditorCmdChangeType.Added:
            EditorCmd newCmd = _editorCommands[ e.Index ];
            this.Insert( e.Index, new EditorCmdView( newCmd ) );
            break;
         case EditorCmdChangeType.Changed:
            // Resets the icon so it is reloaded on the next EditorIcon read, then notifies
            // bindings of the change.
            this[ e.Index ]._ResetIcon( );
            base.ItemChanged( e.Index );
            break;
         // Removing arrives while the source still holds the item, so only the view at that index
         // is dropped.
         case EditorCmdChangeType.Removing:
            this.RemoveAt( e.Index );
            break;
         case EditorCmdChangeType.Reset:
         case EditorCmdChangeType.Removed:
            Reload();
            break;
         }
      }

      private
      void
      Reload()
      {
         // Clear and Add run through ClearItems and InsertItem, so owners are released and then
         // reassigned.
         this.Clear();
         foreach ( EditorCmd editorCmd in _editorCommands )
         {
            this.Add( new EditorCmdView( editorCmd ) );
         }
      }
      #endregion // Collection Event Handling

   } // public class EditorCmdViweCollection : List<EditorCmd>
} // namespace WelmeLio.Core.Forms.ExternalEditor
