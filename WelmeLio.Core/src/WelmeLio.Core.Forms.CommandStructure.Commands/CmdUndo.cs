using WelmeLio.Core.Forms.CommandStructure.Interfaces;

namespace WelmeLio.Core.Forms.CommandStructure.Commands
{
    /// <summary>
    /// Undoes the last step of the broker of the target's form. Targets may map it to a subclass
    /// that does more around the undo.
    /// </summary>
    public class CmdUndo : ICommand
    {
        protected CmdUndo()
        {
        }

        public virtual bool Execute(ITarget target, params object[] aobjParams)
        {
            var broker = CommandBroker.FromControl(target.Control);
            if (broker == null || !broker.UndoStack.CanUndo()) return false;
            broker.UndoStack.Undo();
            return true;
        }

        public static CommandState GetCommandState(ITarget target)
        {
            var broker = CommandBroker.FromControl(target.Control);
            return broker != null && broker.UndoStack.CanUndo() ? CommandState.Enabled : CommandState.Disabled;
        }
    }
}
