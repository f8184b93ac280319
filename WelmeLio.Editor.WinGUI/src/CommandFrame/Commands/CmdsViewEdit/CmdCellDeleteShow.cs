/*
 * Opens the main form's cell shift dialog in Delete mode. GetCommandState enables the command only
 * for a document view whose selection is a plain cell block.
 */
using System.Windows.Forms;
using WelmeLio.Core.Forms.CommandStructure;
using WelmeLio.Core.Forms.CommandStructure.Interfaces;
using WelmeLio.Core.Forms.Controls.Forms;
using WelmeLio.Core.Text.Parser.Common;
using WelmeLio.Core.Text.Parser.Input.Source.String;
using WelmeLio.Core.Text.TabularParser;
using WelmeLio.Editor.WinGUI.ViewControl;

namespace WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdsViewEdit
{
   /// <summary>
   /// A command class that shows the cell shift dialog in delete mode for
   /// the view control.
   /// </summary>
   public class 
   CmdCellDeleteShow : ICommand
   {
      #region Construction
      private CmdCellDeleteShow( )
      {
      }
      #endregion // Construction

      #region Methods
      public bool 
      Execute( ITarget target, object[ ] aobjParams )
      {
         // Casts the control's form to Form_Main, which throws if the control is hosted by any
         // other form type.
         Form_Main frmMain = (Form_Main)target.Control.FindForm();
         frmMain.CellShift_Show( Form_CellShift.ShiftMode.Delete );
         return true;
      }
      #endregion // Methods

      #region Functions
      public static CommandState GetCommandState( ITarget target )
      {
         // Using "as" means a control that is not a document view yields null and a disabled
         // state, instead of a cast exception.
         Control_ViewDocument view = target.Control as Control_ViewDocument;
         // Whole-row and whole-column selections are excluded. A 2x3 cell block enables the
         // command, but selecting an entire row disables it.
         if ( view != null && !view.Selection.IsEmpty() && !view.Selection.IsColumns() && !view.Selection.IsRows() )
         {
            return CommandState.Enabled;
         }
         return CommandState.Disabled;
      }
      #endregion // Functions
   } // class CmdCellDeleteShow : ICommand
} // namespace WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdsViewEdit
