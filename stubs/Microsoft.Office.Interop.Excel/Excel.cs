// Stand-in for Excel's interop assembly: Excel is a host program that cannot run here and no
// package serves its interop assembly. It holds only the members that ClassExportCSV calls, so
// that the library builds; properties hold what is set, and nothing is drawn or written to a file.
// On Windows the real interop assembly, of the same name, takes its place.
using System.Collections.Generic;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlWBATemplate { xlWBATWorksheet }

    public enum XlHAlign { xlHAlignCenter, xlHAlignLeft, xlHAlignRight }

    public class Application
    {
        public Workbooks Workbooks { get; } = new Workbooks();
        public bool DisplayAlerts { get; set; }
        public bool Visible { get; set; }

        public void Quit()
        {
        }
    }

    public class ApplicationClass : Application
    {
    }

    public class Workbooks
    {
        public Workbook Add(object template)
        {
            return new Workbook();
        }
    }

    public class Workbook
    {
        public Sheets Worksheets { get; } = new Sheets();
    }

    public class Sheets
    {
        private readonly Dictionary<object, Worksheet> sheets = new Dictionary<object, Worksheet>();

        public object this[object index]
        {
            get
            {
                if (!sheets.ContainsKey(index)) sheets[index] = new Worksheet();
                return sheets[index];
            }
        }
    }

    public class Worksheet
    {
        public string Name { get; set; }
        public Range Cells { get; } = new Range();

        public Range get_Range(object cell1, object cell2)
        {
            return new Range();
        }

        public void SaveAs(object fileName, params object[] options)
        {
        }
    }

    public class Interior
    {
        public object ColorIndex { get; set; }
    }

    public class Font
    {
        public object Bold { get; set; }
        public object Size { get; set; }
    }

    public class Range
    {
        private readonly Dictionary<(object, object), Range> cells = new Dictionary<(object, object), Range>();
        private Range entireColumn, entireRow;

        public object this[object row, object column]
        {
            get
            {
                if (!cells.ContainsKey((row, column))) cells[(row, column)] = new Range();
                return cells[(row, column)];
            }
            set { ((Range)this[row, column]).Value2 = value; }
        }

        public Interior Interior { get; } = new Interior();
        public Font Font { get; } = new Font();
        public object HorizontalAlignment { get; set; }
        public object VerticalAlignment { get; set; }
        public object Value2 { get; set; }
        public object ColumnWidth { get; set; }
        public object RowHeight { get; set; }
        public Range EntireColumn { get { return entireColumn ?? (entireColumn = new Range()); } }
        public Range EntireRow { get { return entireRow ?? (entireRow = new Range()); } }

        public void Merge(object across)
        {
        }

        public void set_Value(object valueType, object value)
        {
            Value2 = value;
        }

        public void AutoFit()
        {
        }
    }
}
