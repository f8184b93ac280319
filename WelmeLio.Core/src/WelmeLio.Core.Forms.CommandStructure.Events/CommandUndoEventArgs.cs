/*
 * Event data for the broker's undo and redo events, carrying the undoable command being undone or
 * redone.
 */
using System;
using WelmeLio.Core.Forms.CommandStructure.Interfaces;

namespace WelmeLio.Core.Forms.CommandStructure.Events
{
    public delegate void CommandUndoEventHandler(CommandBroker sender, CommandUndoEventArgs e);

    /// <summary>Carries the command being undone or redone.</summary>
    public class CommandUndoEventArgs : EventArgs
    {
        public CommandUndoEventArgs(ICommandUndo command) => Command = command;

        public ICommandUndo Command { get; }
    }
}
