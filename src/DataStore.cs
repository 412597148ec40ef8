using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using MiniExcelLibs;
using Excel = Microsoft.Office.Interop.Excel;

namespace FENVITIA.Modbus
{
    /// <summary>
    /// The program's two lists: the batch of meters to set, and the scan tables of slave
    /// addresses. Column 0 of every table is the tick.
    /// </summary>
    public static class DataStore
    {
        /// <summary>
        /// The batch tab. Columns: tick, number, new slave address, serial number, meter type,
        /// result.
        /// </summary>
        public static class SetToModbusBatch
        {
            private static readonly DataTable dtbSetBatch = CreateTable("SetBatch",
                new[] { "Check", "No", "Address", "SerialNo", "Type", "Status" },
                new[] { typeof(bool), typeof(int), typeof(string), typeof(string), typeof(string), typeof(string) });

            public static DataTable DtbSetBatch
            {
                get { return dtbSetBatch; }
            }

            /// <summary>
            /// A row added through the grid's new-item row has no number yet; it gets what
            /// AddOpreation gives a new row.
            /// </summary>
            public static void UpdateNewRow()
            {
                for (int i = 0; i < dtbSetBatch.Rows.Count; i++)
                {
                    DataRow row = dtbSetBatch.Rows[i];
                    if (row.IsNull(1))
                    {
                        row.ItemArray = new object[] { true, i + 1, ValueOr(row, 2, string.Empty), ValueOr(row, 3, string.Empty), ValueOr(row, 4, "SX1"), string.Empty };
                    }
                }
            }

            public static void RunNewNumber()
            {
                for (int i = 0; i < dtbSetBatch.Rows.Count; i++)
                {
                    dtbSetBatch.Rows[i][1] = i + 1;
                }
            }

            /// <summary>
            /// Replaces the rows with the imported ones ("Serial No", "Type"), each ticked and
            /// numbered, with the default address of its serial number. More than 247 rows are
            /// refused.
            /// </summary>
            public static bool AddRowsFromImport(DataTable impDtbSetBatch)
            {
                if (impDtbSetBatch.Rows.Count > 247)
                {
                    ModbusMessageBox.ShowMessage("1003");
                    return false;
                }

                dtbSetBatch.Rows.Clear();
                foreach (DataRow imported in impDtbSetBatch.Rows)
                {
                    string serialNumber = imported[0].ToString().Trim();
                    dtbSetBatch.Rows.Add(true, dtbSetBatch.Rows.Count + 1, Meter.generate_default_address(serialNumber).ToString(), serialNumber, imported[1].ToString().Trim(), string.Empty);
                }
                return true;
            }

            public static int CountSettingRows()
            {
                return CountTicked(dtbSetBatch);
            }
        }

        /// <summary>
        /// The scan tab: eight tables holding the addresses 1 to 247, 31 to a table. Columns:
        /// tick, slave address, serial numbers, meter types.
        /// </summary>
        public static class ScanSlaveAddress
        {
            private static readonly DataSet dtsSlaveTableSet = CreateTableSet();

            public static DataSet DtsSlaveTableSet
            {
                get { return dtsSlaveTableSet; }
            }

            private static DataSet CreateTableSet()
            {
                DataSet set = new DataSet();
                for (int t = 0; t < 8; t++)
                {
                    DataTable table = CreateTable("Table" + (t + 1),
                        new[] { "Check", "Address", "SerialNo", "Type" },
                        new[] { typeof(bool), typeof(int), typeof(string), typeof(string) });
                    set.Tables.Add(table);
                    for (int address = t * 31 + 1; address <= Math.Min(t * 31 + 31, 247); address++)
                    {
                        table.Rows.Add(false, address, string.Empty, string.Empty);
                    }
                }
                return set;
            }

            /// <summary>
            /// The row of an address from 1 to 247; null for any other.
            /// </summary>
            private static DataRow FindRow(int address)
            {
                if (address < 1 || address > 247)
                {
                    return null;
                }
                return dtsSlaveTableSet.Tables[(address - 1) / 31].Rows[(address - 1) % 31];
            }

            public static void UpdateFromSetting(byte address, string serialNumber, string meterType)
            {
                DataRow row = FindRow(address);
                if (row != null)
                {
                    row[2] = serialNumber;
                    row[3] = meterType;
                }
            }

            /// <summary>
            /// Batch rows: address in column 2, serial number in 3, type in 4.
            /// </summary>
            public static void UpdateFromSetting(DataRow[] okRows)
            {
                foreach (DataRow row in okRows)
                {
                    UpdateFromSetting(Convert.ToByte(row[2]), row[3].ToString(), row[4].ToString());
                }
            }

            public static void UpdateFromChanging(byte fromAddress, byte toAddress, string serialNumber, string meterType)
            {
                UpdateFromSetting(fromAddress, string.Empty, string.Empty);
                UpdateFromSetting(toAddress, serialNumber, meterType);
            }

            public static int CountScanningRows()
            {
                return dtsSlaveTableSet.Tables.Cast<DataTable>().Sum(t => CountTicked(t));
            }
        }

        private static DataTable CreateTable(string name, string[] columnNames, Type[] columnTypes)
        {
            DataTable table = new DataTable(name);
            for (int i = 0; i < columnNames.Length; i++)
            {
                table.Columns.Add(columnNames[i], columnTypes[i]);
            }
            return table;
        }

        private static object ValueOr(DataRow row, int column, object value)
        {
            return row.IsNull(column) ? value : row[column];
        }

        private static int CountTicked(DataTable table)
        {
            return table.Rows.Cast<DataRow>().Count(r => true.Equals(r[0]));
        }

        public static void MarkAllStatusInTable(DataTable table, bool mark)
        {
            foreach (DataRow row in table.Rows)
            {
                row[0] = mark;
            }
        }

        /// <summary>
        /// After a tick changes in a grid: the edit goes into the table, then the box shows
        /// whether every row, none or some are ticked.
        /// </summary>
        public static void UpdateItemCheckChangeOpreation(ref GridView view, ref CheckBox checkBox, DataTable table)
        {
            view.PostEditor();

            int ticked = CountTicked(table);
            if (ticked == 0)
            {
                checkBox.CheckState = CheckState.Unchecked;
            }
            else if (ticked == table.Rows.Count)
            {
                checkBox.CheckState = CheckState.Checked;
            }
            else
            {
                checkBox.CheckState = CheckState.Indeterminate;
            }
        }

        /// <summary>
        /// The first sheet as a table; with firstRowIsHeader its first row names the columns.
        /// </summary>
        public static DataTable ReadExcelToDataTable(string path, bool firstRowIsHeader)
        {
            return MiniExcel.QueryAsDataTable(path, firstRowIsHeader);
        }

        /// <summary>
        /// A header row, then the address, serial numbers and meter types of every scan row in
        /// address order.
        /// </summary>
        public static void ExportToExcel(DataSet tableSet, string path)
        {
            Excel.Application application = new Excel.Application();
            Excel.Workbook workbook = application.Workbooks.Add(Type.Missing);
            Excel._Worksheet sheet = (Excel._Worksheet)workbook.ActiveSheet;

            sheet.Cells[1, 1] = "Slave Address";
            sheet.Cells[1, 2] = "Serial No";
            sheet.Cells[1, 3] = "Type";

            int line = 2;
            foreach (DataTable table in tableSet.Tables)
            {
                foreach (DataRow row in table.Rows)
                {
                    for (int c = 1; c <= 3; c++)
                    {
                        sheet.Cells[line, c] = row[c];
                    }
                    line++;
                }
            }

            sheet.SaveAs(path);
            application.Quit();
        }
    }
}
