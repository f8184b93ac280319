using System;
using System.Collections.Generic;
using System.Linq;

namespace WelmeLio.Core.Forms.ExternalEditor
{
	/// <summary>
	///	The type of change that has occurred.
	/// </summary>
	public enum EditorCmdChangeType
	{
		Added,
		Removing,
		Removed,
		Changed,
		Reset,
	}

	/// <summary>
	/// Delegate that specifies the format of an EditorCmdChange event handler
	/// </summary>
	public delegate void EditorCmdChangeEventHandler(EditorCmdCollection sender, EditorCmdChangeEventArgs e);
	/// <summary>
	/// An ordered list of editor commands, accessible by index or by name.
	/// </summary>
	public class EditorCmdCollection : System.Collections.Generic.IEnumerable<EditorCmd>
	{
		private readonly System.Collections.Generic.List<EditorCmd> _lstEditorCmds
			= new System.Collections.Generic.List<EditorCmd>();
		
		/// <summary>
		/// Constructs a new EditorCmdCollection.
		/// </summary>
		public EditorCmdCollection()
		{}

		/// <summary>
		/// Constructs a new EditorCmdCollection from an existing collection. Each command of the collection is copied, so changing the new result will not
		/// change the original copy.
		/// </summary>
		/// <param name="ccCopy">The collection to copy commands from.</param>
		internal EditorCmdCollection(EditorCmdCollection ccCopy)
		{
			EditorCmd cvNewCmd;
			foreach(EditorCmd cv in ccCopy)
			{
				cvNewCmd = new EditorCmd(cv);
				cvNewCmd.Parent = this;
				_lstEditorCmds.Add(cvNewCmd);
			}
		}
		
		/// <summary>
		/// The number of items in the collection.
		/// </summary>
		public int Count
		{
			get
			{
				return _lstEditorCmds.Count;
			}
		}
		
		/// <summary>
		/// Access a particular element 
		/// </summary>
		public EditorCmd this[int index]
		{
			get
			{
				return _lstEditorCmds[index];
			}
		}
		
		/// <summary>
		/// Access a particular element by name.
		/// </summary>
		public EditorCmd this[string strName]
		{
			get
			{
				int nIndex = _FindByName(strName);
				if(nIndex!=-1)
				{
					return _lstEditorCmds[nIndex];
				}
				else
				{
					return null;
				}
			}
		}
		
		/// <summary>
		/// The number of times this object has changed.
		/// </summary>
		internal int ChangeCount
		{
#if DEBUG
			get
			{
				return _intChangeCount;
			}
			set
			{
				_intChangeCount = value;
			}
#else
			get{return _intChangeCount;}
			set{_intChangeCount=value;}
#endif
		}
		
		private int _intChangeCount = 0;

		/// <summary>
		/// Counts a change that the collection itself did not see, so the menus built from it
		/// are rebuilt.
		/// </summary>
		internal void NudgeChangeCount()
		{
			_intChangeCount++;
		}
		
		/// <summary>
		/// Adds a command object to the collection.
		/// </summary>
		/// <param name="editorCmd">The command object to add to the collection.</param>
		/// <exception cref="System.ArgumentException">
		/// Thrown if this collection already contains a command with the same name.
		/// </exception>
		internal bool Add(EditorCmd editorCmd)
		{
			if(!_lstEditorCmds.Contains(editorCmd))
			{
				_Add(editorCmd);
				return true;
			}
			return false;
		}

		/// <summary>
		/// Creates and then adds a new command of a certain name to this collection.
		/// </summary>
		/// <param name="strName"> The name of the new command.</param>
		/// <returns>The new command</returns>
		/// <exception cref="System.ArgumentException">
		/// Thrown if this collection already contains a command with the same name.
		/// </exception>
		public EditorCmd Add(string strName)
		{
			EditorCmd editorCmd = new EditorCmd(strName);
			_Add(editorCmd);
			return editorCmd;
		}

