using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WelmeLio.Core.Forms.CommandStructure.Interfaces;

namespace WelmeLio.Core.Forms.CommandStructure
{
    /// <summary>
    /// A control together with the commands it can run. A subclass lists them in its constructor:
    /// <c>Add(typeof(CmdX))</c> runs CmdX itself, <c>Add(typeof(CmdCopy), typeof(CmdCopyView))</c>
    /// runs CmdCopyView here when CmdCopy is requested.
    /// </summary>
    public class Target : ITarget
    {
        private readonly Dictionary<Type, Type> _commands = new();

        protected Target(Control control) => Control = control;

        public Control Control { get; }

        protected void Add(Type commandType) => _commands[commandType] = commandType;

        protected void Add(Type requestedType, Type implementationType) => _commands[requestedType] = implementationType;

        /// <summary>The command class that serves the requested type here, or null when not listed.</summary>
        internal Type GetCommandType(Type requestedType) =>
            _commands.TryGetValue(requestedType, out var implementation) ? implementation : null;
    }
}
