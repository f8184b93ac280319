namespace WelmeLio.Core.Forms.CommandStructure.Interfaces
{
    /// <summary>
    /// A command run by the <see cref="CommandBroker"/>. By convention a command class has a
    /// non-public parameterless constructor and may declare
    /// <c>public static CommandState GetCommandState(ITarget target)</c>, which the broker reads
    /// by reflection to enable, check or hide the controls bound to it.
    /// </summary>
    public interface ICommand
    {
        /// <summary>Runs the command; true when it did something (only then is it kept for undo).</summary>
        bool Execute(ITarget target, params object[] aobjParams);
    }
}
