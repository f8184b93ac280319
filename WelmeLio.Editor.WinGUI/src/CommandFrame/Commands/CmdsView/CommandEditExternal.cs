using WelmeLio.Core.Forms.CommandStructure;
using WelmeLio.Core.Forms.CommandStructure.Interfaces;

namespace WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdsView
{ public class CmdEditExternal_Menu : Core.Forms.CommandStructure.Commands.EmptyCommand
  { protected CmdEditExternal_Menu()
    {
    }
  }
}
