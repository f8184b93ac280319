/*
 * Declares the handler signature for events that carry ShowEditableRowEventArgs, in the usual
 * sender and event-args form.
 */
using Editor.Shared;

namespace WelmeLio.Editor.WinGUI.Events
{
	public delegate void ShowEditableRowEventHandler(object sender, ShowEditableRowEventArgs e);
}
