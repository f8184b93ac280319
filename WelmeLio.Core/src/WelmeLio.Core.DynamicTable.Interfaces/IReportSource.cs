using System;

namespace WelmeLio.Core.DynamicTable.Interfaces
{
    /// <summary>The common face of a Table and its Views.</summary>
    public interface IReportSource : ICellSource
    {
        string Name { get; set; }

        event EventHandler NameChanged;
    }
}
