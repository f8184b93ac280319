using System.Collections.Generic;
using System.Linq;
using WelmeLio.Core.Forms.CommandStructure.Interfaces;

namespace WelmeLio.Core.Forms.CommandStructure
{
    /// <summary>
    /// The executed undoable commands of a <see cref="CommandBroker"/>, plus the ones undone and
    /// not yet redone. Undo and redo raise the broker's Undoing/Undone and Redoing/Redone events.
    /// </summary>
    public class UndoStack
    {
        private readonly CommandBroker _broker;
        private readonly List<ICommandUndo> _undo = new();
        private readonly List<ICommandUndo> _redo = new();
        // The command on top of the undo list when the document was stored (null: empty list).
        private ICommandUndo _marker;
        // False until the document is stored: one never stored has no stored point.
        private bool _stored;

        internal UndoStack(CommandBroker broker) => _broker = broker;

        private ICommandUndo Top => _undo.Count > 0 ? _undo[_undo.Count - 1] : null;

        public bool CanUndo() => _undo.Count > 0;

        public bool CanRedo() => _redo.Count > 0;

        public void Undo()
        {
            if (!CanUndo()) return;
            var command = Pop(_undo);
            _broker.OnCommandUndoing(command);
            command.Undo();
            _redo.Add(command);
            _broker.OnCommandUndone(command);
        }

        public void Redo()
        {
            if (!CanRedo()) return;
            var command = Pop(_redo);
            _broker.OnCommandRedoing(command);
            command.Redo();
            _undo.Add(command);
            _broker.OnCommandRedone(command);
        }

        public void Clear()
        {
            _undo.Clear();
            _redo.Clear();
            _marker = null;
            _stored = false;
        }

        /// <summary>Remembers the current position as the stored state of the document.</summary>
        public void SetStorageMarker()
        {
            _marker = Top;
            _stored = true;
        }

        public bool AtStorageMarker() => _stored && Top == _marker;

        /// <summary>
        /// True when a command that changes persisted data lies between the stored point and the
        /// current position, done or undone; before the first store, when any done one does. A
        /// stored point that can no longer be reached counts as such a change.
        /// </summary>
        public bool ContainsPersistCommands()
        {
            if (!_stored || _marker == null) return _undo.Exists(IsPersist);
            var index = _undo.IndexOf(_marker);
            if (index >= 0) return _undo.Skip(index + 1).Any(IsPersist);
            index = _redo.IndexOf(_marker);
            return index < 0 || _redo.Skip(index).Any(IsPersist);
        }

        private static bool IsPersist(ICommandUndo command) => command is ICommandPersist;

        /// <summary>Records an executed command; a new command ends the redo history.</summary>
        internal void Push(ICommandUndo command)
        {
            _undo.Add(command);
            _redo.Clear();
        }

        private static ICommandUndo Pop(List<ICommandUndo> list)
        {
            var command = list[list.Count - 1];
            list.RemoveAt(list.Count - 1);
            return command;
        }
    }
}
