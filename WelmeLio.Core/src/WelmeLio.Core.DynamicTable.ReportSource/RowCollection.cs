/*
 * Keeps the ordered rows of a table or view and turns inserts, copies, block moves, sorts and
 * restored orders into either a row array for InsertRows or a whole new order for Reorder. The
 * table subclass hands these to Table.InsertRows and Table.SetRowOrder, which rewrite Items and
 * raise events through RaiseRowChange and RaiseBlockChange. Take and PutBack let the table pull
 * rows out with their former positions and later merge them back. The current sort and the last
 * non-empty sort are tracked apart, and HoldSort lets a sort be set without reordering.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using WelmeLio.Core.Collections.IDCollection;
using WelmeLio.Core.DynamicTable.Events;
using WelmeLio.Core.DynamicTable.Interfaces;
using WelmeLio.Core.DynamicTable.ReportSource.RowManipulation;
using WelmeLio.Core.DynamicTable.ReportSource.Shared;

namespace WelmeLio.Core.DynamicTable.ReportSource
{
    /// <summary>
    /// The ordered rows of a table or of a view. Inserts, removals and moves go to the table
    /// through the owner; sorting and row order are kept here.
    /// </summary>
    internal abstract class RowCollection : IRowCollection
    {
        /// <summary>
        /// Never null: the Sort setter and ApplyRowOrder turn null into RowSort.Empty.
        /// </summary>
        private RowSort _sort = RowSort.Empty;
        /// <summary>
        /// Keeps the last non-empty sort, so it survives Sort being cleared or ResetSort.
        /// </summary>
        private RowSort _lastSort = RowSort.Empty;
        private bool _holdSort;

        protected RowCollection(Table table)
        {
            Table = table;
        }

        internal Table Table { get; }

        internal List<Row> Items { get; set; } = new List<Row>();

        public event RowChangeEventHandler RowChange;

        public event RowBlockChangeEventHandler RowBlockChange;

        public int Count => Items.Count;

        public Row this[int index] => Items[index];

        public bool IsIndexInRange(int index) => index >= 0 && index < Items.Count;

        public int IndexOf(Row row) => Items.IndexOf(row);

        public virtual Row GetFromID(ulong id) => Table.FindRow(id);

        public void Add(Row row) => InsertRows(Items.Count, new[] { row });

        public abstract void Clear();

        public int InsertNew(int index, int count)
        {
            // Returns -1 before creating any row, so no row IDs are used up.
            if (count <= 0) return -1;
            var rows = new Row[count];
            for (var i = 0; i < count; i++) rows[i] = Table.CreateRow();
            // Out-of-range positions go to the nearest end: with 4 rows, 10 becomes 4 (append) and
            // -3 becomes 0.
            index = Clamp(index);
            InsertRows(index, rows);
            return index;
        }

        public int InsertCopy(int from, int to, int count)
        {
            // The whole source range must exist: with 4 rows, from 2 and count 3 fail because 5 >
            // 4.
            if (count <= 0 || from < 0 || from + count > Items.Count) return -1;
            var rows = new Row[count];
            for (var i = 0; i < count; i++) rows[i] = Table.CopyRow(Items[from + i]);
            to = Clamp(to);
            InsertRows(to, rows);
            return to;
        }

        /// <summary>Null when the block cannot move (offset 0 after clamping to the ends).</summary>
        public BlockRef MoveBlock(BlockRef block, int offset)
        {
            // The target is clamped so the block stays inside the list: with 10 rows, a block at 7
            // of 2 rows moved by +5 lands at min(12, 8) = 8.
            var index = Math.Max(0, Math.Min(block.Index + offset, Items.Count - block.Count));
            if (index == block.Index || block.Count <= 0 || block.Index < 0 || block.Index + block.Count > Items.Count) return null;
            var moved = Items.GetRange(block.Index, block.Count);
            // The new order is built on a copy; Items changes only through Reorder.
            var order = new List<Row>(Items);
            order.RemoveRange(block.Index, block.Count);
            order.InsertRange(index, moved);
            Reorder(order, true);
            return new BlockRef(index, block.Count);
        }

        public RowSort Sort
        {
            get => _sort;
            set
            {
                // Assigning an empty sort keeps the rows where they are and leaves LastSort
                // unchanged.
                value ??= RowSort.Empty;
                if (value == _sort) return;
                _sort = value;
                if (value.IsEmpty()) return;
                _lastSort = value;
                // While HoldSort is set, the sort is recorded but the rows are not reordered.
                if (_holdSort) return;
                var order = new List<Row>(Items);
                value.SortRows(order);
                Reorder(order, false);
            }
        }

        public RowSort LastSort => _lastSort;

        public bool HoldSort
        {
            set => _holdSort = value;
        }

        public IDIndexStatic64<Row> GetRowOrder() => new IDIndexStatic64<Row>(Items, r => r.ID);

        /// <summary>Puts the rows in the recorded order (rows not recorded go last) and takes sort as the current sort.</summary>
        public void ApplyRowOrder(IDIndexStatic64<Row> order, RowSort sort)
        {
            // Each row gets its recorded position as its key, or order.Count + i when its ID is
            // not recorded, so unrecorded rows go last in their present order: with 3 recorded
            // IDs, an unrecorded row at index 1 gets key 4.
            var keys = new Dictionary<Row, long>(Items.Count);
            for (var i = 0; i < Items.Count; i++)
            {
                var position = order.IndexOf(Items[i].ID);
                keys[Items[i]] = position >= 0 ? position : (long)order.Count + i;
            }
            var rows = new List<Row>(Items);
            rows.Sort((a, b) => keys[a].CompareTo(keys[b]));
            // Set directly, not through Sort, so the rows take the recorded order rather than
            // being sorted again.
            _sort = sort ?? RowSort.Empty;
            if (!_sort.IsEmpty()) _lastSort = _sort;
            Reorder(rows, false);
        }

        public abstract void ApplyOrigionalRowOrder();

        public IEnumerator<Row> GetEnumerator() => Items.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        /// <summary>Inserts rows at position index of this collection.</summary>
        internal abstract void InsertRows(int index, Row[] rows);

        /// <summary>Takes on a new order of the same rows; move is true for MoveBlock.</summary>
        internal abstract void Reorder(List<Row> order, bool move);

        /// <summary>
        /// Clears the current sort without moving rows; LastSort is kept.
        /// </summary>
        internal void ResetSort() => _sort = RowSort.Empty;

        /// <summary>Takes the rows of remove out; returns them with their positions before, ascending.</summary>
        internal List<KeyValuePair<int, Row>> Take(HashSet<Row> remove)
        {
            var taken = new List<KeyValuePair<int, Row>>();
            var kept = new List<Row>(Items.Count);
            // One upward pass, so the taken positions are indexes before removal and come out
            // ascending.
            for (var i = 0; i < Items.Count; i++)
            {
                if (remove.Contains(Items[i])) taken.Add(new KeyValuePair<int, Row>(i, Items[i]));
                else kept.Add(Items[i]);
            }
            if (taken.Count > 0) Items = kept;
            return taken;
        }

        /// <summary>Puts rows taken out back at their positions before (ascending).</summary>
        internal void PutBack(List<KeyValuePair<int, Row>> rows)
        {
            var items = new List<Row>(Items.Count + rows.Count);
            int next = 0, source = 0;
            // Merges by position: a taken row goes in once the built list has reached its former
            // index. With Items [A, C] and rows (1, B), (3, D), the result is A, B, C, D.
            while (next < rows.Count || source < Items.Count)
                items.Add(next < rows.Count && (rows[next].Key <= items.Count || source >= Items.Count) ? rows[next++].Value : Items[source++]);
            Items = items;
        }

        internal void RaiseRowChange(RowChangeType change, int index, int count) =>
            RowChange?.Invoke(this, new RowChangeEventArgs(change, index, count));

        internal void RaiseBlockChange(RowBlockChangeType change) =>
            RowBlockChange?.Invoke(this, new RowBlockChangeEventArgs(change));

        private int Clamp(int index) => Math.Max(0, Math.Min(index, Items.Count));
    }

    /// <summary>The rows of a table, in table order.</summary>
    internal sealed class TableRowCollection : RowCollection
    {
        internal TableRowCollection(Table table) : base(table)
        {
        }

        /// <summary>
        /// Removing through the table records the removal and tells the views, which clearing Items
        /// would not.
        /// </summary>
        public override void Clear() => Table.RemoveRows(Items.ToArray());

        /// <summary>
        /// Only the current sort is cleared; the rows keep their present order.
        /// </summary>
        public override void ApplyOrigionalRowOrder() => ResetSort();

        /// <summary>
        /// No view asked for these rows, so origin is null and its position -1.
        /// </summary>
        internal override void InsertRows(int index, Row[] rows) => Table.InsertRows(index, rows, null, -1);

        /// <summary>
        /// The move flag is not passed on; the table takes any new order the same way.
        /// </summary>
        internal override void Reorder(List<Row> order, bool move) => Table.SetRowOrder(order);
    }
}
