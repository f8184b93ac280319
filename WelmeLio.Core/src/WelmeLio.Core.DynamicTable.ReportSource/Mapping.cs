namespace WelmeLio.Core.DynamicTable.ReportSource
{
    /// <summary>
    /// Pairs a column (Source: a target table column, by name and index) with the input column
    /// feeding it (Destination, null for none).
    /// </summary>
    public class Mapping
    {
        /// <summary>A column named in a mapping; Ordinal -1 and -2 are the "not mapped" and "new column" choices.</summary>
        public class Column
        {
            public Column(string name, int ordinal)
            {
                Name = name;
                Ordinal = ordinal;
            }

            public string Name { get; private set; }

            public int Ordinal { get; }

            internal void Rename(string name) => Name = name;

            public override string ToString() => Name;
        }

        internal Mapping(string name, int ordinal)
        {
            Source = new Column(name, ordinal);
        }

        public Column Source { get; }

        public Column Destination { get; set; }

        /// <summary>The ordinal of the column mapped to, -1 when none.</summary>
        public int Default => Destination?.Ordinal ?? -1;

        public void UpdateSourceName(string name) => Source.Rename(name);
    }
}
