using System.Collections.Generic;
using WelmeLio.Core.DynamicTable.Events;
using WelmeLio.Core.DynamicTable.ReportSource;

namespace WelmeLio.Core.DynamicTable.Interfaces
{
    /// <summary>The ordered columns of a table or view.</summary>
    public interface IColumnCollection : IEnumerable<Column>
    {
        int Count { get; }

        Column this[int index] { get; }

        /// <summary>The column with that name, or null.</summary>
        Column this[string name] { get; }

        bool IsIndexInRange(int index);

        int IndexOf(Column column);

        /// <summary>The column with that ID, or null.</summary>
        Column FindID(uint id);

        string[] GetColumnNames();

        event ColumnChangeEventHandler ColumnChange;
    }
}
