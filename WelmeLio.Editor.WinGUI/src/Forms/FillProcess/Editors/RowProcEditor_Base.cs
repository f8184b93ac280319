/*
 * Serves as the base WinForms control for row-processor editors, holding the view being edited and
 * exposing virtual hooks for subclasses. By default it reports a LabelIndent of -1 and creates no
 * processor.
 */
using WelmeLio.Core.DynamicTable.Interfaces;
using WelmeLio.Core.DynamicTable.ReportSource.Views;
using System.Windows.Forms;
using View = WelmeLio.Core.DynamicTable.ReportSource.Views.View;

namespace WelmeLio.Editor.WinGUI.Forms.FillProcess.Editors
{
    public class RowProcEditor_Base : UserControl
    {
        //--------------------------------------------------------------------
        private View _viewCurrent;
        public View ViewCurrent
        {
            get => _viewCurrent;
            set
            {
                // The field is replaced only when Equals reports a different view, so assigning
                // the same view again changes nothing.
                if (!Equals(_viewCurrent, value))
                {
                    var viewOld = _viewCurrent;
                    _viewCurrent = value;
                    var viewNew = _viewCurrent;
                }
            }
        }

        //--------------------------------------------------------------------
        public virtual int LabelIndent => -1;

        //--------------------------------------------------------------------
        public virtual IRowProcessor CreateProcessor()
        {
            return null;
        }
    }
}
