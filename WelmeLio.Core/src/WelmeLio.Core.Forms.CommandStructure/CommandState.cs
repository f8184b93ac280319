using System;

namespace WelmeLio.Core.Forms.CommandStructure
{
    /// <summary>
    /// State a command reports for its bound controls. The aliases are the names the different
    /// generations of commands use for the same three flags.
    /// </summary>
    [Flags]
    public enum CommandState
    {
        None = 0,
        NotSet = None,
        Disabled = None,
        Disable = None,
        CS_Disable = None,
        Unavailable = None,
        Unchecked = None,

        Enabled = 1,
        Enable = Enabled,
        On = Enabled,
        Normal = Enabled,
        CS_Enable = Enabled,
        /// <summary>Older name for "available".</summary>
        Visible = Enabled,

        Checked = 2,

        /// <summary>The bound control is hidden (and so not enabled).</summary>
        Hidden = 4,
    }
}
