/*
 * Reads and writes Excel workbooks through OLE DB by running caller-supplied SQL against the
 * sheets as if they were tables. The connection string is rebuilt from the stored path each time
 * it is read, choosing the provider by the file extension. Each call opens and closes its own
 * connection, so only the path is kept between calls.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.IO;

namespace ObriTra.DataBase.Document
{
    /// <summary>
    /// 模块名;ExcelDocument;
    ///
    /// 创建时间;2019-05-29 10:14:58;
    /// 
    /// 描述;Excel(支持2007以上和2007以下)文档的读写操作;
    /// 
    /// </summary>
    public class ExcelDocument
    {
        #region 变量/属性

        /// <summary>
        /// Excel文档的名称和所在路径
        /// </summary>
        private string FileName { get; set; }

        /// <summary>
        /// 根据文件的后缀名使用不同的操作模式
        /// </summary>
        private string ConnectionString
        {
            get
            {
                // Only an exact lowercase ".xls" extension picks the Excel 8.0 provider; any other
                // extension, including ".XLS" or ".xlsx", falls through to the Excel 12.0
                // provider.
                if (System.IO.Path.GetExtension(FileName) == ".xls")//2003版
                {
                    // HDR=YES makes the first row of each sheet supply the column names that the
                    // SQL refers to.
                    return "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + FileName + ";Extended Properties=\"Excel 8.0;HDR=YES;IMEX=2\"";
                }
                else//2007版
                {
                    return "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + FileName + ";Extended Properties=\"Excel 12.0;HDR=YES;IMEX=2\"";
                }
            }
        }

        #endregion
        #region 初始化

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="FileName">文档全路径</param>
        public ExcelDocument(string FileName)
        {
            this.FileName = FileName;
        }

        #endregion
        #region 公开方法

        /// <summary>
        /// 用sql语句读取文件并返回一个表格(支持2007以上和2007以下)
        /// </summary>
        /// <param name="sql">sql查询语句</param>
        /// <returns></returns>
        public DataTable ReadFile(string sql)
        {
            using OleDbConnection conn = new OleDbConnection(ConnectionString);
            conn.Open();
            OleDbDataAdapter dataAdapter = new OleDbDataAdapter(sql, conn);
            DataSet dataSet = new DataSet();
            dataAdapter.Fill(dataSet);
            conn.Close();

            // Only the first table of the result is returned, and a query that matches no rows
            // gives null rather than an empty table, so callers must test for null.
            if (dataSet != null && dataSet.Tables[0] != null && dataSet.Tables[0].Rows.Count != 0)
            {
                return dataSet.Tables[0];
            }

            return null;
        }

        /// <summary>
        /// 用sql语句写入文件并返回是否成功(支持2007以上和2007以下)
        /// </summary>
        /// <param name="sql">sql插入/更新语句</param>
        /// <returns>成功返回true;失败返回false</returns>
        public bool WriteFile(string sql)
        {
            try
            {
                using OleDbConnection conn = new OleDbConnection(ConnectionString);
                conn.Open();
                OleDbCommand command = new OleDbCommand(sql, conn);
                // Success means at least one affected row, so a statement that matches nothing
                // returns false, just as an exception does.
                int rows = command.ExecuteNonQuery();
                conn.Close();

                return rows > 0;
            }
            catch (Exception)
            {
                return false;
            }
        }

        #endregion
    }
}
