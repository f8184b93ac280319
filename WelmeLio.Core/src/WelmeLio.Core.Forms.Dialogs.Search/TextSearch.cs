namespace WelmeLio.Core.Forms.Dialogs.Search
{
    public static class TextSearch
    {
        /// <summary>Which way a search runs: towards the start or towards the end of the text.</summary>
        public enum Direction
        {
            Start,
            End
        }
    }
}
