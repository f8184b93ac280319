using WelmeLio.Core.Forms.CommandStructure.Interfaces;

namespace WelmeLio.Core.Forms.CommandStructure.Commands
{
    /// <summary>The generic paste that bindings name; each target maps it to its own class.</summary>
    public abstract class CmdPaste : ICommandUndo
    {
        protected CmdPaste()
        {
        }

        public abstract bool Execute(ITarget target, params object[] aobjParams);

        public abstract void Undo();

        public abstract void Redo();
    }
}
