/*
 * Toggles the host panel's toolbox in and out of Find mode. A visible toolbox that is already in
 * Find mode is closed, a visible one in another mode is switched to Find, and a hidden one is
 * shown. Execute returns true on each path.
 */
using WelmeLio.Core.Forms.CommandStructure.Interfaces;
using WelmeLio.Editor.WinGUI.ControlsPanel;
using WelmeLio.Editor.WinGUI.ControlsView;

namespace WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdsView
{
   ///<summary>
   /// A command that toggles the user interface from showing the
   /// find/filter tool.
   /// </summary>
   public class CmdFind : ICommand
   {
      #region Construction
      protected 
      CmdFind( )
      {
      }
      #endregion // Construction

      #region ICommand Members
      public 
      bool 
      Execute( ITarget target, object[ ] aobjParams )
      {
         Control_View view = (Control_View)target.Control;
         if ( view.Host.ToolBoxVisible )
         {
            if ( view.Host.ToolBox.ActionMode == Control_PanelToolbox.Mode.Find )
            {
               view.Host.ClosePanel();
            }
            else
            {
               InitialiseToolBox( view.Host.ToolBox );
            }
         }
         else
         {
            // InitialiseToolBox is handed to ShowPanel as the setup callback, so the newly shown
            // toolbox can be put in Find mode.
            view.Host.ShowPanel<Control_PanelToolbox>( InitialiseToolBox );
         }
         return true;
      }

      private void InitialiseToolBox( Control_PanelToolbox toolboxInit )
      {
         toolboxInit.ActionMode = Control_PanelToolbox.Mode.Find;
      }
      #endregion // ICommand Members
   } // class CmdFind : ICommand
} // namespace WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdsView
