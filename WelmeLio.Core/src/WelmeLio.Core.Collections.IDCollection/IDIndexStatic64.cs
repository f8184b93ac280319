using System;
using System.Collections;
using System.Collections.Generic;

namespace WelmeLio.Core.Collections.IDCollection
{
    /// <summary>
    /// A fixed snapshot of the order of items, kept as their 64-bit IDs: the ID at each position and
    /// the position of each ID. Used to put items back in a recorded order (e.g. to undo a sort).
    /// </summary>
    public sealed class IDIndexStatic64<T> : IReadOnlyList<ulong>
    {
        private readonly ulong[] _ids;
        private readonly Dictionary<ulong, int> _positions;

        public IDIndexStatic64(IEnumerable<T> items, Func<T, ulong> getID)
        {
            var ids = new List<ulong>();
            foreach (var item in items) ids.Add(getID(item));
            _ids = ids.ToArray();
            _positions = new Dictionary<ulong, int>(_ids.Length);
            for (var i = 0; i < _ids.Length; i++) _positions[_ids[i]] = i;
        }

        public int Count => _ids.Length;

        /// <summary>The ID at a position.</summary>
        public ulong this[int index] => _ids[index];

        /// <summary>The position of an ID, or -1 when it was not in the snapshot.</summary>
        public int IndexOf(ulong id) => _positions.TryGetValue(id, out var index) ? index : -1;

        public IEnumerator<ulong> GetEnumerator() => ((IEnumerable<ulong>)_ids).GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
