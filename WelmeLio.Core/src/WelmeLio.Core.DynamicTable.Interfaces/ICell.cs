namespace WelmeLio.Core.DynamicTable.Interfaces
{
    /// <summary>A position on a grid: a cell, a whole row or column (the other index -1), all or none.</summary>
    public interface ICell
    {
        int Row { get; }

        int Column { get; }

        bool IsCell { get; }

        bool IsFullRow { get; }

        bool IsFullColumn { get; }

        bool IsAll { get; }

        bool IsEmpty { get; }
    }
}
