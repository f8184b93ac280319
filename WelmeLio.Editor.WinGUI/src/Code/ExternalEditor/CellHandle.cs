using System;
using System.Diagnostics;
using System.Text;
using WelmeLio.Core.DynamicTable.Extensions;
using WelmeLio.Core.DynamicTable.ReportSource;
using WelmeLio.Editor.WinGUI.Code.Document;

namespace WelmeLio.Editor.WinGUI.Code.ExternalEditor
{
	/// <summary>
	/// Holds a cell to control the cells update and data extraction in an external editor
	/// </summary>
	[DebuggerDisplay("{ToString()}")]
	public class CellHandle : IComparable
	{
		#region ---------- Data ----------

		/// <summary>
		/// The document that contains the cell
		/// </summary>
		private readonly DocumentFile _documentFile;

		/// <summary>
		/// The cell's column ID
		/// </summary>
		private readonly uint _uintColumnID;

		/// <summary>
		/// The cells row ID
		/// </summary>
		private readonly ulong _ulngRowID;

		/// <summary>
		/// The delegate to call when the cell needs to be updated with data from the external editor
		/// </summary>
		private readonly ExternalEditorUpdateDelegate _editorUpdateDelegate;

		#endregion

		#region ---------- Constructors ----------

		/// <summary>
		/// Identity is the document path plus column and row IDs; the delegate plays no part in
		/// equality.
		/// </summary>
		public CellHandle(DocumentFile documentFile, uint uintColumnID, ulong ulngRowID, ExternalEditorUpdateDelegate editorUpdateDelegate)
		{
			_documentFile = documentFile;
			_uintColumnID = uintColumnID;
			_ulngRowID = ulngRowID;
			_editorUpdateDelegate = editorUpdateDelegate;
		}

		#endregion

		#region ---------- Properties ----------

		/// <summary>
		/// The cells document
		/// </summary>
		public DocumentFile Document
		{
			get { return _documentFile; }
		}

		/// <summary>
		/// The cells row ID
		/// </summary>
		public ulong RowID
		{
			get { return _ulngRowID; }
		}

		/// <summary>
		/// The cells column ID
		/// </summary>
		public ulong ColumnID
		{
			get { return _uintColumnID; }
		}

		/// <summary>
		/// The delegate to call when the cell needs to be updated with data from the external editor
		/// </summary>
		public ExternalEditorUpdateDelegate EditorUpdateDelegate
		{
			get { return _editorUpdateDelegate; }
		}
		#endregion

		#region ---------- Public methods ----------

		public Row GetRow()
		{
			return _documentFile.Document.Rows.GetFromID(_ulngRowID);
		}

		public Column GetColumn()
		{
			return _documentFile.Document.Columns.FindID(_uintColumnID);
		}

		public string GetCellValue()
		{
			string strValue;
			Row row;
			Column column;
			object objValue;

			strValue = string.Empty;

			row = GetRow();
			column = GetColumn();

			// Null cell values come back as an empty string rather than being passed to the column
			// formatter.
			objValue = _documentFile.Document[row, column];

			if (objValue is { })
			{
				strValue = column.FormatValueForEdit(objValue);
			}

			return strValue;
		}

		public void SetEditValue(string strValue)
		{
			Row row;
			Column column;

			row = GetRow();
			column = GetColumn();

			// The raw string is handed to the document as is; any conversion is left to SetValue.
			_documentFile.Document.SetValue(row, column, strValue);
		}

		public override string ToString()
		{
			StringBuilder sb = new StringBuilder();

			sb.Append("'");
			sb.Append(_documentFile.DocumentPath);
			sb.Append("':");
			sb.Append(_uintColumnID);
			sb.Append(",");
			sb.Append(_ulngRowID);
			// Output takes the form 'path':column,row] and is used for the debugger display.
			sb.Append("]");

			return sb.ToString();
		}

		#endregion

		#region ---------- IEquatable<CellHandle> ----------

		public bool Equals(CellHandle other)
		{
			if (other is null)
				return false;

			// Document paths compare ordinally, so paths differing only in case count as different
			// cells.
			return string.CompareOrdinal(other._documentFile.DocumentPath, _documentFile.DocumentPath) == 0 &&
			       other._uintColumnID == _uintColumnID &&
			       other._ulngRowID == _ulngRowID;
		}

		public override bool Equals(object obj)
		{
			CellHandle cellHandle = obj as CellHandle;

			if (cellHandle is null)
				return false;

			return Equals(cellHandle);
		}

		public override int GetHashCode()
		{
			unchecked
			{
				int hashCode;

				// Mixes path, column and both halves of the 64-bit row ID, using multiplier 397,
				// so rows with the same low 32 bits still hash apart.
				hashCode = (_documentFile.DocumentPath.GetHashCode() * 397);
				hashCode = (hashCode ^ (int)_uintColumnID) * 397;
				hashCode = (hashCode ^ (int)_ulngRowID) * 397;
				hashCode = (hashCode ^ (int)(_ulngRowID >> 32));

				return hashCode;
			}
		}

		public static bool operator ==(CellHandle cellLeft, CellHandle cellRight)
		{
			if (cellLeft is null)
				return cellRight is null;

			return cellLeft.Equals(cellRight);
		}
		public static bool operator !=(CellHandle cellLeft, CellHandle cellRight)
		{
			if (cellLeft is null)
				return cellRight is { };

			return !cellLeft.Equals(cellRight);
		}

		#endregion

		#region ---------- IComparable<CellHandle>----------

		/// <summary>
		/// Orders by row and then by column. The IDs are cast to int, so values above int.MaxValue
		/// wrap and the subtraction can overflow.
		/// </summary>
		public int CompareTo(CellHandle obj)
		{
			int iDelta;

			iDelta = (int) _ulngRowID - (int) obj.RowID;
			if (iDelta == 0)
			{
				iDelta = (int) _uintColumnID - (int) obj.ColumnID;
			}

			return iDelta;
		}

		int IComparable.CompareTo(object obj)
		{
			// A non-CellHandle argument throws InvalidCastException.
			return CompareTo((CellHandle) obj);
		}

		#endregion
	}
}
