using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace WelmeLio.Core.DynamicTable.ReportSource
{
    /// <summary>The mappings of an import, one per target column.</summary>
    public class MappingCollection : IEnumerable<Mapping>
    {
        private readonly List<Mapping> _mappings = new List<Mapping>();

        public int Count => _mappings.Count;

        public Mapping this[int index] => _mappings[index];

        public void Add(string name, int column) => _mappings.Add(new Mapping(name, column));

        public void Clear() => _mappings.Clear();

        /// <summary>
        /// For each target column index, the input column to read (-1: none), as ImportFile and
        /// View.ReaderInsert take it; null when there are no mappings.
        /// </summary>
        public int[] BuildMappingArray()
        {
            if (_mappings.Count == 0) return null;
            var result = Enumerable.Repeat(-1, _mappings.Max(m => m.Source.Ordinal) + 1).ToArray();
            foreach (var mapping in _mappings.Where(m => m.Source.Ordinal >= 0)) result[mapping.Source.Ordinal] = mapping.Default;
            return result;
        }

        public IEnumerator<Mapping> GetEnumerator() => _mappings.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
