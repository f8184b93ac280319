using WelmeLio.Core.Forms.CommandStructure.Interfaces;

namespace WelmeLio.Core.Forms.CommandStructure
{
    /// <summary>Sets up a newly created command instance before the broker executes it.</summary>
    public delegate void InitializeCommandDelegate(ICommand command);
}
