using WelmeLio.Core.Forms.CommandStructure.Interfaces;

namespace WelmeLio.Core.Forms.CommandStructure.Commands
{
    /// <summary>Replace all for a search dialog; argument 0 is the search instance.</summary>
    public abstract class CmdReplaceAll : ICommandUndo
    {
        protected CmdReplaceAll()
        {
        }

        public abstract bool Execute(ITarget target, params object[] aobjParams);

        public abstract void Undo();

        public abstract void Redo();
    }
}
