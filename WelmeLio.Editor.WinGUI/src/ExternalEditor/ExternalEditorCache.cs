/*
 * Tracks external editors opened on single document cells, wrapping an ExternalEditorManager keyed
 * by cached cell handles. Open reuses an editor already running for the same cell, or extracts the
 * cell to a file and starts one. Remove drops every editor whose cell belongs to a given document.
 * Change events raised by the manager are passed to the forms thread through ExecutionContext and
 * handled there by Sync_ProcessEditorChanged.
 */
using System;

using WelmeLio.Core.Architecture.Threading;
using WelmeLio.Core.Forms.ExternalEditor;
using WelmeLio.Editor.WinGUI.Document;

namespace WelmeLio.Editor.WinGUI.ExternalEditor
{
	public partial class ExternalEditorCache : IDisposable
	{
		private bool _bDisposed;
		private ExternalEditorManager<CellHandleCached> _editorManager;

		internal ExternalEditorCache()
		{
			_editorManager = new ExternalEditorManager<CellHandleCached>();
			_editorManager.EditorChanged += EditorManager_EditorChanged;
		}

		#region --- IDisposable Implementation ---

		public void Dispose()
		{
			DisposeObject(true);
			GC.SuppressFinalize(this);
		}

		protected virtual void DisposeObject(bool bDisposing)
		{
			if (!_bDisposed)
			{
				if (bDisposing)
				{
					if (_editorManager != null)
					{
						// Unsubscribes before disposing so that no change event reaches this
						// object during or after teardown.
						_editorManager.EditorChanged -= EditorManager_EditorChanged;
						_editorManager.Dispose();
						_editorManager = null;
					}
				}
			}

			// Set even on the finalizer path, so any later call to _CheckDisposed throws.
			_bDisposed = true;
		}

		protected bool Disposed
		{
			get
			{
				return _bDisposed;
			}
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

		internal void Close()
		{
			Dispose();
		}

		internal bool Open(DocumentFile documentFile, uint uintColumnID, ulong ulngRowID, EditorCmd editorCmd, ExternalEditorUpdateDelegate editorUpdateDelegate)
		{
			CellHandleCached cell = new CellHandleCached(documentFile, uintColumnID, ulngRowID, editorUpdateDelegate);
			// Looks for an editor already running for an equivalent cell, so a second open of that
			// cell does not extract it again.
			ExternalEditorManager<CellHandleCached>.EditorInstance editor = _editorManager.Find(cell);

			if (editor == null)
			{
				// Writes the cell content to a file with the editor's extension, and only when no
				// editor exists yet.
				string strCellFile = cell.ExtractCell(editorCmd.Extension);
				editor = _editorManager.Add(cell, strCellFile, editorCmd);
			}

			// False when Add could not create an editor for the extracted file.
			return editor != null;
		}

		internal void Remove(DocumentFile documentFile)
		{
			// Matches on object identity, so only cells holding this exact document instance are
			// removed.
			_editorManager.Remove(item => ReferenceEquals(item.Document, documentFile));
		}

		private void EditorManager_EditorChanged(object sender, ExternalEditorManager<CellHandleCached>.EditorEventArgs e)
		{
			var deleg = new ProcessEditorChangedDelegate(Sync_ProcessEditorChanged);
			// The manager may raise this event off the UI thread, so handling is marshalled to the
			// forms thread.
			ExecutionContext.Current.CallOnFormsThread(deleg, new object[] { e });
		}

		private delegate void ProcessEditorChangedDelegate(ExternalEditorManager<CellHandleCached>.EditorEventArgs e);
	}
}
