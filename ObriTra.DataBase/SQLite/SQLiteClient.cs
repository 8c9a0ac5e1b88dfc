/*
 * Wraps one SQLite connection that the command methods open on demand, with LockObj serializing
 * queries and non-queries on this instance. QueryCommand returns the whole result as a DataTable.
 * ExecuteCommand runs a statement in its own transaction and reports success by affected rows.
 * Both turn exceptions into null or false, and the connection stays open between commands until
 * Disconnect closes it.
 */
using System;
using System.Data.SQLite;
using System.Data;

namespace ObriTra.DataBase.SQLite
{
    /// <summary>
    /// 模块名;SQLiteClient;
    ///
    /// 创建时间;2019-05-29 10:14:05;
    /// 
    /// 描述;SQLite客户端;
    /// 
    /// </summary>
    public class SQLiteClient
    {
        #region 变量/属性

        /// <summary>
        /// SQLite数据库连接对象
        /// </summary>
        private SQLiteConnection sqliteConnection { get; set; }

        /// <summary>
        /// 用于加锁的对象
        /// </summary>
        public object LockObj { get; set; } = new object();

        #endregion
        #region 初始化

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="Path">数据库所在路径,用”;“隔开</param>
        public SQLiteClient(string Path)
        {
            // The argument is a SQLite connection string whose settings, such as Data Source, are
            // separated by semicolons.
            sqliteConnection = new SQLiteConnection(Path);
        }

        #endregion
        #region 公开方法

        /// <summary>
        /// 打开数据库
        /// </summary>
        public bool Connect()
        {
            // Only a Closed connection is opened, so calling Connect on an open connection returns
            // false.
            if (sqliteConnection.State == ConnectionState.Closed)
            {
                try
                {
                    sqliteConnection.Open();
                    return true;
                }
                catch (Exception)
                {
                    return false;
                }
            }

            return false;
        }

        /// <summary>
        /// 关闭连接
        /// </summary>
        public bool Disconnect()
        {
            // Only an Open connection is closed and any other state returns false, unlike the SQL
            // Server client, which closes any state other than Closed.
            if (sqliteConnection.State == ConnectionState.Open)
            {
                try
                {
                    sqliteConnection.Close();
                    return true;
                }
                catch (Exception)
                {
                    return false;
                }
            }

            return false;
        }

        /// <summary>
        /// 执行Sql语句(可以是查询、插入、删除、更新语句)
        /// </summary>
        /// <param name="sql">sql查询语句</param>
        /// <param name="sqliteParameters">参数表</param>
        /// <returns>返回查询结果表</returns>
        public DataTable QueryCommand(string sql, params SQLiteParameter[] sqliteParameters)
        {
            lock (LockObj)
            {
                try
                {
                    // The result of Connect is ignored. If opening fails, the error surfaces as an
                    // exception below and the catch returns null.
                    if (sqliteConnection.State == ConnectionState.Closed)
                    {
                        this.Connect();
                    }

                    using (SQLiteCommand fCmd = new SQLiteCommand(sql, sqliteConnection))
                    {
                        // Parameters match names in sql, for example "select * from T where
                        // Id=@id" with a parameter named @id.
                        fCmd.Parameters.AddRange(sqliteParameters);
                        SQLiteDataAdapter da = new SQLiteDataAdapter(fCmd);
                        DataTable dt = new DataTable();
                        da.Fill(dt);
                        // The table is returned even when it is empty; SQLiteExtension.QueryTable
                        // is what turns an empty table into null.
                        return dt;
                    }
                }
                catch (Exception)
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// 执行没有返回值的Sql语句(可以是查询、插入、删除、更新语句)
        /// </summary>
        /// <param name="sql">可以是插入、删除、更新语句</param>
        /// <param name="sqliteParameters">参数表</param>
        /// <returns>执行成功返回true;否则返回false</returns>
        public bool ExecuteCommand(string sql, params SQLiteParameter[] sqliteParameters)
        {
            lock (LockObj)
            {
                try
                {
                    //打开数据库连接
                    if (sqliteConnection.State == ConnectionState.Closed)
                    {
                        this.Connect();
                    }
                    //实例化连接对象的事务管理方法
                    using (System.Data.Common.DbTransaction transaction = sqliteConnection.BeginTransaction())
                    {
                        //实例化一个填写语句的对象
                        using SQLiteCommand command = new SQLiteCommand(sql, sqliteConnection);
                        command.Parameters.AddRange(sqliteParameters);
                        // If ExecuteNonQuery throws, Commit is skipped and disposing the
                        // transaction rolls it back before the catch returns false.
                        int rows=command.ExecuteNonQuery();
                        //commit用于刷新数据
                        transaction.Commit();

                        // Zero affected rows, such as a delete that matches nothing, gives false
                        // even though the transaction was committed.
                        return rows > 0;
                    }
                }
                catch (Exception)
                {
                    return false;
                }
            }
        }

        #endregion
    }
}
