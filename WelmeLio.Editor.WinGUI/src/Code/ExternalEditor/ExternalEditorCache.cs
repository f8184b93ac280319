using System;
using WelmeLio.ApplicationCore.Common;
using WelmeLio.Core.DynamicTable.ReportSource;
using WelmeLio.Core.Architecture.Threading;
using WelmeLio.Core.DynamicTable.Extensions;
using WelmeLio.Core.Forms.ExternalEditor;
using WelmeLio.Editor.WinGUI.Code.Document;

namespace WelmeLio.Editor.WinGUI.Code.ExternalEditor
{
	/// <summary>
	/// Holds a bunch of Cache objects
	/// </summary>
	public partial class ExternalEditorCache : IDisposable
	{
		#region ---------- Events ----------

		/// <summary>
		/// Called on the forms thread to update a cell
		/// </summary>
		private delegate void ProcessEditorChangedDelegate(ExternalEditorManager<CellHandleCached>.EditorEventArgs e);

		#endregion

		#region ---------- Data ----------

		/// <summary>
		/// Whether this object is currently disposing
		/// </summary>
		private bool _bDisposed;

		/// <summary>
		/// Manages the editing that is currently open
		/// </summary>
		private ExternalEditorManager<CellHandleCached> _editorManager;

		#endregion

		#region ---------- Constructors ----------

		internal ExternalEditorCache()
		{
			_editorManager = new ExternalEditorManager<CellHandleCached>();
			// The handler is unsubscribed on dispose, before the manager is disposed.
			_editorManager.EditorChanged += EditorManager_EditorChanged;
		}

		#endregion

		#region ---------- Disposable ----------

		public void Dispose()
		{
			DisposeObject(true);
			GC.SuppressFinalize(this);
		}

		protected virtual void DisposeObject(bool bDisposing)
		{
			// The guard makes repeated Dispose calls harmless. The finalizer path leaves the
			// managed manager untouched.
			if (!_bDisposed)
			{
				if (bDisposing)
				{
					if (_editorManager is { })
					{
						_editorManager.EditorChanged -= EditorManager_EditorChanged;
						_editorManager.Dispose();
						_editorManager = null;
					}
				}
			}

			_bDisposed = true;
		}

		protected bool Disposed
		{
			get { return _bDisposed; }
		}
      
		protected void _CheckDisposed()
		{
			if (_bDisposed)
			{
				throw new ObjectDisposedException(GetType().FullName);
			}
		}

		~ExternalEditorCache()
		{
			DisposeObject(false);
		}

		#endregion

		#region ---------- Internal ----------
		
		/// <summary>
		/// Cleans up unmanaged objects
		/// </summary>
		internal void Close()
		{
			// Close is the same as Dispose; the cache cannot be used afterwards.
			Dispose();
		}

		/// <summary>
		/// Extract cell and open an external editor to view / update it
		/// </summary>
		/// <param name="documentFile">The document the cell is in</param>
		/// <param name="uintColumnID">The cell column</param>
		/// <param name="ulngRowID">The cells row</param>
		/// <param name="editorCmd">The external editor settings</param>
		/// <param name="editorUpdateDelegate">The delegate to give the extracted data to</param>
		/// <returns>True if the editor was able to open</returns>
		internal bool Open(DocumentFile documentFile, uint uintColumnID, ulong ulngRowID, EditorCmd editorCmd, ExternalEditorUpdateDelegate editorUpdateDelegate)
		{
			CellHandleCached cellHandle;
			ExternalEditorManager<CellHandleCached>.EditorInstance editor;

			// A fresh handle is built only as a lookup key; if the manager already has an equal
			// handle, this one is dropped unextracted.
			cellHandle = new CellHandleCached(documentFile, uintColumnID, ulngRowID, editorUpdateDelegate);

			editor = _editorManager.Find(cellHandle);
			if (editor is null)
			{
				string strExtractedPath;

				// The cell is written to a temp file only when no editor is open for it yet.
				strExtractedPath = cellHandle.ExtractCell(editorCmd.Extension);

				editor = _editorManager.Add(cellHandle, strExtractedPath, editorCmd);
			}

			// True when an editor exists or was added; a failed Add returns false.
			return editor is { };
		}

		/// <summary>
		/// Closes all the extracted cells from a document
		/// </summary>
		/// <param name="documentFile">The document the close all cells from</param>
		internal void Remove(DocumentFile documentFile)
		{
			// Closes every editor whose handle belongs to this document instance, compared by
			// reference.
			_editorManager.Remove(item => item.Document == documentFile);
		}

		#endregion

		#region ---------- Events ----------

		private void EditorManager_EditorChanged(object sender, ExternalEditorManager<CellHandleCached>.EditorEventArgs e)
		{
			ProcessEditorChangedDelegate method = Sync_ProcessEditorChanged;
			// Manager events can arrive off the UI thread, so the update is marshalled to the
			// forms thread before the document is touched.
			ExecutionContext.Current.CallOnFormsThread(method, e);
		}

		/// <summary>
		/// On the forms thread: a changed file is handed to the cell's update delegate, and the
		/// extracted file of a closed editor is deleted.
		/// </summary>
		private void Sync_ProcessEditorChanged(ExternalEditorManager<CellHandleCached>.EditorEventArgs e)
		{
			CellHandleCached cellHandle = e.Editor.ID;

			switch (e.Change)
			{
				case ExternalEditorManager<CellHandleCached>.EditorEventArgs.Edit.FileChanged:
					cellHandle.EditorUpdateDelegate?.Invoke(cellHandle);
					break;

				case ExternalEditorManager<CellHandleCached>.EditorEventArgs.Edit.EditorClosed:
					cellHandle.Close();
					break;
			}
		}

		#endregion
	}
}
