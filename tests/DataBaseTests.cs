/*
 * The tests run the ObriTra.DataBase clients against a MySQL-compatible server reached through
 * TestEnvironment.ConnectionString, a SQLite file in the temp folder and an .xlsx workbook built
 * with NPOI. SQLServerExtension takes MySqlParameter values because this build maps the SqlClient
 * names onto MySql.Data's classes. Each test sets up its own tables and clears their rows first,
 * so data left by earlier runs does not change the results. Each test also checks that a failed
 * statement or an unreachable server gives false, null or -1 rather than an exception.
 */
using System;
using System.Data;
using System.IO;
using MySql.Data.MySqlClient;
using NPOI.XSSF.UserModel;
using ObriTra.DataBase.Document;
using ObriTra.DataBase.MySQL;
using ObriTra.DataBase.SQLite;
using ObriTra.DataBase.SQLServer;
using Xunit;

namespace PmsSecondaryPackaging.Tests
{
    /// <summary>
    /// L9-L12: the document and database clients of ObriTra.DataBase.
    /// </summary>
    public class DataBaseTests
    {
        [Fact]
        public void SqlServerExtensionQueriesAddsUpdatesDeletesAndRunsProcedures()
        {
            // The statements use MySQL syntax because the SQL Server client talks to MySql.Data
            // here. Creating the table only if it is missing and then deleting its rows resets it
            // between runs, and both procedures are dropped and made again.
            TestEnvironment.Execute("create table if not exists L10_Item (Code varchar(20), Amount int)", "delete from L10_Item",
                "drop procedure if exists L10_List", "create procedure L10_List() select * from L10_Item order by Code",
                "drop procedure if exists L10_Add", "create procedure L10_Add(in p_Code varchar(20)) insert into L10_Item values (p_Code, 0)");
            SQLServerExtension sql = new SQLServerExtension(TestEnvironment.ConnectionString);

            // The values text is placed in the statement as written: "'A', 1" adds a row with Code
            // A and Amount 1.
            Assert.True(sql.AddRecord("L10_Item", "'A', 1"));
            Assert.True(sql.UpdateRecord("L10_Item", "Amount = 5", "where Code = 'A'"));
            Assert.Equal(5, sql.QueryTable("L10_Item", "where Code = 'A'").Rows[0]["Amount"]);
            // With parameters, ExecuteProcedure returns the number of rows affected, here the 1
            // row inserted. Without parameters, it returns the procedure's result as a table, as
            // on the next line.
            Assert.Equal(1, sql.ExecuteProcedure("L10_Add", new[] { new MySqlParameter("p_Code", "B") }));
            Assert.Equal(new object[] { "A", "B" }, new object[] { sql.ExecuteProcedure("L10_List").Rows[0]["Code"], sql.ExecuteProcedure("L10_List").Rows[1]["Code"] });
            Assert.True(sql.DeleteRecord("L10_Item", "where Code = 'A'"));
            // A query that matches no rows returns null, not an empty table.
            Assert.Null(sql.QueryTable("L10_Item", "where Code = 'A'"));

            // A failing statement answers false, null or -1 instead of throwing.
            Assert.False(sql.AddRecord("L10_Missing", "'A'"));
            // An update that matches no row also returns false, so false does not always mean an
            // error.
            Assert.False(sql.UpdateRecord("L10_Item", "Amount = 1", "where Code = 'nobody'"));
            Assert.Null(sql.QueryTable("L10_Missing"));
            // Calling L10_Add without its one parameter fails, which gives -1.
            Assert.Equal(-1, sql.ExecuteProcedure("L10_Add", new MySqlParameter[0]));
            sql.Disconnect();

            // With the database unreachable the commands answer false and -1 as well.
            SQLServerExtension unreachable = new SQLServerExtension("Data Source=127.0.0.1;Port=1;User ID=pms;Password=pms");
            Assert.False(unreachable.AddRecord("L10_Item", "'A', 1"));
            Assert.Equal(-1, unreachable.ExecuteProcedure("L10_Add", new[] { new MySqlParameter("p_Code", "B") }));
        }

