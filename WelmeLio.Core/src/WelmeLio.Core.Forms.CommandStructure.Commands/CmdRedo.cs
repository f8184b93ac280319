using WelmeLio.Core.Forms.CommandStructure.Interfaces;

namespace WelmeLio.Core.Forms.CommandStructure.Commands
{
    /// <summary>
    /// Redoes the last undone step of the broker of the target's form. Targets may map it to a
    /// subclass that does more around the redo.
    /// </summary>
    public class CmdRedo : ICommand
    {
        protected CmdRedo()
        {
        }

        public virtual bool Execute(ITarget target, params object[] aobjParams)
        {
            var broker = CommandBroker.FromControl(target.Control);
            if (broker == null || !broker.UndoStack.CanRedo()) return false;
            broker.UndoStack.Redo();
            return true;
        }

        public static CommandState GetCommandState(ITarget target)
        {
            var broker = CommandBroker.FromControl(target.Control);
            return broker != null && broker.UndoStack.CanRedo() ? CommandState.Enabled : CommandState.Disabled;
        }
    }
}
