/*
 * Turns a table name and SQL fragments into select, insert, delete and update statements and runs
 * them through one private SQLiteClient. Its LockObj serializes calls on this object before the
 * client takes its own lock, so the two locks are always taken in the same order. Queries come
 * back as a table or null, and changes come back as true or false.
 */
using System.Linq;
using System.Data;
using System.Data.SQLite;

namespace ObriTra.DataBase.SQLite
{
    /// <summary>
    /// 模块名;SQLiteExtation;
    ///
    /// 创建时间;2019-05-29 10:14:09;
    /// 
    /// 描述;SQLite数据库拓展操作类;
    /// 
    /// </summary>
    public class SQLiteExtension
    {
        #region 变量/属性

        /// <summary>
        /// Created in the constructor and used by every method; its connection opens on the first
        /// command.
        /// </summary>
        private SQLiteClient sqliteClient { get; set; }
        /// <summary>
        /// 用于加锁的对象
        /// </summary>
        public object LockObj { get; set; } = new object();

        #endregion
        #region 初始化

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="Path">数据库所在的路径</param>
        public SQLiteExtension(string Path)
        {
            sqliteClient = new SQLiteClient(Path);
        }

        #endregion
        #region 公开方法

        /// <summary>
        /// 条件查询数据表
        /// </summary>
        /// <param name="TableName">表名</param>
        /// <param name="Condition">条件</param>
        /// <param name="sqliteParameters">参数表</param>
        /// <returns>返回数据表</returns>
        public DataTable QueryTable(string TableName, string Condition = "", params SQLiteParameter[] sqliteParameters)
        {
            lock (LockObj)
            {
                // "Log" with "where Level=@lv" gives "select * from Log where Level=@lv". The
                // default empty Condition leaves a trailing space and selects every row.
                DataTable dataTable = sqliteClient.QueryCommand("select * from " + TableName + " " + Condition, sqliteParameters);
                // A failed query, which the client returns as null, and an empty result both come
                // back as null.
                if (dataTable != null && dataTable.Rows.Count != 0)
                {
                    return dataTable;
                }
                return null;
            }
        }

        /// <summary>
        /// 增添一条记录
        /// </summary>
        /// <param name="TableName">表名</param>
        /// <param name="Values">所有值，组件需要按照组件名称命名顺序</param>
        /// <param name="sqliteParameters">参数表</param>
        /// <returns>成功返回true，失败返回false</returns>
        public bool AddRecord(string TableName, string Values, params SQLiteParameter[] sqliteParameters)
        {
            lock (LockObj)
            {
                // Values fills values(...) with no column list, so it must give one value per
                // column in table order.
                if (sqliteClient.ExecuteCommand("Insert into " + TableName + " values(" + Values + ")", sqliteParameters))
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// 删除表中的一条记录
        /// </summary>
        /// <param name="TableName">表名</param>
        /// <param name="Condition">条件,复杂的“AND”，“OR”都在这里叠加，返回true表示成功，返回false表示失败</param>
        /// <param name="sqliteParameters">参数表</param>
        public bool DeleteRecord(string TableName, string Condition = "", params SQLiteParameter[] sqliteParameters)
        {
            lock (LockObj)
            {
                // True only if at least one row was deleted; the default empty Condition deletes
                // every row in the table.
                if (sqliteClient.ExecuteCommand("Delete from " + TableName + " " + Condition, sqliteParameters))
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// 更新表中的数据
        /// </summary>
        /// <param name="TableName">表名</param>
        /// <param name="Content">需要更改组件以及修改后的信息内容</param>
        /// <param name="Condition">条件判断(选择进行修改的数据对象)</param>
        /// <param name="sqliteParameters">参数表</param>
        /// <returns>成功返回true；失败返回false</returns>
        public bool UpdateRecord(string TableName, string Content, string Condition = "", params SQLiteParameter[] sqliteParameters)
        {
            lock (LockObj)
            {
                // For example, "Name=@n" with "where Id=@id" gives "Update T set Name=@n where
                // Id=@id".
                if (sqliteClient.ExecuteCommand("Update " + TableName + " set " + Content + " " + Condition, sqliteParameters))
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// 断开与数据库的连接
        /// </summary>
        public void Disconnect()
        {
            lock (LockObj)
            {
                // Closes only an Open connection; the next command opens it again through the
                // client's on-demand Connect.
                sqliteClient.Disconnect();
            }
        }

        #endregion
    }
}
