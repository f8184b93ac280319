using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace WelmeLio.Core.Forms.CommandStructure
{
    /// <summary>
    /// Keys bound to commands. A key is matched by its whole KeyData value, modifiers included;
    /// several keys may run the same command.
    /// </summary>
    public class CommandKeyCollection
    {
        private readonly Dictionary<Keys, CommandBinding> _bindings = new();

        internal CommandKeyCollection()
        {
        }

        /// <summary>Binds the key; binding it again replaces the earlier binding.</summary>
        public void Add(Keys keyData, Type commandType, params object[] args) =>
            _bindings[keyData] = new CommandBinding(commandType, null, args);

        public void Remove(Keys keyData) => _bindings.Remove(keyData);

        internal bool TryGet(Keys keyData, out CommandBinding binding) => _bindings.TryGetValue(keyData, out binding);

        internal void Clear() => _bindings.Clear();
    }
}