		/// <summary>
		/// Creates and then adds a new command of a certain name to this collection.
		/// </summary>
		/// <param name="strName"> The name of the new command.</param>
		/// <param name="cmdCopy">The command to copy default values from.</param>
		/// <returns>The new command</returns>
		/// <exception cref="System.ArgumentException">
		/// Thrown if this collection already contains a command with the same name.
		/// </exception>
		public EditorCmd Add(string strName, EditorCmd cmdCopy)
		{
			EditorCmd editorCmd = new EditorCmd(strName,cmdCopy);
			_Add(editorCmd);
			return editorCmd;
		}

		/// <summary>
		/// Adds copies of the contents of the collection passed in to this collection.
		/// </summary>
		/// <param name="ccSource">The command collection to add.</param>
		public void Add(EditorCmdCollection ccSource)
		{
			foreach(EditorCmd cv in ccSource)
			{
				if (this.Contains(cv.Name))
				{
					throw new ArgumentException("A EditorCmd with name '" + cv.Name + "' already exists on the EditorCmdCollection", "EditorCmd");
				}
			}
			int nStartOrdinals = _lstEditorCmds.Count;
			EditorCmd cvNewCmd;
			foreach(EditorCmd cv in ccSource)
			{
				cvNewCmd = new EditorCmd(cv);
				cvNewCmd.Parent = this;
				_lstEditorCmds.Add(cvNewCmd);
			}
			_UpdateOrdinals(nStartOrdinals);
			OnEditorCmdChange( EditorCmdChangeType.Reset, -1 );
		}
		
		/// <summary>
		/// Adds a new command to this collection with a unique name comprised of the name plus a number
		/// </summary>
		/// <param name="strName">Name of command.</param>
		/// <returns>The command object created.</returns>
		public EditorCmd AddNextName( string strName )
		{
			EditorCmd editorCmd = new EditorCmd(_FindNextName(strName, true));
			_Add(editorCmd);
			return editorCmd;
		}
		
		/// <summary>
		/// Adds a new command to this collection with a unique name comprised of the name plus a number
		/// </summary>
		/// <param name="strName">Name of command.</param>
		/// <param name="cmdCopy">The command to copy default values from.</param>
		/// <returns>The command object created.</returns>
		public EditorCmd AddNextName( string strName, EditorCmd cmdCopy)
		{
			EditorCmd editorCmd = new EditorCmd(_FindNextName(strName, true), cmdCopy);
			_Add(editorCmd);
			return editorCmd;
		}

		/// <summary>
		/// Insert a new command into the collection.
		/// </summary>
		/// <param name="index">Where to put the command.</param>
		/// <param name="strName">The name of the command.</param>
		/// <returns>The command object created.</returns>
		public EditorCmd Insert(int index, string strName)
		{
			EditorCmd editorCmd = new EditorCmd(strName);
			_Insert(index, editorCmd);
			return editorCmd;
		}
		
		/// <summary>
		/// Insert a new command into the collection.
		/// </summary>
		/// <param name="index">Where to put the command.</param>
		/// <param name="strName">The name of the command.</param>
		/// <param name="cmdCopy"> The command to copy default values from.</param>
		/// <returns>The command object created.</returns>
		public EditorCmd Insert(int index, string strName, EditorCmd cmdCopy )
		{
			EditorCmd editorCmd = new EditorCmd(strName, cmdCopy);
			_Insert(index, editorCmd);
			return editorCmd;
		}

		/// <summary>
		/// Insert a new command with the given name, plus a number to make it unique.
		/// </summary>
		/// <param name="index">Where to put the command.</param>
		/// <param name="strName">The name of the command.</param>
		/// <returns>The command object created.</returns>
		public EditorCmd InsertNextName(int index, string strName)
		{
			EditorCmd editorCmd = new EditorCmd(_FindNextName(strName, true));
			_Insert(index, editorCmd);
			return editorCmd;
		}

