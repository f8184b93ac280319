namespace WelmeLio.Core.Forms.CommandStructure.Interfaces
{
    /// <summary>
    /// Marks an undoable command whose effect makes the document dirty while it lies between the
    /// stored point and the current position of the undo stack (see <see cref="UndoStack.ContainsPersistCommands"/>).
    /// </summary>
    public interface ICommandPersist
    {
    }
}
