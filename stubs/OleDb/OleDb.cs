// Stand-in for Excel's OLEDB provider (Windows only): the OleDb classes and members that
// ExcelDocument calls. Open reads the workbook named by the connection string's Data Source with
// NPOI into an in-memory SQLite database, one table [Name$] a sheet with its header row as columns;
// the SQL runs there, and a statement that changes rows writes the tables back to the workbook.
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using NPOI.SS.UserModel;

namespace System.Data.OleDb
{
    public class OleDbConnection : IDisposable
    {
        private readonly string fileName;
        private IWorkbook workbook;
        internal SQLiteConnection Database { get; private set; }

        public OleDbConnection(string connectionString)
        {
            foreach (string part in connectionString.Split(';'))
            {
                string[] pair = part.Split('=', 2);
                if (pair.Length == 2 && pair[0].Trim().Equals("Data Source", StringComparison.OrdinalIgnoreCase))
                {
                    fileName = pair[1].Trim();
                }
            }
        }

        public void Open()
        {
            using (FileStream stream = File.OpenRead(fileName))
            {
                workbook = WorkbookFactory.Create(stream);
            }
            Database = new SQLiteConnection("Data Source=:memory:");
            Database.Open();
            for (int s = 0; s < workbook.NumberOfSheets; s++)
            {
                ISheet sheet = workbook.GetSheetAt(s);
                IRow header = sheet.GetRow(sheet.FirstRowNum);
                if (header == null)
                {
                    continue;
                }
                List<string> columns = new List<string>();
                for (int c = 0; c < header.LastCellNum; c++)
                {
                    columns.Add(header.GetCell(c)?.ToString() ?? "F" + (c + 1));
                }
                Execute($"create table {Quote(sheet.SheetName + "$")} ({string.Join(",", columns.ConvertAll(Quote))})");
                string insert = $"insert into {Quote(sheet.SheetName + "$")} values ({string.Join(",", columns.ConvertAll(c => "?"))})";
                for (int r = sheet.FirstRowNum + 1; r <= sheet.LastRowNum; r++)
                {
                    IRow row = sheet.GetRow(r);
                    if (row == null)
                    {
                        continue;
                    }
                    object[] values = new object[columns.Count];
                    for (int c = 0; c < columns.Count; c++)
                    {
                        values[c] = CellValue(row.GetCell(c));
                    }
                    Execute(insert, values);
                }
            }
        }

        public void Close()
        {
            Database?.Dispose();
            Database = null;
        }

        public void Dispose() => Close();

        /// <summary>
        /// Writes every table back over its sheet's rows below the header and saves the workbook.
        /// </summary>
        internal void Save()
        {
            for (int s = 0; s < workbook.NumberOfSheets; s++)
            {
                ISheet sheet = workbook.GetSheetAt(s);
                if (sheet.GetRow(sheet.FirstRowNum) == null)
                {
                    continue;
                }
                DataTable table = new DataTable();
                new SQLiteDataAdapter($"select * from {Quote(sheet.SheetName + "$")}", Database).Fill(table);
                for (int r = sheet.LastRowNum; r > sheet.FirstRowNum; r--)
                {
                    if (sheet.GetRow(r) != null)
                    {
                        sheet.RemoveRow(sheet.GetRow(r));
                    }
                }
                for (int r = 0; r < table.Rows.Count; r++)
                {
                    IRow row = sheet.CreateRow(sheet.FirstRowNum + 1 + r);
                    for (int c = 0; c < table.Columns.Count; c++)
                    {
                        object value = table.Rows[r][c];
                        if (value is double || value is long)
                        {
                            row.CreateCell(c).SetCellValue(Convert.ToDouble(value));
                        }
                        else if (value != DBNull.Value)
                        {
                            row.CreateCell(c).SetCellValue(value.ToString());
                        }
                    }
                }
            }
            using (FileStream stream = File.Create(fileName))
            {
                workbook.Write(stream, false);
            }
        }

        private static object CellValue(ICell cell)
        {
            if (cell == null)
            {
                return DBNull.Value;
            }
            switch (cell.CellType == CellType.Formula ? cell.CachedFormulaResultType : cell.CellType)
            {
                case CellType.Numeric:
                    return cell.NumericCellValue;
                case CellType.Boolean:
                    return cell.BooleanCellValue;
                case CellType.Blank:
                    return DBNull.Value;
                default:
                    return cell.StringCellValue;
            }
        }

        private static string Quote(string name)
        {
            return "\"" + name.Replace("\"", "\"\"") + "\"";
        }

        private void Execute(string sql, params object[] values)
        {
            using (SQLiteCommand command = new SQLiteCommand(sql, Database))
            {
                foreach (object value in values)
                {
                    command.Parameters.Add(new SQLiteParameter { Value = value });
                }
                command.ExecuteNonQuery();
            }
        }
    }

    public class OleDbCommand
    {
        private readonly string sql;
        private readonly OleDbConnection connection;

        public OleDbCommand(string sql, OleDbConnection connection)
        {
            this.sql = sql;
            this.connection = connection;
        }

        public int ExecuteNonQuery()
        {
            int rows;
            using (SQLiteCommand command = new SQLiteCommand(sql, connection.Database))
            {
                rows = command.ExecuteNonQuery();
            }
            // The real provider changes only the cells that a statement touches. Here the file is
            // rewritten only when at least one row changed, and Save then rebuilds every data row
            // of every sheet with plain values, so formulas and cell styles below the header rows
            // are lost.
            if (rows > 0)
            {
                connection.Save();
            }
            return rows;
        }
    }

    public class OleDbDataAdapter
    {
        private readonly string sql;
        private readonly OleDbConnection connection;

        public OleDbDataAdapter(string sql, OleDbConnection connection)
        {
            this.sql = sql;
            this.connection = connection;
        }

        public int Fill(DataSet dataSet)
        {
            return new SQLiteDataAdapter(sql, connection.Database).Fill(dataSet);
        }
    }
}
