/*
 * Builds simple select, insert, delete and update statements from a table name and SQL fragments,
 * then runs them through one private SQLServerClient. Its LockObj serializes calls on this object,
 * and the client then takes its own lock, so within this class the outer lock is always taken
 * first. The fragments are joined into the statement text as given, and values are bound through
 * SqlParameter names written in those fragments.
 */
using System.Data;
using System.Data.SqlClient;

namespace ObriTra.DataBase.SQLServer
{
    /// <summary>
    /// 模块名;SQLServerExtation;
    ///
    /// 创建时间;2019-05-29 10:15:35;
    /// 
    /// 描述;SQLServer扩展操作类;
    /// 
    /// </summary>
    public class SQLServerExtension
    {
        #region 变量/属性

        /// <summary>
        /// Created in the constructor and never replaced, and every method here goes through it.
        /// </summary>
        private SQLServerClient sqlServerClient { get; set; }
        /// <summary>
        /// 用于加锁的对象
        /// </summary>
        public object LockObj { get; set; } = new object();

        #endregion
        #region 初始化

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="Path">链接字符串形如："Data Source=IP,port;Initial Catalog=server;User ID=sa;Password=sa"</param>
        public SQLServerExtension(string Path)
        {
            sqlServerClient = new SQLServerClient(Path);
        }

        #endregion
        #region 公开方法

        /// <summary>
        /// 条件查询表
        /// </summary>
        /// <param name="TableName">表名</param>
        /// <param name="Condition">选择条件</param>
        /// <param name="sqlParameters">参数表</param>
        /// <returns></returns>
        public DataTable QueryTable(string TableName, string Condition = "", params SqlParameter[] sqlParameters)
        {
            lock (LockObj)
            {
                // Condition follows after a space and must carry its own keyword. For example,
                // "Users" with "where Id=@id" gives "select * from Users where Id=@id", with @id
                // bound from sqlParameters. The default empty Condition selects every row.
                DataSet dataSet = sqlServerClient.QueryCommand("select * from " + TableName + " " + Condition, sqlParameters);
                // A failed query and an empty result both become null, so callers never get an
                // empty table back.
                if (dataSet != null && dataSet.Tables[0]!=null && dataSet.Tables[0].Rows.Count != 0)
                {
                    return dataSet.Tables[0];
                }
                return null;
            }
        }

        /// <summary>
        /// 新增一条记录
        /// </summary>
        /// <param name="TableName">表名</param>
        /// <param name="Values">所有值，按照组件名称</param>
        /// <param name="sqlParameters">参数表</param>
        /// <returns>成功返回true；失败返回false</returns>
        public bool AddRecord(string TableName, string Values, params SqlParameter[] sqlParameters)
        {
            lock (LockObj)
            {
                // Values goes inside values(...) with no column list, so it must give every column
                // in table order. For example, "@name, @age" gives "Insert into T values(@name,
                // @age)".
                if (sqlServerClient.ExecuteCommand("Insert into " + TableName + " values(" + Values + ")", sqlParameters))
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
        /// <param name="sqlParameters">参数表</param>
        /// <returns></returns>
        public bool DeleteRecord(string TableName, string Condition = "", params SqlParameter[] sqlParameters)
        {
            lock (LockObj)
            {
                // With the default empty Condition the statement is "Delete from T " and removes
                // every row. True requires at least one deleted row.
                if (sqlServerClient.ExecuteCommand("Delete from " + TableName + " " + Condition, sqlParameters))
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
        /// <param name="Content">更改组件名称以及值</param>
        /// <param name="Condition">条件</param>
        /// <param name="sqlParameters">参数表</param>
        /// <returns>成功返回true；失败返回false</returns>
        public bool UpdateRecord(string TableName, string Content, string Condition = "", params SqlParameter[] sqlParameters)
        {
            lock (LockObj)
            {
                // Content is the set list. For example, "Age=@age" with "where Id=@id" gives
                // "Update T set Age=@age where Id=@id", and an empty Condition updates every row.
                if (sqlServerClient.ExecuteCommand("Update " + TableName + " set " + Content + " " + Condition, sqlParameters))
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// 带参数执行无返回存储过程，返回查询信息表
        /// </summary>
        /// <param name="procedureName">存储过程名</param>
        /// <returns></returns>
        public DataTable ExecuteProcedure(string procedureName)
        {
            lock (LockObj)
            {
                // Exceptions from the client's parameterless overload are not caught here and pass
                // through to the caller.
                return sqlServerClient.ExecuteProcedure(procedureName);
            }
        }

        /// <summary>
        /// 带参数执行带返回值存储过程，返回影响行数
        /// </summary>
        /// <param name="procedureName">存储过程名</param>
        /// <param name="sqlParameters">参数表</param>
        /// <returns></returns>
        public int ExecuteProcedure(string procedureName, SqlParameter[] sqlParameters)
        {
            lock (LockObj)
            {
                // -1 from the client means either the connection could not be opened or the
                // procedure failed and was rolled back.
                return sqlServerClient.ExecuteProcedure(procedureName, sqlParameters);
            }
        }

        /// <summary>
        /// 断开与SQLServer服务器的连接
        /// </summary>
        public void Disconnect()
        {
            lock (LockObj)
            {
                // The client's true or false result is discarded.
                sqlServerClient.Disconnect();
            }
        }
        #endregion
    }
}
