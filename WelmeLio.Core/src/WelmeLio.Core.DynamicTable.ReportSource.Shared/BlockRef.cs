namespace WelmeLio.Core.DynamicTable.ReportSource.Shared
{
    /// <summary>A run of Count rows starting at Index.</summary>
    public class BlockRef
    {
        public BlockRef(int index, int count)
        {
            Index = index;
            Count = count;
        }

        public int Index { get; }

        public int Count { get; }
    }
}
