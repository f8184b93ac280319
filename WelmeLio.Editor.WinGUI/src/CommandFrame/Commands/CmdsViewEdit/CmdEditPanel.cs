/*
 * Toggles the edit panel of the view's host. If the panel is visible it is closed. Otherwise
 * editing in the view is stopped first and a Control_PanelEdit is then shown. The command
 * implements ICommand and has no Undo or Redo.
 */
using WelmeLio.Core.Forms.Controls;
using WelmeLio.Core.Forms.CommandStructure.Extension;
using WelmeLio.Core.Forms.CommandStructure;
using WelmeLio.Core.Forms.CommandStructure.Interfaces;
using WelmeLio.Core.DynamicTable;
using WelmeLio.Core.DynamicTable.ReportSource.Views;
using WelmeLio.Core.DynamicTable.Extensions;
using WelmeLio.Core.DynamicTable.ReportSource;
using WelmeLio.Core.DynamicTable.ReportSource.Columns;
using WelmeLio.Core.DynamicTable.CV;
using WelmeLio.Core.DynamicTable.CellStyles;
using WelmeLio.Core.DynamicTable.CellOperation;
using WelmeLio.Core.DynamicTable.Interfaces;
using WelmeLio.Core.DynamicTable.ReportSource.Rows;
using WelmeLio.ApplicationCore.Common.Settings;
using WelmeLio.ApplicationCore.Common.FileOperations;

using WelmeLio.Editor.WinGUI.ViewControl;
using WelmeLio.Editor.WinGUI.ViewControl.Column;
using WelmeLio.Editor.WinGUI.ViewControl.Handler;
using WelmeLio.Editor.WinGUI.ViewControl.UndoRedo;
using WelmeLio.Editor.WinGUI.ViewControl.ViewCellStyles;
using WelmeLio.Editor.WinGUI.Panels;
using WelmeLio.Editor.WinGUI.Common;

using WelmeLio.Core.Text.Gui.Controls;
using WelmeLio.Core.Text.Gui.Forms;
using WelmeLio.Core.Text.PageElements;
using WelmeLio.Core.Text.Tags;
using WelmeLio.Core.Text.Tags.IO;
using WelmeLio.Core.Text.Tags.Location;
using WelmeLio.Core.Text.Styles;
using WelmeLio.Core.Text.Sources;

using System;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdsViewEdit
{
    /// <summary>
    /// The private constructor means instances can only be created from inside this class.
    /// </summary>
    public class CmdEditPanel : ICommand
    {

        private CmdEditPanel()
        { }

        public bool Execute(ITarget target, Object[] aobjParams)
        {
            Form_Main cfMain = (Form_Main)target.Control.FindForm();
            // The direct cast throws InvalidCastException when the target control is not a
            // Control_View.
            Control_View cv = (Control_View)target.Control;
            // The panel's visibility decides the action, so repeated Execute calls alternate
            // between closing and opening it.
            if (cv.Host.EditPanelVisible)
                cv.Host.ClosePanel();

            else
            {
                // Editing stops before ShowPanel, so the panel opens only after any active edit in
                // the view has ended.
                cv.StopEditing();
                cv.Host.ShowPanel<Control_PanelEdit>(null);
            }
            return true;
        }
    }
}
