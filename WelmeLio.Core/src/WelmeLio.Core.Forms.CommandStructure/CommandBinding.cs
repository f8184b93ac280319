using System;

namespace WelmeLio.Core.Forms.CommandStructure
{
    /// <summary>What a bound control or key runs: the requested command type and its arguments.</summary>
    internal sealed class CommandBinding
    {
        public CommandBinding(Type commandType, InitializeCommandDelegate initialize, object[] args)
        {
            CommandType = commandType;
            Initialize = initialize;
            Args = args ?? new object[0];
        }

        public Type CommandType { get; }

        public InitializeCommandDelegate Initialize { get; }

        public object[] Args { get; }

        /// <summary>True while the broker keeps the source hidden (state Hidden).</summary>
        public bool Hidden { get; set; }
    }
}
