using WelmeLio.Core.Forms.CommandStructure.Interfaces;

namespace WelmeLio.Core.Forms.CommandStructure.Commands
{
    /// <summary>The generic select all (argument 0: true) or select none (false); each target maps it to its own class.</summary>
    public abstract class CmdSelectAll : ICommand
    {
        protected CmdSelectAll()
        {
        }

        public abstract bool Execute(ITarget target, params object[] aobjParams);
    }
}
