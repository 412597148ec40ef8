// Stand-in for Microsoft Excel, the host program that DataStore.ExportToExcel drives through the
// interfaces in src/Microsoft/Office/Interop/Excel: it keeps the cells set through Range and
// saves them as a real .xlsx file through MiniExcel.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using MiniExcelLibs;

namespace Microsoft.Office.Interop.Excel
{
    public class Application
    {
        public Application()
        {
            Workbooks = new WorkbookCollection();
        }

        public Workbooks Workbooks { get; private set; }

        public void Quit()
        {
        }
    }

    public class WorkbookCollection : Workbooks
    {
        private readonly List<Workbook> books = new List<Workbook>();

        public Workbook Add(object Template)
        {
            Workbook book = new Workbook();
            books.Add(book);
            return book;
        }

        public IEnumerator GetEnumerator()
        {
            return books.GetEnumerator();
        }
    }

    public class Workbook
    {
        public Workbook()
        {
            ActiveSheet = new Worksheet();
        }

        public object ActiveSheet { get; private set; }
    }

    public class Worksheet : _Worksheet
    {
        private readonly CellRange cells = new CellRange();

        public Range Cells
        {
            get { return cells; }
        }

        /// <summary>
        /// Writes the cells, row 1 first, into an .xlsx file at Filename; the other arguments
        /// are not used.
        /// </summary>
        public void SaveAs(string Filename, object FileFormat, object Password, object WriteResPassword, object ReadOnlyRecommended,
            object CreateBackup, object AddToMru, object TextCodepage, object TextVisualLayout, object Local)
        {
            MiniExcel.SaveAs(Filename, cells.Rows(), false, overwriteFile: true);
        }
    }

    public class CellRange : Range
    {
        private readonly Dictionary<int, Dictionary<int, object>> rows = new Dictionary<int, Dictionary<int, object>>();

        public object this[object RowIndex, object ColumnIndex]
        {
            get
            {
                Dictionary<int, object> row;
                object value = null;
                if (rows.TryGetValue((int)RowIndex, out row))
                {
                    row.TryGetValue((int)ColumnIndex, out value);
                }
                return value;
            }
            set
            {
                if (!rows.ContainsKey((int)RowIndex))
                {
                    rows[(int)RowIndex] = new Dictionary<int, object>();
                }
                rows[(int)RowIndex][(int)ColumnIndex] = value;
            }
        }

        public IEnumerator GetEnumerator()
        {
            return rows.Values.SelectMany(r => r.Values).GetEnumerator();
        }

        /// <summary>
        /// Every row from 1 to the last one set, each with every column from 1 to the last one
        /// set.
        /// </summary>
        internal IEnumerable<IDictionary<string, object>> Rows()
        {
            int lastRow = rows.Count == 0 ? 0 : rows.Keys.Max();
            int lastColumn = rows.Count == 0 ? 0 : rows.Values.SelectMany(r => r.Keys).Max();
            for (int r = 1; r <= lastRow; r++)
            {
                IDictionary<string, object> line = new Dictionary<string, object>();
                for (int c = 1; c <= lastColumn; c++)
                {
                    line[c.ToString()] = this[r, c];
                }
                yield return line;
            }
        }
    }
}
