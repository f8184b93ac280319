namespace WelmeLio.Core.Forms.CommandStructure.Interfaces
{
    /// <summary>A command that keeps its own undo and redo state.</summary>
    public interface ICommandUndo : ICommand
    {
        void Undo();

        void Redo();
    }
}
