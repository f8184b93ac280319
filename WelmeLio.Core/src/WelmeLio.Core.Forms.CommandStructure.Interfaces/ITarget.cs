using System.Windows.Forms;

namespace WelmeLio.Core.Forms.CommandStructure.Interfaces
{
    /// <summary>The control a command acts on.</summary>
    public interface ITarget
    {
        Control Control { get; }
    }
}
