using System;
using WelmeLio.Core.Forms.CommandStructure.Interfaces;

namespace WelmeLio.Core.Forms.CommandStructure.Events
{
    public delegate void CommandExecuteEventHandler(CommandBroker sender, CommandExecuteEventArgs e);

    /// <summary>Carries the command instance the broker is about to run or has run.</summary>
    public class CommandExecuteEventArgs : EventArgs
    {
        public CommandExecuteEventArgs(ICommand command) => Command = command;

        public ICommand Command { get; }
    }
}
