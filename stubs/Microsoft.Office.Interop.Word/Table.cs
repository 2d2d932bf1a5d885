// Stand-in for Word's tables (Microsoft.Office.Interop.Word) over the plain-text document of Word.cs: a table is
// its rows of cells in the text, each cell ending in "\r\a" and each row closed by another "\r\a".
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Microsoft.Office.Interop.Word
{
    /// <summary>
    /// Tables are picked by their start offset within the given range and counted from 1, as in
    /// Word. Each table locates a cell by counting '\a' marks from its start. Adding, deleting or
    /// growing a table rewrites the document text.
    /// </summary>
    public class Tables : IEnumerable
    {
        private readonly Document document;
        private readonly Range within;

        internal Tables(Document document, Range within)
        {
            this.document = document;
            this.within = within;
        }

        private List<Table> List
        {
            get
            {
                return document.tables.Where(t => within == null || (t.start >= within.Start && t.start < within.End))
                    .OrderBy(t => t.start).ToList();
            }
        }

        public int Count { get { return List.Count; } }
        public Table this[int Index] { get { return List[Index - 1]; } }
        public IEnumerator GetEnumerator() { return List.GetEnumerator(); }

        /// <summary>Puts an empty table of NumRows by NumColumns in place of the range.</summary>
        public Table Add(Range Range, int NumRows, int NumColumns, ref object DefaultTableBehavior, ref object AutoFitBehavior)
        {
            // DefaultTableBehavior and AutoFitBehavior are ignored here; Word applies them to the
            // new table.
            int start = Range.Start;
            document.Replace(start, Range.End, Table.EmptyRows(NumRows, NumColumns));
            Table table = new Table(document, start, NumRows, NumColumns);
            document.tables.Add(table);
            return table;
        }
    }

    public class Table
    {
        private readonly Document document;
        internal int start;
        internal int rows;
        internal readonly int columns;

        internal Table(Document document, int start, int rows, int columns)
        {
            this.document = document;
            this.start = start;
            this.rows = rows;
            this.columns = columns;
        }

        internal static string EmptyRows(int rows, int columns)
        {
            return new StringBuilder().Insert(0, "\r\a", rows * (columns + 1)).ToString();
        }

        /// <summary>Position in the document after the given number of cell and row marks of this table.</summary>
        internal int AfterMarks(int marks)
        {
            int position = start;
            for (int found = 0; found < marks; position++)
            {
                if (document.text[position] == '\a') found++;
            }
            return position;
        }

        public Range Range { get { return new Range(document, start, AfterMarks(rows * (columns + 1))); } }
        public Rows Rows { get { return new Rows(this); } }
        public Columns Columns { get { return new Columns(columns); } }
        public Borders Borders { get; set; } = new Borders();

        public Cell Cell(int Row, int Column)
        {
            // An out-of-range cell throws ArgumentOutOfRangeException here, where Word raises a
            // COM error.
            if (Row < 1 || Row > rows || Column < 1 || Column > columns)
                throw new ArgumentOutOfRangeException("Row", "La celda solicitada no es miembro de la colección.");
            int marks = (Row - 1) * (columns + 1) + (Column - 1);
            Range range = new Range(document, AfterMarks(marks), AfterMarks(marks + 1));
            range.cellOf = this;
            return new Cell(range);
        }

        public void Delete()
        {
            document.Replace(start, AfterMarks(rows * (columns + 1)), "");
            document.tables.Remove(this);
        }

        /// <summary>Inserts an empty row before the given one (at the end when it is missing).</summary>
        internal Row AddRow(Row before)
        {
            int index = before == null ? rows + 1 : before.Index;
            int position = AfterMarks((index - 1) * (columns + 1));
            document.Replace(position, position, EmptyRows(1, columns), null, this);
            rows++;
            return new Row(this, index);
        }
    }

    public class Cell
    {
        internal Cell(Range range) { Range = range; }
        public Range Range { get; private set; }
    }

    public class Row
    {
        internal Row(Table table, int index)
        {
            Table = table;
            Index = index;
        }
        public Table Table { get; private set; }
        public int Index { get; private set; }
    }

    public class Rows
    {
        private readonly Table table;
        internal Rows(Table table) { this.table = table; }
        public int Count { get { return table.rows; } }
        public Row this[int Index] { get { return new Row(table, Index); } }
        public Row Add(ref object BeforeRow) { return table.AddRow(BeforeRow as Row); }
    }

    public class Columns
    {
        internal Columns(int count) { Count = count; }
        public int Count { get; private set; }
    }
}
