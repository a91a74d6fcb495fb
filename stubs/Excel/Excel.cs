// Stand-in for the Excel application that GridToExcel (003_PublicMethods) drives through COM
// automation. Only the types and members GridToExcel uses. Cell values are held in memory;
// SaveAs writes every sheet of the workbook to a real .xls file through NPOI. Formatting is
// accepted and kept but not written. No Excel window can be shown here: making the application
// visible writes its open workbook, the same way, to a new .xls file in the folder excel/ beside
// the program. Printing and quitting do nothing visible.
using System;
using System.Collections.Generic;
using System.IO;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace Excel
{
    /// <summary>
    /// Values set through a Range indexer collect in their sheet, keyed by 1-based row and column.
    /// They stay there until SaveAs, or setting Visible, writes them to an .xls file with 0-based
    /// NPOI rows and cells.
    /// </summary>
    public enum XlBorderWeight { xlThin }
    public enum XlBordersIndex { xlInsideHorizontal, xlInsideVertical }
    public enum XlColorIndex { xlColorIndexAutomatic }
    public enum XlFileFormat { xlExcel9795, xlTemplate }
    public enum XlLineStyle { xlContinuous }
    public enum XlSaveAsAccessMode { xlNoChange }
    public enum XlVAlign { xlVAlignCenter }
    public enum XlWBATemplate { xlWBATWorksheet }

    public interface Application
    {
        bool UserControl { get; set; }
        bool Visible { get; set; }
        Workbooks Workbooks { get; }
        Application Application { get; }
        Workbook ActiveWorkbook { get; }
        Sheets Worksheets { get; }
        Range Cells { get; }
        Range Columns { get; }
        void Quit();
    }

    public class ApplicationClass : Application
    {
        public ApplicationClass() { Workbooks = new Workbooks(this); }
        public bool UserControl { get; set; }
        private bool visible;
        public bool Visible
        {
            get { return visible; }
            set
            {
                visible = value;
                if (value && Workbooks.Count > 0)
                    ActiveWorkbook.SaveAs(NewFile(), null);
            }
        }

        /// <summary>A new file name in excel/ beside the program.</summary>
        private static string NewFile()
        {
            string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "excel");
            Directory.CreateDirectory(folder);
            string stamp = DateTime.Now.ToString("yyyyMMddHHmmss");
            string path = Path.Combine(folder, stamp + ".xls");
            for (int n = 2; File.Exists(path); n++)
                path = Path.Combine(folder, stamp + "_" + n + ".xls");
            return path;
        }

        public Workbooks Workbooks { get; private set; }
        public Application Application { get { return this; } }
        public Workbook ActiveWorkbook { get { return Workbooks.Active; } }
        public Sheets Worksheets { get { return ActiveWorkbook.Worksheets; } }
        public Range Cells { get { return ActiveWorkbook.ActiveSheet.Cells; } }
        public Range Columns { get { return Cells; } }
        public void Quit() { }
    }

    public class Workbooks
    {
        private readonly Application app;
        private readonly List<Workbook> books = new List<Workbook>();
        internal Workbooks(Application app) { this.app = app; }
        internal Workbook Active { get { return books[books.Count - 1]; } }
        internal int Count { get { return books.Count; } }

        public Workbook Add(object template)
        {
            Workbook book = new Workbook(app);
            books.Add(book);
            return book;
        }

        public void Close() { books.Clear(); }
    }

    public class _Workbook
    {
        internal _Workbook(Application app)
        {
            Application = app;
            Worksheets = new Sheets(this);
        }
        public Application Application { get; private set; }
        public Sheets Worksheets { get; private set; }
        internal Worksheet ActiveSheet { get { return Worksheets.Active; } }

        /// <summary>Writes all sheets to fileName as an .xls file, whatever the format asked.</summary>
        public void SaveAs(object fileName, object fileFormat, params object[] options)
        {
            HSSFWorkbook book = new HSSFWorkbook();
            foreach (Worksheet ws in Worksheets.List)
            {
                ISheet sheet = book.CreateSheet(ws.Name);
                foreach (KeyValuePair<Tuple<int, int>, object> cell in ws.Values)
                {
                    if (cell.Value == null || cell.Value is DBNull)
                        continue;
                    IRow row = sheet.GetRow(cell.Key.Item1 - 1) ?? sheet.CreateRow(cell.Key.Item1 - 1);
                    TypeCode code = Type.GetTypeCode(cell.Value.GetType());
                    // Booleans, chars and dates fall outside SByte..Decimal, so they are written
                    // as their text. Excel would keep TRUE or a date value instead. Once "@" has
                    // been set, 12 is written as the text "12".
                    if (!ws.TextFormat && code >= TypeCode.SByte && code <= TypeCode.Decimal)
                        row.CreateCell(cell.Key.Item2 - 1).SetCellValue(Convert.ToDouble(cell.Value));
                    else
                        row.CreateCell(cell.Key.Item2 - 1).SetCellValue(cell.Value.ToString());
                }
            }
            using (FileStream fs = new FileStream(fileName.ToString(), FileMode.Create))
            {
                book.Write(fs);
            }
        }

        public void PrintOut() { }
        /// <summary>
        /// Does nothing, so the workbook stays in Workbooks and is still the active one. In Excel,
        /// closing a workbook removes it from the Workbooks collection.
        /// </summary>
        public void Close(params object[] options) { }
    }

    public class Workbook : _Workbook
    {
        internal Workbook(Application app) : base(app) { }
    }

    public class Sheets
    {
        internal readonly List<Worksheet> List = new List<Worksheet>();
        internal Worksheet Active;
        private int made;

        private readonly _Workbook book;

        internal Sheets(_Workbook book)
        {
            this.book = book;
            Add(null, null, 1, null);
        }

        /// <summary>1-based, like the sheet tabs.</summary>
        public object this[object index] { get { return List[Convert.ToInt32(index) - 1]; } }

        /// <summary>Adds a sheet after the one given, else before the active one; it becomes active.</summary>
        public object Add(object before, object after, object count, object type)
        {
            Worksheet ws = new Worksheet { Name = "Sheet" + (++made), Book = book };
            // The before and count arguments are ignored, so one new sheet goes before the active
            // one. Excel puts the sheet before the one given and adds count sheets.
            List.Insert(after is Worksheet ? List.IndexOf((Worksheet)after) + 1 : Math.Max(List.IndexOf(Active), 0), ws);
            Active = ws;
            return ws;
        }
    }

    public class _Worksheet
    {
        internal readonly Dictionary<Tuple<int, int>, object> Values = new Dictionary<Tuple<int, int>, object>();
        internal bool TextFormat;
        internal _Workbook Book;
        public string Name { get; set; }
        public Range Cells { get { return new Range(this, 1, 1); } }

        public Range get_Range(object cell1, object cell2)
        {
            // cell2 is ignored, so the result is only the cell at cell1's corner. Excel returns
            // the range spanning both corners.
            Range a = (Range)cell1;
            return new Range(this, a.Row, a.Column);
        }

        public void SaveAs(object fileName, object fileFormat, params object[] options)
        {
            Book.SaveAs(fileName, fileFormat);
        }
    }

    public class Worksheet : _Worksheet { }

    public class Range
    {
        private readonly _Worksheet sheet;
        internal readonly int Row, Column;

        internal Range(_Worksheet sheet, int row, int column)
        {
            this.sheet = sheet;
            Row = row;
            Column = column;
            Font = new Font();
            Borders = new Borders();
        }

        /// <summary>The cell at (row, column), counted from this range's top-left cell.</summary>
        public object this[object row, object column]
        {
            get { return new Range(sheet, Row + Convert.ToInt32(row) - 1, Column + Convert.ToInt32(column) - 1); }
            set { sheet.Values[Tuple.Create(Row + Convert.ToInt32(row) - 1, Column + Convert.ToInt32(column) - 1)] = value; }
        }

        /// <summary>"@" (text) makes the sheet's values be written as text.</summary>
        public object NumberFormatLocal
        {
            set { sheet.TextFormat = "@".Equals(value); }
        }

        public object MergeCells { get; set; }
        public object HorizontalAlignment { get; set; }
        public object ColumnWidth { get; set; }
        public object WrapText { get; set; }
        public Font Font { get; private set; }
        public Borders Borders { get; private set; }
        public Range Columns { get { return this; } }
        public Range Rows { get { return this; } }
        public object AutoFit() { return true; }
        public object BorderAround(params object[] options) { return true; }
    }

    public class Font
    {
        public object Size { get; set; }
    }

    public class Borders
    {
        private readonly Dictionary<XlBordersIndex, Border> items = new Dictionary<XlBordersIndex, Border>();

        public Border this[XlBordersIndex index]
        {
            get
            {
                if (!items.ContainsKey(index))
                    items[index] = new Border();
                return items[index];
            }
        }
    }

    public class Border
    {
        public object ColorIndex { get; set; }
        public object LineStyle { get; set; }
        public object Weight { get; set; }
    }
}