		/// <summary>
		/// Insert a new command with the given name, plus a number to make it unique.
		/// </summary>
		/// <param name="index">Where to put the command.</param>
		/// <param name="strName">The name of the command.</param>
		/// <param name="cmdCopy"> The command to copy default values from.</param>
		/// <returns>The command object created.</returns>
		public EditorCmd InsertNextName(int index, string strName, EditorCmd cmdCopy)
		{
			EditorCmd editorCmd = new EditorCmd(_FindNextName(strName, true), cmdCopy);
			_Insert(index, editorCmd);
			return editorCmd;
		}

		/// <summary>
		/// Removes a command from the collection.
		/// </summary>
		/// <param name="value">The command to remove.</param>
		public void Remove(EditorCmd value)
		{
			int nIndex = _lstEditorCmds.IndexOf(value);
			if(nIndex!=-1)
			{
				EditorCmd cv = _lstEditorCmds[nIndex];
				OnEditorCmdChange(EditorCmdChangeType.Removing, nIndex);
				_lstEditorCmds.RemoveAt(nIndex);
				cv.Parent = null;
				_UpdateOrdinals(nIndex);
				OnEditorCmdChange(EditorCmdChangeType.Removed, nIndex);
			}
		}

		/// <summary>
		/// Removes a command from the collection.
		/// </summary>
		/// <param name="strName">The name of the command to remove.</param>
		public void Remove(string strName)
		{
			int nIndex = _FindByName(strName);
			if(nIndex!=-1)
			{
				EditorCmd cv = _lstEditorCmds[nIndex];
				OnEditorCmdChange(EditorCmdChangeType.Removing, nIndex);
				_lstEditorCmds.RemoveAt(nIndex);
				cv.Parent = null;
				_UpdateOrdinals(nIndex);
				OnEditorCmdChange(EditorCmdChangeType.Removed, nIndex);
			}
		}

		/// <summary>
		/// Removes a set of commands from the collection.
		/// </summary>
		/// <param name="values">The collection holding the items to remove.</param>
		public void Remove(System.Collections.Generic.IEnumerable<EditorCmd> values)
		{
			foreach (EditorCmd value in values)
			{
				Remove(value);
			}
		}

		/// <summary>
		/// Removes a command from the collection by index.
		/// </summary>
		/// <param name="index">The index of the command to remove.</param>
		public void RemoveAt(int index)
		{
			EditorCmd cv = _lstEditorCmds[index];
			OnEditorCmdChange(EditorCmdChangeType.Removing, index);
			_lstEditorCmds.RemoveAt(index);
			cv.Parent = null;
			_UpdateOrdinals(index);
			OnEditorCmdChange(EditorCmdChangeType.Removed, index);
		}

		/// <summary>
		/// Clears the collection as a whole.
		/// </summary>
		public void Clear()
		{
			if(_lstEditorCmds.Count>0)
			{
				foreach(EditorCmd cv in _lstEditorCmds)
				{
					cv.Parent = null;
				}
				_lstEditorCmds.Clear();
				OnEditorCmdChange( EditorCmdChangeType.Reset, -1 );
			}
		}

		/// <summary>
		/// Returns the zero based index of a certain command if it exists in the collection.
		/// </summary>
		/// <param name="value">A command object to find the position of.</param>
		/// <returns>The zero-based index of the command or -1 if not in the collection.</returns>
		public int IndexOf(EditorCmd value)
		{
			return _lstEditorCmds.IndexOf(value);
		}

		/// <summary>
		/// Returns the zero based index of a certain command by name if it exists in the collection.
		/// </summary>
		/// <param name="strName">The name of the command to find the position of.</param>
		/// <returns>The zero-based index of the command or -1 if not in the collection.</returns>
		public int IndexOf(string strName)
		{
			for (int i = 0; i < _lstEditorCmds.Count; i++)
			{
				if (string.Compare(_lstEditorCmds[i].Name, strName, StringComparison.OrdinalIgnoreCase) == 0)
				{
					return i;
				}
			}
			return -1;
		}

