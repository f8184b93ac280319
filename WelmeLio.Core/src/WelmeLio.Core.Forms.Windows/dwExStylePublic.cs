namespace WelmeLio.Core.Forms.Windows
{
    /// <summary>Extended window styles (CreateParams.ExStyle).</summary>
    public enum dwExStylePublic
    {
        /// <summary>Paints the window and its children bottom to top, double buffered.</summary>
        WS_EX_COMPOSITED = 0x02000000
    }
}
