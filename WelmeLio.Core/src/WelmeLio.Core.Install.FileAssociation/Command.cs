/*
 * Holds one verb name and its command line, as Association reads them from the registry or writes
 * them back.
 */
namespace WelmeLio.Core.Install.FileAssociation
{
    /// <summary>One shell verb of an association: HKCR\&lt;program&gt;\shell\&lt;Verb&gt;\command.</summary>
    public class Command
    {
        public Command(string verb, string commandLine)
        {
            Verb = verb;
            CommandLine = commandLine;
        }

        public string Verb { get; }

        public string CommandLine { get; }
    }
}
