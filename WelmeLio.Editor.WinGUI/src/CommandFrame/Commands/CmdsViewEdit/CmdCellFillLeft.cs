/*
 * Provides the leftward form of the fill command by setting the inherited Fill value, and adds a
 * static check that enables the command only when the target is a document view holding a block
 * selection wider than one column.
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

using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdsViewEdit
{
    /// <summary>
    /// Fills the selected block leftward; the direction is set once in the private constructor.
    /// </summary>
    public class CmdCellFillLeft : CmdCellFill
    {
        private CmdCellFillLeft()
        {
            // This assignment runs after the base constructor, so Left replaces any direction
            // CmdCellFill set there.
            this.Fill = CmdConstants.Direction.Left;
        }

        /// <summary>
        /// Static, so the command's state can be checked without an instance; it looks only at the
        /// target's control and selection.
        /// </summary>
        public static CommandState GetCommandState(ITarget target)
        {
            // The as cast yields null for any other kind of control, which then falls through to
            // Disabled instead of throwing.
            Control_ViewDocument cli = target.Control as Control_ViewDocument;

            if (cli != null)
            {
                if (cli.Selection.IsBlock())
                {
                    // Filling left needs at least two columns: one to copy from and one to fill. A
                    // single-column block leaves the command disabled.
                    if (cli.Selection.Bounds.Width > 1)

                        return CommandState.Enabled;
                }
            }

            // Reached for a non-document control, a selection that is not a block, or a one-column
            // block.
            return CommandState.Disabled;
        }
    }
}