		/// <summary>
		/// Returns if the command by name is part of the collection.
		/// </summary>
		/// <param name="strName">The name of the command to check for.</param>
		/// <returns>True if the collection contains the specified command, false otherwise.</returns>
		public bool Contains(string strName)
		{
			return (IndexOf(strName)!=-1);
		}
		
		/// <summary>
		/// Returns if the command passed in is part of the collection.
		/// </summary>
		/// <param name="value">The command to check for.</param>
		/// <returns>True if the collection contains the specified command, false otherwise.</returns>
		public bool Contains(EditorCmd value)
		{
			return _lstEditorCmds.Contains(value);
		}

		#region IEnumerable methods

		/// <summary>
		/// Retrieve an enumerator to the whole collection.
		/// </summary>
		/// <returns>A new enumerator object.</returns>
		/// <remarks>
		///	<para>This method is required to support the foreach control 
		/// sequence.</para>
		/// </remarks>
		public System.Collections.IEnumerator GetEnumerator()
		{
			return _lstEditorCmds.GetEnumerator() as System.Collections.IEnumerator;
		}

		IEnumerator<EditorCmd> IEnumerable<EditorCmd>.GetEnumerator()
		{
			return _lstEditorCmds.GetEnumerator() as System.Collections.Generic.IEnumerator<EditorCmd>;
		}

		public IEnumerable<EditorCmd> ValidEditors()
		{
			return _lstEditorCmds.Where(item => item.IsValid());
		}

		/// <summary>
		/// Remove all commands that do not have valid settings. The settings are considered
		/// valid if the command's IsValid method returns true.
		/// </summary>
		public void RemoveInvalid()
		{
			List<EditorCmd> cmdRemove = new List<EditorCmd>(_lstEditorCmds.Where(item => !item.IsValid()));
			Remove(cmdRemove);
		}

		#endregion

		
		/// <summary>
		///	Raised whenever commands are added to, removed from, moved within
		/// or changed in the collection.
		/// </summary>
		public event EditorCmdChangeEventHandler EditorCmdChange
		{
			add
			{
				_evtEditorCmdChange+=value;
			}

			remove
			{
				_evtEditorCmdChange-=value;
			}
		}

		/// <summary>
		/// Fires an EditorCmdChange event to notify that changes have occurred in the collection.
		/// </summary>
		/// <param name="lctChange">The type of change that has occured</param>
		/// <param name="nIndex">The index, in the collection of the change.</param>
		/// <remarks>
		/// Users calling this directly in code should have a good understanding of the possible consequences.
		/// </remarks>
		protected internal virtual void OnEditorCmdChange( EditorCmdChangeType lctChange, int nIndex )
		{
			_intChangeCount++;
			if(_evtEditorCmdChange!=null)
			{
				_evtEditorCmdChange(
					this, 
					new EditorCmdChangeEventArgs(lctChange, nIndex));
			}
		}
		private event EditorCmdChangeEventHandler _evtEditorCmdChange;

		internal EditorCmd.Difference GetDifference(EditorCmdCollection ccCompare)
		{
			if(ccCompare.Count != Count)
			{
				return EditorCmd.Difference.Structure;
			}

			int nVisualOnly = 0;
			for(int i=0;i<Count;i++)
			{
				switch(this[i].GetDifference(ccCompare[i]))
				{
					case EditorCmd.Difference.None:
						break;
					case EditorCmd.Difference.Structure:
						return EditorCmd.Difference.Structure;
					case EditorCmd.Difference.Visual:
						nVisualOnly++;
						break;
				}
			}
			if(nVisualOnly>0)
			{
				return EditorCmd.Difference.Visual;
			}
			else
			{
				return EditorCmd.Difference.None;
			}
		}

		internal void SetFrom( EditorCmdCollection rcSource )
		{
			_lstEditorCmds.Clear();
			for(int i=0;i<rcSource._lstEditorCmds.Count;i++)
			{
				EditorCmd cvNewCmd = new EditorCmd(rcSource._lstEditorCmds[i]);
				cvNewCmd.Parent = this;
				_lstEditorCmds.Add(cvNewCmd);
			}
			_UpdateOrdinals(0);
			OnEditorCmdChange(EditorCmdChangeType.Reset, -1);
		}

