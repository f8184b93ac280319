using WelmeLio.Core.Forms.CommandStructure.Interfaces;

namespace WelmeLio.Core.Forms.CommandStructure.Commands
{
    /// <summary>The generic cancel (Escape); each target maps it to its own class.</summary>
    public abstract class CmdCancel : ICommand
    {
        protected CmdCancel()
        {
        }

        public abstract bool Execute(ITarget target, params object[] aobjParams);
    }
}
