/*
 * Declares a callback type that takes one cached cell handle and returns nothing.
 */
namespace WelmeLio.Editor.WinGUI.Code.ExternalEditor
{
	public delegate void ExternalEditorUpdateDelegate (CellHandleCached cellHandle);
}
