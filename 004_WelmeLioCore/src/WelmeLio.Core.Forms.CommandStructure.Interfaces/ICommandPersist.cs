namespace WelmeLio.Core.Forms.CommandStructure.Interfaces
{
    /// <summary>
    /// Marks an undoable command whose effect makes the document dirty while it stays on the
    /// undo stack (see <see cref="UndoStack.ContainsPersistCommands"/>).
    /// </summary>
    public interface ICommandPersist
    {
    }
}
