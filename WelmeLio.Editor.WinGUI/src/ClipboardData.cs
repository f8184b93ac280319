/*
 * Moves cell blocks through the clipboard by way of a temp file: SaveCellBlock writes the block
 * and returns the file path, GetCellBlockPath reads a path string stored under the custom format,
 * and LoadCellBlock reads the block back from a path. Clipboard contents are sampled into two
 * cached flags by CheckClipboardData, which saving and, on request, loading call afterwards, so
 * the Have queries report the last sample. ShowErrorMessage reports a failed clipboard operation,
 * naming the locking window when one is found.
 */
using System;
using System.IO;
using System.Data;
using System.Windows.Forms;

using WelmeLio.Core.Logging;
using WelmeLio.Core.DynamicTable.CellOperation;
using WelmeLio.ApplicationCore.Common;
using WelmeLio.Windows.API.Helper;


namespace WelmeLio.Editor.WinGUI
{
	/// <summary>
	/// Provides functions for working with clipboard data.
	/// </summary>
	public static class ClipboardData
	{
		public const string CellBlockFormat = "SydeVia.CellBlock";
		#region General clipboard gui stuff

		public static void ShowErrorMessage(Form frmOwner)
		{
			string lockedBy = ClipboardExt.GetLockingWindowText();

			string strMessage = "Apologies but the clipboard operation failed.";
			// The lock detail is added only when a window text was found.
			if (string.IsNullOrEmpty(lockedBy) == false)
			{
				strMessage += "\n\nIt appears to be locked by '" + lockedBy + "'.";
			}

			MessageBox.Show(frmOwner, strMessage, "Application Message",
				MessageBoxButtons.OK, MessageBoxIcon.Error);
		}

		#endregion

		#region Clipboard state

		/// <summary>
		/// True when the clipboard held text or a cell block at the last check; false until
		/// CheckClipboardData first runs.
		/// </summary>
		private static bool s_bHaveData;
		private static bool s_bHaveText;

		/// <summary>
		/// Reads what the clipboard holds now; the state queries of the commands then use the
		/// result instead of asking the clipboard each time.
		/// </summary>
		public static void CheckClipboardData()
		{
			s_bHaveText = Clipboard.ContainsText();
			s_bHaveData = s_bHaveText || Clipboard.ContainsData(CellBlockFormat);
		}

		public static bool HaveClipboardData() => s_bHaveData;

		public static bool HaveClipboardText() => s_bHaveText;

		#endregion

		#region Cell block stuff

		/// <summary>
		/// Saves the cells to file and returns the file path.
		/// </summary>
		/// <param name="cellSave">The cells to save.</param>
		public static string SaveCellBlock(CellBlock cellSave)
		{
			string filePath = ((ExecutionContextCommon)ExecutionContext.Current).TempDataPath + Path.DirectorySeparatorChar + "ClipData.bin";

			// Up to 10 attempts; success sets the counter to 0, while each failure is logged and
			// uses one attempt. The path is returned either way.
			int counter = 10;
			do
			{
				try
				{
					File.Delete(filePath);
					CellBlock.ToFile(filePath, cellSave);
					counter = 0;
				}
				catch (Exception ex)
				{
					Logging.WriteError("Saving cell block", "Clipbaord Data", ex);
					counter--;
				}
			}
			while (counter > 0);

			CheckClipboardData();

			return filePath;
		}

		public static CellBlock LoadCellBlock(string strBlockPath, bool bCheckClipboard)
		{
			CellBlock cellLoad = null;

			// Same 10-attempt retry; if every attempt fails, null is returned.
			int counter = 10;
			do
			{
				try
				{
					cellLoad = CellBlock.FromFile(strBlockPath);
					counter = 0;
				}
				catch (Exception ex)
				{
					Logging.WriteError("Loading cell block", "Clipbaord Data", ex);
					counter--;
				}
			}
			while (counter > 0);

			if (bCheckClipboard) CheckClipboardData();

			return cellLoad;
		}

		public static string GetCellBlockPath()
		{
			if (Clipboard.ContainsData(CellBlockFormat))
			{
				return (string)Clipboard.GetData(CellBlockFormat);
			}
			else
			{
				// An empty string means the clipboard holds no cell block.
				return string.Empty;
			}
		}

		#endregion
	}
}