        [Fact]
        public void MySqlClientConnectsExecutesAndDisconnects()
        {
            TestEnvironment.Execute("create table if not exists L11_Item (Code varchar(20))", "delete from L11_Item");
            MySQLClient client = new MySQLClient(TestEnvironment.ConnectionString);

            Assert.True(client.Connect());
            Assert.Equal(1, client.ExecuteNonQueryCommand("insert into L11_Item values ('A')"));
            // The reader is disposed before Disconnect, so the connection is no longer busy when
            // it is closed.
            using (MySqlDataReader reader = client.ExecuteCommand("select Code from L11_Item"))
            {
                Assert.True(reader.Read());
                Assert.Equal("A", reader.GetString(0));
            }
            Assert.Null(client.ExecuteCommand("select * from L11_Missing"));
            Assert.Equal(-1, client.ExecuteNonQueryCommand("insert into L11_Missing values (1)"));
            Assert.True(client.Disconnect());
            // A second Disconnect returns false.
            Assert.False(client.Disconnect());
            Assert.False(new MySQLClient("Data Source=127.0.0.1;Port=1;User ID=pms;Password=pms").Connect());
        }

        [Fact]
        public void SqliteExtensionQueriesAddsUpdatesAndDeletes()
        {
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".db");
            SQLiteExtension sqlite = new SQLiteExtension("Data Source=" + file);
            // Before the table exists, AddRecord and DeleteRecord return false.
            Assert.False(sqlite.AddRecord("Item", "'A', 1"));
            Assert.False(sqlite.DeleteRecord("Item"));
            new SQLiteClient("Data Source=" + file).QueryCommand("create table Item (Code text, Amount int)");

            Assert.True(sqlite.AddRecord("Item", "'A', 1"));
            Assert.True(sqlite.UpdateRecord("Item", "Amount = 7", "where Code = 'A'"));
            // Convert.ToInt32 covers SQLite handing the integer back as Int64.
            Assert.Equal(7, Convert.ToInt32(sqlite.QueryTable("Item").Rows[0]["Amount"]));
            Assert.True(sqlite.DeleteRecord("Item", "where Code = 'A'"));
            // Once its only row is deleted, the table reads as null.
            Assert.Null(sqlite.QueryTable("Item"));
            Assert.Null(sqlite.QueryTable("Missing"));
            sqlite.Disconnect();
        }

        [Fact]
        public void ExcelDocumentReadsAndWritesWorkbooks()
        {
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xlsx");
            XSSFWorkbook workbook = new XSSFWorkbook();
            var sheet = workbook.CreateSheet("Stock");
            // Row 0 holds the column names Code and Amount, and row 1 holds one record, A with 3.
            sheet.CreateRow(0).CreateCell(0).SetCellValue("Code");
            sheet.GetRow(0).CreateCell(1).SetCellValue("Amount");
            sheet.CreateRow(1).CreateCell(0).SetCellValue("A");
            sheet.GetRow(1).CreateCell(1).SetCellValue(3);
            using (FileStream stream = File.Create(file)) { workbook.Write(stream, false); }

            ExcelDocument excel = new ExcelDocument(file);
            Assert.True(excel.WriteFile("insert into [Stock$] values ('B', 4)"));
            Assert.True(excel.WriteFile("update [Stock$] set Amount = 9 where Code = 'A'"));
            // A new ExcelDocument reads the saved file, so the check sees what was written to
            // disk. Numeric cells come back as doubles, which is why the table holds 9d and 4d.
            DataTable table = new ExcelDocument(file).ReadFile("select * from [Stock$] order by Code");
            Assert.Equal(new object[] { "A", 9d, "B", 4d }, new[] { table.Rows[0][0], table.Rows[0][1], table.Rows[1][0], table.Rows[1][1] });
            Assert.Null(excel.ReadFile("select * from [Stock$] where Code = 'Z'"));

            // An update that touches no row and an insert into a sheet that does not exist both
            // return false.
            Assert.False(excel.WriteFile("update [Stock$] set Amount = 1 where Code = 'Z'"));
            Assert.False(excel.WriteFile("insert into [Missing$] values (1)"));
        }
    }
}
