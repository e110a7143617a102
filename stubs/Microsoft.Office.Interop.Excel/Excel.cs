// Stand-in for Excel's interop library (Microsoft.Office.Interop.Excel): Excel is a host program
// that cannot run here. It holds only what TransformToExcel calls. The cells set on a sheet are
// kept; SaveAs writes them to the file, a row a line, cells tab-separated, and PrintOut writes the
// same rows to standard output, which is this stand-in's printer.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlPageOrientation { xlPortrait = 1, xlLandscape = 2 }

    public enum XlFileFormat { xlWorkbookNormal = -4143 }

    public enum XlSaveAsAccessMode { xlNoChange = 1, xlShared = 2, xlExclusive = 3 }

    public class Application
    {
        public Workbooks Workbooks = new Workbooks();

        public void Quit()
        {
        }
    }

    public class Workbooks
    {
        public Workbook Add(object Template)
        {
            return new Workbook();
        }
    }

    public class Workbook
    {
        public Sheets Worksheets = new Sheets();

        public void SaveAs(object Filename, object FileFormat, object Password, object WriteResPassword,
            object ReadOnlyRecommended, object CreateBackup, XlSaveAsAccessMode AccessMode, object ConflictResolution,
            object AddToMru, object TextCodepage, object TextVisualLayout, object Local)
        {
            File.WriteAllText((string)Filename, ((Worksheet)Worksheets.get_Item(1)).FnRows());
        }

        public void Close(object SaveChanges, object Filename, object RouteWorkbook)
        {
        }
    }

    public class Sheets
    {
        private Worksheet sheet = new Worksheet();

        /// <summary>A new workbook holds one sheet here, whatever the index asked.</summary>
        public object get_Item(object Index)
        {
            return sheet;
        }
    }

    public class Worksheet
    {
        internal SortedDictionary<int, SortedDictionary<int, object>> cells = new SortedDictionary<int, SortedDictionary<int, object>>();

        public PageSetup PageSetup = new PageSetup();

        public Range Cells
        {
            get { return new Range(this); }
        }

        public void PrintOut(object From, object To, object Copies, object Preview, object ActivePrinter,
            object PrintToFile, object Collate, object PrToFileName)
        {
            Console.Write(FnRows());
        }

        /// <summary>Rows in order, one a line; the cells of a row joined by tabs from column 1.</summary>
        internal string FnRows()
        {
            StringBuilder sb = new StringBuilder();
            foreach (SortedDictionary<int, object> row in cells.Values)
            {
                int column = 1;
                foreach (KeyValuePair<int, object> cell in row)
                {
                    for (; column < cell.Key; column++) sb.Append('\t');
                    sb.Append(cell.Value);
                }
                sb.Append("\r\n");
            }
            return sb.ToString();
        }
    }

    public class Range
    {
        private Worksheet sheet;

        public Font Font = new Font();

        internal Range(Worksheet sheet)
        {
            this.sheet = sheet;
        }

        /// <summary>Cells are 1-based, as in Excel: reading gives the cell's range, writing sets its value.</summary>
        public object this[object RowIndex, object ColumnIndex]
        {
            get { return new Range(sheet); }
            set
            {
                if (!sheet.cells.ContainsKey((int)RowIndex)) sheet.cells[(int)RowIndex] = new SortedDictionary<int, object>();
                sheet.cells[(int)RowIndex][(int)ColumnIndex] = value;
            }
        }

        public Range EntireRow
        {
            get { return this; }
        }

        public Range EntireColumn
        {
            get { return this; }
        }

        public object AutoFit()
        {
            return true;
        }
    }

    public class Font
    {
        public object Size;
    }

    public class PageSetup
    {
        public XlPageOrientation Orientation;
        public object FitToPagesTall;
        public object FitToPagesWide;
    }
}
