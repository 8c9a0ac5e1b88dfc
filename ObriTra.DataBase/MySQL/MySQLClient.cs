/*
 * Wraps one long-lived MySQL connection that the caller opens with Connect, uses for queries and
 * non-queries, and closes with Disconnect. Commands run only while the connection is not closed,
 * and nothing here reopens it. Failures are reported through return values (false, null, -1 or 0)
 * instead of exceptions.
 */
using System;
using MySql.Data.MySqlClient;
using System.Data;

namespace ObriTra.DataBase.MySQL
{
    /// <summary>
    /// 模块名;MySQLClient
    /// 
    /// 创建时间;2019-05-29 10:15:35;
    /// 
    /// 描述;MySQL客户端
    /// 
    /// </summary>
    public class MySQLClient
    {
        #region 变量/属性

        /// <summary>
        /// 数据库连接对象
        /// </summary>
        private MySqlConnection MySqlConnection { get; set; }

        #endregion
        #region 初始化

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="path">数据库链接字符串</param>
        public MySQLClient(string path)
        {
            MySqlConnection = new MySqlConnection(path);
        }

        #endregion
        #region 公开方法

        /// <summary>
        /// MySQL数据库连接
        /// </summary>
        public bool Connect()
        {
            // False comes back both when opening fails and when the connection is already open or
            // in another non-closed state, so false does not always mean the connection is
            // unusable.
            if (this.MySqlConnection.State == ConnectionState.Closed)
            {
                try
                {
                    //连接数据库
                    this.MySqlConnection.Open();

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
        /// 断开MySQL数据库连接
        /// </summary>
        public bool Disconnect()
        {
            if (MySqlConnection != null && MySqlConnection.State != ConnectionState.Closed)
            {
                try
                {
                    this.MySqlConnection.Close();

                    return true;
                }
                catch
                {
                    return false;
                }
            }

            return false;
        }

        /// <summary>
        /// 执行MySQL查询命令
        /// </summary>
        /// <param name="sql">sql语句</param>
        public MySqlDataReader ExecuteCommand(string sql)
        {
            // A MySQL connection serves one open reader at a time, so the returned reader must be
            // disposed before the next command. Null covers both a closed connection and a failed
            // command.
            if (MySqlConnection != null && MySqlConnection.State != ConnectionState.Closed)
            {
                MySqlCommand cmd = new MySqlCommand(sql, MySqlConnection);

                try
                {
                    return cmd.ExecuteReader();
                }
                catch
                {
                    return null;
                }
            }
            return null;
        }

        /// <summary>
        /// 执行MySQL事务操作命令
        /// </summary>
        /// <param name="sql">sql语句</param>
        public int ExecuteNonQueryCommand(string sql)
        {
            if (MySqlConnection != null && MySqlConnection.State != ConnectionState.Closed)
            {
                // Each statement runs in its own transaction, which is committed on success and
                // rolled back on any exception.
                MySqlTransaction transaction = MySqlConnection.BeginTransaction();

                MySqlCommand cmd = new MySqlCommand(sql, MySqlConnection);
                cmd.Transaction = transaction;
                // -1 stays as the result when the statement throws and is rolled back. The 0
                // returned at the end means the connection was closed, so the two cases can be
                // told apart.
                int result = -1;
                try
                {
                    result = cmd.ExecuteNonQuery();
                    transaction.Commit();
                }
                catch (Exception)
                {
                    transaction.Rollback();
                }

                return result;
            }

            return 0;
        }

        #endregion
    }
}
