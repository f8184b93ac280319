using System;

namespace WelmeLio.Core.Forms.CommandStructure.Attributes
{
    /// <summary>Declares the kind of control a command expects as its target's Control.</summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = true)]
    public sealed class CommandTargetsAttribute : Attribute
    {
        public CommandTargetsAttribute(params Type[] targetTypes) => TargetTypes = targetTypes;

        public Type[] TargetTypes { get; }
    }
}
