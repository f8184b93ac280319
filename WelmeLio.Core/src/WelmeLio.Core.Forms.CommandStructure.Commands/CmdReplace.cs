using WelmeLio.Core.Forms.CommandStructure.Interfaces;

namespace WelmeLio.Core.Forms.CommandStructure.Commands
{
    /// <summary>Replace for a search dialog; argument 0 is the search instance.</summary>
    public abstract class CmdReplace : ICommandUndo
    {
        protected CmdReplace()
        {
        }

        public abstract bool Execute(ITarget target, params object[] aobjParams);

        public abstract void Undo();

        public abstract void Redo();
    }
}
