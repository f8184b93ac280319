/*********************************************************************
 * Provides the basic information needed for the designer to integrate
 * with external editors for dynamic structure.
 * 
 **********************************************************************/
using System;
using System.Drawing;
using WelmeLio.Core.Forms.Drawing;
namespace WelmeLio.Core.Forms.ExternalEditor
{
   /// <summary>
   /// An EditorCmdView is a class that produces a read-only display representation of an EditorCmd.
   /// </summary>
   public class 
   EditorCmdView
   {
      private EditorCmdViewCollection _cmdViewCollection = null;

      private readonly EditorCmd	      _editorCmd = null;
      private          bool           _bIconLoaded = false;
      private          IconCache.IIconReference _editorIcon = null;

      /// <summary>
      /// Creates an EditorCmdView from an EditorCmd
      /// </summary>
      /// <param name="fsiSource">The EditorCmd to take the icon item from.</param>
      public EditorCmdView( EditorCmd fsiSource )
      {
         _editorCmd = fsiSource;
      }

      /// <summary>
      /// Returns the host EditorCmd.
      /// </summary>
      public EditorCmd
      Editor
      { get { return _editorCmd; } }

      /// <summary>
      /// Returns the icon for this editor command exe, if available.
      /// </summary>
      public System.Drawing.Icon 
      EditorIcon
      { 
         get 
         {
            // Loaded lazily and only once, even on failure; _ResetIcon clears the flag so the next
            // read tries again.
            if ( !_bIconLoaded )
            {
               _bIconLoaded = true;
               if ( System.IO.File.Exists( _editorCmd.ExePath ) )
               {
                  // Needs an owning collection, because the icon cache lives in
                  // EditorCmdViewCollection; reading this before the item is added throws.
                  _editorIcon = _cmdViewCollection._GetFileIcon( _editorCmd.ExePath );
               }
            }

            if ( _editorIcon != null )
            {
               return _editorIcon.Image;
            }
            return null;
         }
      }

      /// <summary>
      /// Returns the descriptive name for this editor command.
      /// </summary>
      public String
      Name
      { get { return _editorCmd.Name; } }

      /// <summary>
      /// Returns the command line for this editor
      /// </summary>
      public String
      CommandLine
      { get { return _editorCmd.CommandLine; } }

      /// <summary>
      /// Returns the exe path of where the exe is to be found.
      /// </summary>
      public String
      ExePath
      { get { return _editorCmd.ExePath; } }

      public String
      Extension
      { get { return _editorCmd.Extension; } }

      #region Internal Members
      internal EditorCmdViewCollection _Owner
      {
         get { return _cmdViewCollection; }
         set 
         {
            _cmdViewCollection = value;
            // Detaching from a collection releases the icon, since it belonged to that
            // collection's cache.
            if ( _cmdViewCollection == null )
            {
               _ResetIcon();
            }
         }
      }

      internal void _ResetIcon()
      {
         if ( _editorIcon != null )
         {
            _editorIcon.Dispose();
            _editorIcon = null;
         }
         _bIconLoaded = false;
      }
      #endregion // Internal Members

   } // public class EditorCmdView
} // namespace WelmeLio.Core.Forms.ExternalEditor
