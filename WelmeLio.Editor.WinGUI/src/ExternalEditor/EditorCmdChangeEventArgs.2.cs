using System;

namespace WelmeLio.Editor.WinGUI.ExternalEditor
{
	/// <summary>
	/// Holds the arguments of an EditorCmdChange event
	/// </summary>
	public class EditorCmdChangeEventArgs : System.EventArgs
	{
		/// <summary>
		/// Constructs a new EditorCmdChangeEventArgs object.
		/// </summary>
		/// <param name="lctChange">The change that has occurred.</param>
		/// <param name="nIndex">The index of the change in the collection.</param>
		internal EditorCmdChangeEventArgs(EditorCmdChangeType lctChange, int nIndex)
			:base()
		{
			_nIndex=nIndex;
			_lctChange=lctChange;
		}
		
		/// <summary>
		/// The index of the thing that changed in the collection.
		/// </summary>
		public int Index
		{
			get
			{
				return _nIndex;
			}
		}
		private readonly int _nIndex;
		
		/// <summary>
		/// The type of change that has occured.
		/// </summary>
		public EditorCmdChangeType ChangeType
		{
			get
			{
				return _lctChange;
			}
		}
		private readonly EditorCmdChangeType _lctChange;
	}
}