		internal void FireChanged( int intEditorCmd )
		{
			OnEditorCmdChange( EditorCmdChangeType.Changed, intEditorCmd );
		}
		internal bool MoveTo(EditorCmd cvMove, int nNewPos)
		{
			int nOldPos = _lstEditorCmds.IndexOf(cvMove);
			if(nOldPos!=-1 && nNewPos >=0 && nNewPos < _lstEditorCmds.Count)
			{
				OnEditorCmdChange(EditorCmdChangeType.Removing, nOldPos);
				_lstEditorCmds.RemoveAt(nOldPos);
				OnEditorCmdChange(EditorCmdChangeType.Removed, nOldPos);

				_lstEditorCmds.Insert(nNewPos, cvMove);
				_UpdateOrdinals(Math.Min(nOldPos, nNewPos));
				OnEditorCmdChange(EditorCmdChangeType.Added, nNewPos);
				return true;
			}
			else
			{
				return false;
		}
	}
		internal bool MoveItem(EditorCmd cvMove, int nAmount)
		{
			int nOldPos = _lstEditorCmds.IndexOf(cvMove);
			if(nOldPos!=-1)
			{
				int nNewpos = nOldPos + nAmount;
				if(nNewpos >=0 && nNewpos < _lstEditorCmds.Count)
				{
					OnEditorCmdChange(EditorCmdChangeType.Removing, nOldPos);
					_lstEditorCmds.RemoveAt(nOldPos);
					OnEditorCmdChange(EditorCmdChangeType.Removed, nOldPos);

					_lstEditorCmds.Insert(nNewpos, cvMove);
					_UpdateOrdinals(Math.Min(nOldPos, nNewpos));
					OnEditorCmdChange(EditorCmdChangeType.Added, nNewpos);
					return true;
				}
			}
			return false;
		}
		private string _FindNextName(string strName, bool bTryOrigional)
		{
			strName = EditorCmd.CleanName(strName);
			int nIndex;
			string strTemp;
			if(bTryOrigional)
			{
				nIndex=2;
				strTemp = strName;
			}
			else
			{
				nIndex=1;
				strTemp = strName + " " + nIndex++;
			}
			while(Contains(strTemp))
			{
				strTemp=strName + " " + nIndex++;
			}
			return strTemp;
		}
		
		#region Private Helper methods

		private int _Add(EditorCmd value)
		{
			if (this.Contains(value.Name))
			{
				throw new ArgumentException("A EditorCmd with name '" + value.Name + "' already exists on the EditorCmdCollection", "EditorCmd");
			}
			int nIndex = _lstEditorCmds.Count;
			value.Parent = this;
			_lstEditorCmds.Add(value);
			_UpdateOrdinals(nIndex);
			OnEditorCmdChange( EditorCmdChangeType.Added, nIndex );
			return nIndex;
		}
		private void _Insert(int index, EditorCmd value)
		{
			if (this.Contains(value.Name))
			{
				throw new ArgumentException("A EditorCmd with name '" + value.Name + "' already exists on the EditorCmdCollection", "EditorCmd");
			}
			value.Parent = this;
			_lstEditorCmds.Insert(index,value);
			_UpdateOrdinals(index);
			OnEditorCmdChange( EditorCmdChangeType.Added, index );
		}
		private void _UpdateOrdinals(int intStart)
		{
			for(int intOrd=intStart;intOrd<_lstEditorCmds.Count;intOrd++)
			{
				_lstEditorCmds[intOrd].Ordinal=intOrd;
			}
		}
		private int _FindByName(string strName)
		{
			for (int i = 0; i < _lstEditorCmds.Count; i++)
			{
				if ( string.Compare(strName, this[i].Name, StringComparison.OrdinalIgnoreCase)==0)
				{
					return i;
				}
			}
			return -1;
		}
		#endregion
	}
}
