using WelmeLio.Core.Forms.CommandStructure.Interfaces;

namespace WelmeLio.Core.Forms.CommandStructure.Commands
{
    /// <summary>The generic copy that bindings name; each target maps it to its own class.</summary>
    public abstract class CmdCopy : ICommand
    {
        protected CmdCopy()
        {
        }

        public abstract bool Execute(ITarget target, params object[] aobjParams);
    }
}
