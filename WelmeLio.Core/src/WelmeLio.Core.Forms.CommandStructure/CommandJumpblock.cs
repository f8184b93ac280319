using System;
using System.Collections.Generic;

namespace WelmeLio.Core.Forms.CommandStructure
{
    /// <summary>
    /// A set of command types that take a special path: <see cref="Execute"/> runs the action only
    /// for those types (or types derived from them). T is not used by the members.
    /// </summary>
    public class CommandJumpblock<T>
    {
        private readonly HashSet<Type> _commandTypes = new();

        public void Add(Type commandType) => _commandTypes.Add(commandType);

        /// <summary>Runs the action and returns true when the command type is in the set.</summary>
        public bool Execute(Type commandType, Action action)
        {
            foreach (var registered in _commandTypes)
            {
                if (registered.IsAssignableFrom(commandType))
                {
                    action();
                    return true;
                }
            }
            return false;
        }
    }
}
