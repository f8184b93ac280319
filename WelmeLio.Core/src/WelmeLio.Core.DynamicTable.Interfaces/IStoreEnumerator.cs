using System.Collections.Generic;
using WelmeLio.Core.DynamicTable.CellOperation;
using WelmeLio.Core.DynamicTable.ReportSource;

namespace WelmeLio.Core.DynamicTable.Interfaces
{
    /// <summary>
    /// A set of cells of a view (a grid selection): the rectangle it covers and its columns. The
    /// bulk edits of ViewExtensions take it.
    /// </summary>
    public interface IStoreEnumerator
    {
        CellRect Bounds { get; }

        IEnumerable<Column> CellColumns();
    }
}
