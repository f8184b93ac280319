using WelmeLio.Core.Forms.CommandStructure.Interfaces;

namespace WelmeLio.Core.Forms.CommandStructure.Commands
{
    /// <summary>Find next for a search dialog; argument 0 is the search instance.</summary>
    public abstract class CmdFindNext : ICommand
    {
        protected CmdFindNext()
        {
        }

        public abstract bool Execute(ITarget target, params object[] aobjParams);
    }
}
