namespace Shared
{
    /// <summary>A direction on the grid, for commands that move, fill or shift cells.</summary>
    public enum Direction
    {
        Up,
        Down,
        Left,
        Right
    }
}
