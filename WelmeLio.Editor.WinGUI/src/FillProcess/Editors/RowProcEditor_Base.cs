/*
 * Base control for the fill editors, holding the view being edited plus default editor settings
 * that subclasses override.
 */
using System.Windows.Forms;

using WelmeLio.Core.DynamicTable.Interfaces;
using WelmeLio.Core.DynamicTable.ReportSource.Views;

namespace WelmeLio.Editor.WinGUI.FillProcess.Editors
{
	public class RowProcEditor_Base : UserControl
	{
		#region --- Properties ---

		private View _viewCurrent;
		public View ViewCurrent
		{
			get
			{
				return _viewCurrent;
			}
			set
			{
				if (!(object.Equals(_viewCurrent, value)))
				{
					_viewCurrent = value;
				}
			}
		}

		#endregion

		#region --- IFillEditorControl support ---

		/// <summary>
		/// -1 is the default when a subclass gives no indent.
		/// </summary>
		public virtual int LabelIndent
		{
			get
			{
				return -1;
			}
		}

		/// <summary>
		/// Returns null unless a subclass builds a processor from its own settings.
		/// </summary>
		public virtual IRowProcessor CreateProcessor()
		{
			return null;
		}

		#endregion
	}
}
