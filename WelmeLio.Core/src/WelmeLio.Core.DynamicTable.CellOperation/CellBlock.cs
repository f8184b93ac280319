/*
 * Keeps a copied rectangle of cells in its own Table, with a BlockShape telling what it was cut
 * from. A block is filled from a view rectangle by Fill, from delimited text through CSVReader and
 * ImportFile, or from the XML that ToFile writes. Readers then take values by index through the
 * ICellSource members. FromFile reads the columns before the rows because each row's values are
 * matched to columns by position.
 */
using System.IO;
using System.Linq;
using System.Xml.Linq;
using WelmeLio.Core.DynamicTable.DataOperation.Input;
using WelmeLio.Core.DynamicTable.Interfaces;
using WelmeLio.Core.DynamicTable.ReportSource;
using WelmeLio.Core.DynamicTable.ReportSource.Views;
using WelmeLio.Core.TextTable.Shared;

namespace WelmeLio.Core.DynamicTable.CellOperation
{
    /// <summary>What a copied block was cut from: cells, a single cell, whole rows or whole columns.</summary>
    public enum BlockShape
    {
        Block,
        Single,
        Rows,
        Columns,
    }

    /// <summary>
    /// A detached rectangle of cells with its own columns (copy, cut and paste, new document from
    /// the clipboard).
    /// </summary>
    public class CellBlock : ICellSource
    {
        public CellBlock()
        {
            Source = new Table();
        }

        /// <summary>The table holding the cells.</summary>
        internal Table Source { get; }

        public BlockShape Shape { get; private set; }

        public ColumnCollection Columns => Source.Columns;

        IColumnCollection ICellSource.Columns => Source.Columns;

        public IRowCollection Rows => Source.Rows;

        /// <summary>
        /// Rows times columns; IsSingle uses it so that a Block shape holding one cell counts as
        /// single.
        /// </summary>
        public int CellCount => Rows.Count * Columns.Count;

        /// <summary>
        /// Row comes first and column second, the reverse of Cell's constructor.
        /// </summary>
        public object this[int row, int column] => Rows[row][Columns[column]];

        /// <summary>Reads delimited text; the first record names the columns when firstRowHeader.</summary>
        public static CellBlock FromDelimetedText(string text, DelimeterSet delimiters, bool firstRowHeader, int maxCellBytes, out bool hadTrailingLine)
        {
            var block = new CellBlock();
            using (var reader = new CSVReader(new StringReader(text), delimiters, firstRowHeader, maxCellBytes))
            {
                // hadTrailingLine is read after loading, once the reader has seen the last record.
                new ImportFile(reader).LoadInline(block.Source);
                hadTrailingLine = reader.HadTrailingLine;
            }
            return block;
        }

        /// <summary>Reads a block written by ToFile.</summary>
        public static CellBlock FromFile(string path)
        {
            var block = new CellBlock();
            var root = XElement.Load(path);
            // The int casts throw when the Shape or Type attribute is missing, while a missing
            // Format attribute gives a null format.
            block.Shape = (BlockShape)(int)root.Attribute("Shape");
            foreach (var c in root.Elements("Column"))
            {
                var column = block.Columns.Add((string)c.Attribute("Name"), (Column.StorageType)(int)c.Attribute("Type"));
                column.Format = (string)c.Attribute("Format");
            }
            foreach (var r in root.Elements("Row"))
            {
                var row = block.Source.CreateRow();
                var i = 0;
                // An empty V element stands for a null cell, and that cell is left unset.
                foreach (var v in r.Elements("V"))
                {
                    var column = block.Columns[i++];
                    if (!v.IsEmpty) block.Source.SetNewRowValue(row, column, v.Value);
                }
                block.Rows.Add(row);
            }
            return block;
        }

        /// <summary>Writes the block (columns, shape and values as text) to an XML file.</summary>
        public static void ToFile(string path, CellBlock block)
        {
            var root = new XElement("CellBlock", new XAttribute("Shape", (int)block.Shape));
            foreach (var column in block.Columns)
            {
                root.Add(new XElement("Column", new XAttribute("Name", column.Name), new XAttribute("Type", (int)column.ColumnType),
                    column.Format == null ? null : new XAttribute("Format", column.Format)));
            }
            foreach (var row in block.Rows)
            {
                // A null cell is written as an empty V element, which FromFile leaves unset; other
                // values are written with the column's edit format.
                root.Add(new XElement("Row", block.Columns.Select(c => row.IsNull(c) ? new XElement("V") : new XElement("V", c.FormatValueForEdit(row[c])))));
            }
            root.Save(path);
        }

        public string GetFormatedValue(int row, int column) => Columns[column].FormatValueForDisplay(this[row, column]);

        public object[] GetRowData(int row) => Columns.Select(c => Rows[row][c]).ToArray();

        /// <summary>
        /// Example: a Block of 1 row by 1 column counts as single, while a Rows block holding one
        /// cell does not.
        /// </summary>
        public bool IsSingle() => Shape == BlockShape.Single || (Shape == BlockShape.Block && CellCount == 1);

        /// <summary>
        /// Single counts as a block, so code that tests IsBlock also covers single cells.
        /// </summary>
        public bool IsBlock() => Shape == BlockShape.Block || Shape == BlockShape.Single;

        public bool IsRows() => Shape == BlockShape.Rows;

        public bool IsColumns() => Shape == BlockShape.Columns;

        /// <summary>Records what the block was copied from.</summary>
        public void UpdateShape(BlockShape shape) => Shape = shape;

        /// <summary>Fills the block with a copy of the view's cells inside bounds.</summary>
        internal void Fill(View view, CellRect bounds)
        {
            Source.Clear();
            for (var c = bounds.LeftColumn; c <= bounds.RightColumn; c++)
            {
                // Block column c is copied from view column LeftColumn + c, and the value loop
                // below relies on that.
                var column = view.Columns[c];
                Columns.AddCopy(column.Name, column);
            }
            for (var r = bounds.TopRow; r <= bounds.BottomRow; r++)
            {
                var row = Source.CreateRow();
                // Example: LeftColumn 3 and RightColumn 5 give three block columns, and block
                // column 1 takes the value of view column 4 in row r.
                for (var c = 0; c < Columns.Count; c++) Source.SetNewRowValue(row, Columns[c], view[r, bounds.LeftColumn + c]);
                Rows.Add(row);
            }
        }
    }
}
