using System.Collections;
using System.Collections.Generic;
using System.IO;

namespace WelmeLio.Core.Text.TabularParser.Parser
{
    /// <summary>
    /// The column divisions of fixed-width text: the sorted character positions (above 0) at which
    /// a new column starts. n divisions give n + 1 columns.
    /// </summary>
    public class FixedWidthColumnCollection : IEnumerable<int>
    {
        private readonly List<int> _positions = new();

        public int Count => _positions.Count;

        public int this[int index] => _positions[index];

        public bool Contains(int position) => _positions.BinarySearch(position) >= 0;

        /// <summary>Adds a division; false when it is there already or not above 0.</summary>
        public bool Add(int position)
        {
            var index = _positions.BinarySearch(position);
            if (position <= 0 || index >= 0) return false;
            _positions.Insert(~index, position);
            return true;
        }

        public bool Remove(int position) => _positions.Remove(position);

        public void Clear() => _positions.Clear();

        /// <summary>Cuts a line at the divisions, trimming each field; missing fields are "".</summary>
        public string[] Split(string line)
        {
            var fields = new string[_positions.Count + 1];
            var start = 0;
            for (var i = 0; i < fields.Length; i++)
            {
                var end = i < _positions.Count ? _positions[i] : int.MaxValue;
                fields[i] = start < line.Length ? line.Substring(start, System.Math.Min(end, line.Length) - start).Trim() : string.Empty;
                start = end;
            }
            return fields;
        }

        /// <summary>
        /// Replaces the divisions by those of the text's lines: a column starts wherever a
        /// character position holds text in some line after a position that is blank in all lines.
        /// Blank lines are ignored.
        /// </summary>
        public void Detect(TextReader reader)
        {
            var blank = new List<bool>();
            for (var line = reader.ReadLine(); line != null; line = reader.ReadLine())
            {
                while (blank.Count < line.Length) blank.Add(true);
                for (var i = 0; i < line.Length; i++)
                    if (!char.IsWhiteSpace(line[i])) blank[i] = false;
            }

            _positions.Clear();
            for (var i = 1; i < blank.Count; i++)
                if (blank[i - 1] && !blank[i]) _positions.Add(i);
        }

        public IEnumerator<int> GetEnumerator() => _positions.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
