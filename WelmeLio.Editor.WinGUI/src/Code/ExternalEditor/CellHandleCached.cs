using System;
using System.Text;
using System.Text.RegularExpressions;
using WelmeLio.Core.Architecture.Logging;
using WelmeLio.Core.Architecture.Logging.Extentions;
using WelmeLio.Editor.WinGUI.Code.Document;


namespace WelmeLio.Editor.WinGUI.Code.ExternalEditor
{
	/// <summary>
	/// Holds a cell handle created for each cell extracted for example to Libre Office
	/// </summary>
	public class CellHandleCached : CellHandle
	{
		#region ---------- Data ----------

		/// <summary>
		/// Path of the extracted cell
		/// </summary>
		private string _strPath = string.Empty;

		/// <summary>
		/// The file format that the cell was exported as
		/// </summary>
		private string _strFormat = string.Empty;

		#endregion

		#region ---------- Constructors ----------

		/// <summary>
		/// Path and format start empty until ExtractCell runs.
		/// </summary>
		public CellHandleCached(DocumentFile documentFile, uint uintColumnID, ulong ulngRowID, ExternalEditorUpdateDelegate editorUpdateDelegate) : base(documentFile, uintColumnID, ulngRowID, editorUpdateDelegate)
		{
		}

		#endregion

		#region ---------- Properties ----------

		/// <summary>
		/// Path if the extracted cell
		/// </summary>
		public string CurrentPath
		{
			get { return _strPath; }
		}

		/// <summary>
		/// Export format of the extracted cell
		/// </summary>
		public string CurrentFormat
		{
			get { return _strFormat; }
		}

		#endregion

		#region ---------- Public Commands ----------

		/// <summary>
		/// Extract the cell data to a file
		/// </summary>
		/// <param name="strFormat">The file format to export as</param>
		/// <returns>The path for the extracted file</returns>
		public string ExtractCell(string strFormat)
		{
			string strValue;

			strValue = GetCellValue();

			// Deletes any earlier extract for this handle before writing the new one, so only one
			// temp file exists per handle.
			Close();

			// Non-word characters are stripped so the format is safe as a file extension, e.g.
			// "t.x/t" becomes "txt".
			_strFormat = CleanFormat(strFormat);

			_strPath = MakeCellPath(_strFormat);
			System.IO.File.WriteAllText(_strPath, strValue, Encoding.UTF8);

			return _strPath;
		}

		/// <summary>
		/// Save the cells data back from the external file that was exported to
		/// </summary>
		public void SaveCell()
		{
			// Reads the file back as UTF-8, matching the encoding ExtractCell wrote with.
			SetEditValue(System.IO.File.ReadAllText(_strPath, Encoding.UTF8));
		}

		/// <summary>
		/// Close the file for this cell 
		/// </summary>
		public void Close()
		{
			if (!string.IsNullOrEmpty(_strPath))
			{
				try
				{
					// A failed delete is only logged; the fields are cleared anyway, so the file
					// is then no longer tracked.
					System.IO.File.Delete(_strPath);				
				}
				catch (Exception ex)
				{
					AppLog.Output.WriteError("Deleting cell file", "Cell Cache Handle", ex);
				}
			}

			_strFormat = string.Empty;
			_strPath = string.Empty;
		}

		#endregion

		#region ---------- Private ----------

		private string MakeCellPath(string strFormat)
		{
			StringBuilder sb;
			string strExt;

			sb = new StringBuilder();
			// An empty format still gives a trailing dot.
			strExt = "." + strFormat;

			sb.Append(ExecutionContext.Current.TempDataPath);
			sb.Append(System.IO.Path.DirectorySeparatorChar);
			// Name is document-column-row-unique, e.g. "data-3-17-<guid>.txt", so each extract
			// gets its own file even for documents with the same file name.
			sb.Append(System.IO.Path.GetFileNameWithoutExtension(Document.DocumentPath));
			sb.Append("-");
			sb.Append(ColumnID);
			sb.Append("-");
			sb.Append(RowID);
			sb.Append("-");
			sb.Append(Guid.NewGuid().ToString("N"));
			sb.Append(strExt);

			return sb.ToString();
		}

		private string CleanFormat(string strFormat)
		{
			return $@"{System.Text.RegularExpressions.Regex.Replace(strFormat, @"\W", string.Empty)}";
		}

		#endregion
	}
}
