using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using WelmeLio.Core.Threading;
using API = WelmeLio.Windows.API.API;

namespace WelmeLio.Core.Forms.ExternalEditor
{
   /// <summary>
   /// An ExternalEditorManager is a class that provides the developer with 
   /// a means of working with watching file changes on an external editor.
   /// </summary>
   public class
   ExternalEditorManager<T> : 
      ThreadBase
   {
      /// <summary>
      /// Provides event arguments for the ExternalEditorManager events
      /// </summary>
      public class 
      EditorEventArgs : 
         EventArgs
      {
         /// <summary>
         /// Describes the edit related events that the ExternalEditorManager 
         /// can reveal to the application.
         /// </summary>
         public enum Edit 
         { 
            FileChanged = 0,
            EditorClosed = 1 
         } // enum Edit

         private readonly ExternalEditorManager<T>.EditorInstance _editorInstance = null;
         private readonly Edit      _editChange = Edit.FileChanged;

         public 
         EditorEventArgs
         ( ExternalEditorManager<T>.EditorInstance editorInstance, Edit editChange )
         {
            _editorInstance = editorInstance;
            _editChange = editChange;
         }

         public ExternalEditorManager<T>.EditorInstance 
         Editor
         { get { return _editorInstance; } }

         public Edit Change
         { get { return _editChange; } }
      } // class EditorEventArgs : EventArgs

      #region Editor Instance
      /// <summary>
      /// The EditorInstance allows the user to know accuratly what state the 
      /// external editor is in, it also allows them to control the instance 
      /// of the editor that was opened by the ExternalEditorManager.
      /// </summary>
      public class 
      EditorInstance
      {
         #region Construction Data
         private readonly ExternalEditorManager<T> _dcParent   = null;
         private readonly T         _tID;
         private readonly EditorCmd _editorCmd = null;
         private readonly string    _strFilePath = String.Empty;
         #endregion // Construction Data
         
         #region Internals
         private readonly object    _objLock = new object();
         private    Process         _procEditor = null;
         private    Exception       _expError = null;
         /// <summary>
         /// Size and write time taken before editing; -1 and MinValue mean no baseline, so any
         /// existing file counts as changed.
         /// </summary>
         private    long            _lnPreEditSize = -1;
         private    DateTime        _dtPreEditModified = DateTime.MinValue;

         // This value flags the ability to track a process based upon
         // a particular style of shell execution.
         private    bool            _bCanTrackProcess = true;

         #endregion // Internals

         #region Constructors
         internal
         EditorInstance
         ( ExternalEditorManager<T> dcParent, T tID, EditorCmd editorCmd, string strFileName )
         {
            _dcParent = dcParent;
            _tID = tID;
            _editorCmd = new EditorCmd( editorCmd );
            _strFilePath = strFileName;
         }
         #endregion // Constructors

         #region Properties
         /// <summary>
         /// The ID of this instance.
         /// </summary>
         public T ID
         { get { return _tID; } }

         /// <summary>
         /// Read-only access to the parent ExternalEditorManager
         /// </summary>
         public ExternalEditorManager<T> Parent
         { get { return _dcParent; } }

         /// <summary>
         /// Returns a string identifying the name of the file being edited.
         /// </summary>
         public string Name
         { get { return Path.GetFileName( _strFilePath ); } }

         public Exception 
         Error
         { get { lock ( _objLock ) { return _expError; } } }
         #endregion // Properties

         #region Methods
         /// <summary>
         /// This method allows the application to verify if the editor process
         /// maintained internally is still running.
         /// </summary>
         /// <returns>true if the editor is running; otherwise false.</returns>
         public bool 
         IsEditing( )
         {
            lock ( _objLock )
            {
               return _procEditor != null;
            }
         }
         #endregion // Methods

         #region Internal Methods
         
         internal bool
         HasEditor()
         {
            lock ( _objLock )
            {
               return _procEditor != null;
            }
         }

         internal void 
         ShowEditor()
         {
            lock ( _objLock )
            {
               try
               {
                  if ( _procEditor == null )
                  {
                     // The baseline is taken before the editor starts, so the save from the first
                     // session is seen as a change; a missing file throws here.
                     FileInfo fInfo = new System.IO.FileInfo( _strFilePath );
                     _lnPreEditSize = fInfo.Length;
                     _dtPreEditModified = fInfo.LastWriteTime;
                     
                     ProcessStartInfo psi = new ProcessStartInfo( _editorCmd.ExePath, "\"" + _strFilePath + "\"" );

                     _procEditor = Process.Start( psi );
                     // Some editors hand the file to an already running instance and exit at once;
                     // in that case the watcher falls back to any running process with the same
                     // exe path and a main window.
                     _procEditor.WaitForInputIdle();

                     if ( _procEditor.HasExited )
                     {
                        // May return null, in which case the polling loop closes the instance.
                        _procEditor = FindProcessInstance( _editorCmd.ExePath );
                     }
                  }
                  else
                  {
                     // When a process already exists, the call only brings its window forward.
                     API.User32.ShowWindow( _procEditor.MainWindowHandle, WelmeLio.Windows.API.API.User32.CmdShow.Activate );
                  }
               }
               catch ( Exception error )
               {
                  // The error is recorded for the Error property and then rethrown, so the polling
                  // loop closes the instance.
                  _expError = error;
                  throw;
               }
            }
         }

         internal bool
         IsEditComplete()
         {
            lock ( _objLock )
            {
               bool bClosed = false;

               if ( _procEditor == null )
               {
                  // Ensure that the editor has completed its edit frame...
                  bClosed = true;
               }
               else
               {
                  // Refresh is needed because a Process object caches its state; without it
                  // HasExited could stay stale.
                  _procEditor.Refresh();
                  if ( _procEditor.HasExited )
                  {
                     bClosed = true;
                  }
               }
               return bClosed;
            }
         }

         internal bool
         HasFileChanged( bool bCheckLock )
         {
            lock ( _objLock )
            {
               try
               {
                  FileInfo fileEdited = new System.IO.FileInfo( _strFilePath );
                  if ( _lnPreEditSize != fileEdited.Length ||
                       _dtPreEditModified != fileEdited.LastWriteTime )
                  {
                     // While the editor is still writing, an exclusive lock makes the read open
                     // fail, and the change is reported on a later poll instead.
                     if ( bCheckLock == true )
                     {
                        // Try to open a read lock on the file....
                        try
                        {
                           using ( FileStream fileEditLock = new System.IO.FileStream( _strFilePath, FileMode.Open, FileAccess.Read, FileShare.Read ) )
                           {
                           }
                        }
                        // If we can't open a lock then return false
                        catch
                        {
                           return false;
                        }
                     }
                     return true;
                  }
               }
               catch ( Exception error )
               {
                  _expError = error;
                  throw;
               }
               return false;
            }
         }

         internal void
         SyncFileData()
         {
            lock ( _objLock )
            {
               try
               {
                  FileInfo fileEdited = new System.IO.FileInfo( _strFilePath );

                  // Resets the baseline after a change is reported, so a single save raises
                  // FileChanged only once.
                  _lnPreEditSize = fileEdited.Length;
                  _dtPreEditModified = fileEdited.LastWriteTime;
               }
               catch (Exception error)
               {
                  _expError = error;
                  throw;
               }
            }
         }

         internal void 
         CloseEditor()
         {
            lock ( _objLock )
            {
               _lnPreEditSize = -1;
               _dtPreEditModified = DateTime.MinValue;
               if ( _procEditor != null )
               {
                  _procEditor.Dispose();
                  _procEditor = null;
               }
            }
         }

         private Process
         FindProcessInstance( string strExePath )
         {
            // Reading MainModule can throw for protected or 64/32-bit mismatched processes; that
            // exception reaches the polling loop, which closes the instance.
            foreach ( Process pInstance in Process.GetProcesses() )
            {
               if ( pInstance.MainWindowHandle != IntPtr.Zero &&
                    String.Compare( strExePath, pInstance.MainModule.FileName, StringComparison.OrdinalIgnoreCase ) == 0 )
               {
                  return pInstance;
               }
            }
            return null;
         }

         #endregion // Internal Methods
      } // class EditorInstance
      #endregion // Editor Instance

      #region Internal Data
      private Dictionary<T, EditorInstance> _dictEditors = null;
      #endregion // Internal Data

      #region Events
      private event EventHandler<EditorEventArgs> _eventEditorChanged;
      #endregion // Events

      #region Constructors
      internal
      ExternalEditorManager( )
      {
         _dictEditors = new Dictionary<T,EditorInstance>();
      }
      #endregion // Constructors

      #region Destruction
      /// <summary>
      /// Called by the framework to allow the derived class to release
      /// resources, both managed and unmanaged at the request of the 
      /// caller.
      /// </summary>
      /// <param name="bDisposing">true if this method is being called
      /// by a call to the interface.Dispose() or object.Dispose() 
      /// methods; otherwise false.</param>
      /// <remarks>If bDisposing = true the function is being called from
      /// the interface.Dispose() method, otherwise false implies the garbage
      /// collector is running and disposing of this object.
      /// It is possible that the garbage collector will be calling Dispose as
      /// a result of this instance running out of scope.</remarks>
      protected 
      override 
      void 
      DisposeObject( bool bDisposing )
      {
         if ( !this.Disposed )
         {
            if ( bDisposing == true )
            {
               _dictEditors = null;
            }
         }
      }
      #endregion // Destruction

      /// <summary>
      /// Closes all active editors managed by this instance.
      /// </summary>
      internal void Close()
      {
         this.Dispose();
      }

      /// <summary>
      /// Adds an editor instance to the collection.
      /// </summary>
      /// <param name="tID">The id of the editor.</param>
      /// <param name="strFileName">Name of the target of the external editor instance.</param>
      /// <param name="editorCmd">The editor command to execute externally.</param>
      /// <returns></returns>
      public EditorInstance 
      Add( T tID, string strFileName, EditorCmd editorCmd )
      {
         EditorInstance editInstance;
         lock ( base.SyncObject )
         {
            // Adding an existing ID returns the existing instance and ignores the new file name
            // and command.
            if ( !_dictEditors.TryGetValue( tID, out editInstance ) )
            {
               editInstance = new EditorInstance( this, tID, editorCmd, strFileName );
               _dictEditors.Add( tID, editInstance );
               CheckThread();
            }
            return editInstance;
         }
      }

      public EditorInstance
      Find( T tID )
      {
         EditorInstance editInstance;
         lock ( base.SyncObject )
         {
            if ( _dictEditors.TryGetValue( tID, out editInstance ) )
            {
               return editInstance;
            }
            return null;
         }
      }

      public void Remove( T tID )
      {
         lock ( base.SyncObject )
         {
            _dictEditors.Remove( tID );
         }
      }

      public void
      Remove( Predicate<T> predFilter )
      {
         lock ( base.SyncObject )
         {
            // Make a list of objects that we can remove....
            Stack<T> stkRemove = new Stack<T>();
            foreach ( var tSearch in _dictEditors )
            {
               // Keys are gathered first because a Dictionary cannot be modified while it is being
               // enumerated.
               if ( predFilter( tSearch.Key ) )
               {
                  stkRemove.Push( tSearch.Key );
               }
            }
            // Remove them all...
            while ( stkRemove.Count > 0 )
               _dictEditors.Remove( stkRemove.Pop() );
         }
      }

      #region Events
      public event EventHandler<EditorEventArgs> EditorChanged
      {
         add   
         { 
            lock ( base.SyncObject )
            {
               _eventEditorChanged += value; 
            }
         }
         remove
         { 
            lock ( base.SyncObject )
            {
               _eventEditorChanged -= value; 
            }
         }
      }

      protected virtual void OnEditorChanged( EditorInstance editorInstance, EditorEventArgs.Edit editChange )
      {
         EventHandler<EditorEventArgs> handler;
         lock ( base.SyncObject )
         {
            // The handler is copied under the lock and invoked outside it, so subscribers can add
            // or remove handlers without deadlocking.
            handler = _eventEditorChanged;
         }
         // Raised on the watcher thread, not the UI thread; handlers that touch forms must marshal
         // the call themselves.
         if ( handler != null )
            handler( this, new EditorEventArgs( editorInstance, editChange ) );
      }
      #endregion // Events

      #region Thread Support
      protected override
      void 
      OnRun( )
      {
         Queue<EditorInstance> work = new Queue<EditorInstance>();
         Queue<EditorInstance> refresh = new Queue<EditorInstance>();

         EditorInstance editInstance;
         bool bMore = true;
         try
         {
            while ( Thread_Running )
            {
               lock ( base.SyncObject )
               {
                  // The first pass, under the lock, only sorts instances into queues; events are
                  // raised after the lock is released so handlers can call Add or Remove.
                  foreach ( KeyValuePair<T,EditorInstance> keyVal in _dictEditors )
                  {
                     editInstance = keyVal.Value;
                     try
                     {
                        if ( editInstance.HasEditor() )
                        {
                           if ( editInstance.HasFileChanged( true ) )
                               work.Enqueue( editInstance );

                           if ( editInstance.IsEditComplete() )
                               refresh.Enqueue( editInstance );
                        }
                        else
                        {
                           // An instance with no editor process is launched here, on the watcher
                           // thread, rather than by Add.
                           editInstance.ShowEditor();
                           // An editor that has already exited, and left no process to watch, is
                           // closed after what it wrote is taken.
                           if ( !editInstance.HasEditor() )
                           {
                              if ( editInstance.HasFileChanged( true ) )
                                  work.Enqueue( editInstance );
                              refresh.Enqueue( editInstance );
                           }
                        }
                     }
                     catch ( Exception )
                     {
                        // If this happens the probably most likely cause is
                        // the user closed the document via the UI..
                        editInstance.CloseEditor();
                        refresh.Enqueue( editInstance );
                     }
                  }
                  // The thread stops itself once no instances remain; Add starts it again through
                  // CheckThread.
                  bMore = _dictEditors.Count > 0;
               }
               while ( work.Count > 0 )
               {
                  editInstance = work.Dequeue();

                  // FileChanged is raised before the baseline is resynced, so a handler that reads
                  // the file sees it before the next comparison.
                  this.OnEditorChanged( editInstance, EditorEventArgs.Edit.FileChanged );

                  try
                  {
                     editInstance.SyncFileData();
                  }
                  catch ( Exception )
                  {
                     // If something goes wrong it is likely to be because the user has closed
                     // or forced the closure of the editor...
                     editInstance.CloseEditor();
                     refresh.Enqueue(editInstance);
                  }
               }
               // Discover which documents have previously forced the closure of the editor...
               while ( refresh.Count > 0 )
               {
                  editInstance = refresh.Dequeue();
                  // EditorClosed is raised before the process is disposed and the entry removed.
                  this.OnEditorChanged( editInstance, EditorEventArgs.Edit.EditorClosed );
                  editInstance.CloseEditor();
                  lock ( base.SyncObject )
                  {
                     _dictEditors.Remove( editInstance.ID );
                     bMore = _dictEditors.Count > 0;
                  }
               }

               if ( !bMore )
               { 
                  // Switch thread off...
                  base.Thread_Stop();
               }

               if ( Thread_Running )
                  base.Thread_Wait(100);
            }
         }
         catch ( Exception error )
         {
            System.Diagnostics.Trace.Write( error );
         }
      }

      private void 
      CheckThread()
      {
         if ( _dictEditors.Count > 0 )
         {
            this.Thread_Start();
            this.Thread_Wake();
         }
      }
      #endregion // Thread Support
      
   } // class ExternalEditorManager
} // namespace WelmeLio.Core.Forms.ExternalEditor
