using WelmeLio.Core.Forms.CommandStructure.Interfaces;

namespace WelmeLio.Core.Forms.CommandStructure.Commands
{
    /// <summary>
    /// A command that does nothing and is always enabled, for sources such as drop-down parents
    /// whose child items carry the real commands.
    /// </summary>
    public class EmptyCommand : ICommand
    {
        protected EmptyCommand()
        {
        }

        /// <summary>Does nothing, so returns false.</summary>
        public bool Execute(ITarget target, params object[] aobjParams) => false;
    }
}
