namespace WelmeLio.Core.DynamicTable.ReportSource.Views
{
    /// <summary>How one column shows in a view: its place, whether it is shown and its width in pixels.</summary>
    public class ColumnView
    {
        internal const int DefaultWidth = 100;

        private bool _visible = true;
        private int _width = -1;

        internal ColumnView(ColumnViewCollection owner, Column column)
        {
            Owner = owner;
            Column = column;
        }

        internal ColumnViewCollection Owner { get; set; }

        public Column Column { get; }

        public bool Visible
        {
            get => _visible;
            set
            {
                if (value == _visible) return;
                _visible = value;
                Owner?.OnVisibleChanged(this);
            }
        }

        /// <summary>The width in pixels, shared with the grid's width container while one is attached.</summary>
        public int Width
        {
            get
            {
                var widths = Owner?.ColumnWidths;
                if (widths != null) return widths.GetWidth(Column);
                return _width >= 0 ? _width : DefaultWidth;
            }
            set
            {
                _width = value;
                Owner?.ColumnWidths?.SetWidth(Column, value);
                Owner?.OnUpdated(this);
            }
        }

        /// <summary>The width set on this view itself, -1 when none.</summary>
        internal int OwnWidth
        {
            get => _width;
            set => _width = value;
        }

        /// <summary>Moves this column by offset places in the layout.</summary>
        public void MoveItem(int offset) => Owner?.Move(this, Owner.IndexOf(this) + offset);

        /// <summary>Moves this column to index in the layout.</summary>
        public void MoveItemTo(int index) => Owner?.Move(this, index);
    }
}
