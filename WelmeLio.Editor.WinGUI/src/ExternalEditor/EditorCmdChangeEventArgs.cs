/*
 * Carries the kind of an external editor command change and an optional index. The one-argument
 * constructor passes -1 as the index, so -1 marks an event that names no particular position.
 */
using System;


namespace WelmeLio.Core.Forms.ExternalEditor
{
		public class EditorCmdChangeEventArgs
		{
				#region Instance Variables

				private readonly EditorCmdChangeType _ctChange;
				private readonly int _nIndex;

				#endregion

				#region Constructors

				public EditorCmdChangeEventArgs(EditorCmdChangeType ctChange)
						: this(ctChange, -1)
				{
				}

				public EditorCmdChangeEventArgs(EditorCmdChangeType ctChange,
						int nIndex)
				{
						_ctChange = ctChange;
						_nIndex = nIndex;
				}

				#endregion

				#region Public Properties

				public EditorCmdChangeType Change
				{
						get { return _ctChange; }
				}

				public int Index
				{
						get { return _nIndex; }
				}

				#endregion
		}
}
