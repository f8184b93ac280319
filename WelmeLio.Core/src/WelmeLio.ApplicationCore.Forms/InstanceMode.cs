namespace WelmeLio.ApplicationCore.Forms
{
    public enum InstanceMode
    {
        /// <summary>A second start hands its arguments to the running program and ends.</summary>
        SingleInstance,

        /// <summary>Every start runs on its own.</summary>
        MultipleInstance
    }
}
