/*
 * Holds one SqlConnection and runs text commands, queries and stored procedures on it, opening it
 * again when it is found closed. Each public command method locks LockObj, so calls on one
 * instance run one at a time; LockObj is a settable public property, and replacing or sharing it
 * changes which calls exclude each other. Writes run in an explicit transaction and report success
 * by affected rows, while queries return a DataSet or a DataTable. The class does not implement
 * IDisposable, so Dispose must be called directly to release the connection.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;

namespace ObriTra.DataBase.SQLServer
{
    /// <summary>
    /// 模块名;SQLServerClient
    /// 
    /// 创建时间;2019-05-29 10:15:31
    ///
    /// 描述;SQLServer客户端
    /// 
    /// </summary>
    public class SQLServerClient
    {
        #region 变量/属性

        /// <summary>
        /// 数据库连接对象
        /// </summary>
        private SqlConnection sqlConnection { get; set; }

        /// <summary>
        /// 用于加锁的对象
        /// </summary>
        public object LockObj { get; set; } = new object();

        #endregion
        #region 初始化

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="path">链接字符串形如："Data Source=IP,port;Initial Catalog=server;User ID=sa;Password=sa"</param>
        public SQLServerClient(string path)
        {
            sqlConnection = new SqlConnection(path);
        }

        #endregion
        #region 公开方法

        /// <summary>
        /// 连接到SQLServer数据库
        /// </summary>
        public bool Connect()
        {
            // Only a Closed connection is opened and an open one returns false; the command
            // methods check the state before calling, so they do not see that false.
            if (sqlConnection.State == ConnectionState.Closed)
            {
                try
                {
                    //连接数据库
                    sqlConnection.Open();
                    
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
        /// 断开与SQLServer数据库的连接
        /// </summary>
        public bool Disconnect()
        {
            // True comes back only when this call itself closed a connection that was not already
            // closed.
            if (sqlConnection.State!=ConnectionState.Closed && sqlConnection != null)
            {
                try
                {
                    sqlConnection.Close();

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
        /// 带参数批处理事务执行没有返回值的sql语句
        /// </summary>
        /// <param name="sql">可以是增加、删除、修改等语句</param>
        /// <param name="sqlParameters">参数表</param>
        public bool ExecuteCommand(string sql, params SqlParameter[] sqlParameters)
        {
            // Holding the lock across the reconnect and the transaction keeps two threads from
            // starting transactions on the shared connection at the same time.
            lock (LockObj)
            {
                //判断是否断开连接，再自身重新连接
                if (sqlConnection.State == ConnectionState.Closed && !this.Connect())
                {
                    // Reached only when the connection was closed and Connect failed. Because &&
                    // short-circuits, Connect runs only on a closed connection.
                    return false;
                }

                //创建数据库事务
                using (SqlTransaction transaction = sqlConnection.BeginTransaction())
                {
                    try
                    {
                        // The command is created with the transaction because SqlClient rejects a
                        // command on a connection with a pending local transaction unless the
                        // command is enlisted in it.
                        SqlCommand command = new SqlCommand(sql, sqlConnection, transaction);
                        command.Parameters.AddRange(sqlParameters);
                        //获取影响行数
                        int rows = command.ExecuteNonQuery();
                        transaction.Commit();
                        // Zero affected rows is reported as failure even though the commit has
                        // already gone through.
                        return rows > 0;
                    }
                    catch (Exception)
                    {
                        // Without Commit, disposing the transaction at the end of the using block
                        // rolls it back.
                        return false;
                    }
                }
            }
        }

        /// <summary>
        /// 执行带参数查询命令，返回查询信息表
        /// </summary>
        /// <param name="sql">可以是查询等语句</param>
        /// <param name="sqlParameters">参数表</param>
        public DataSet QueryCommand(string sql, params SqlParameter[] sqlParameters)
        {
            lock (LockObj)
            {
                //判断是否断开连接，再自身重新连接
                if (sqlConnection.State == ConnectionState.Closed)
                {
                    // The result of Connect is ignored. Any failure to reach the server then
                    // surfaces as an exception in Fill, which the catch turns into null.
                    this.Connect();
                }

                try
                {
                    // The DataSet gets one table per result set the batch returns.
                    // SQLServerExtension.QueryTable reads only the first of them.
                    SqlDataAdapter dataAdapter = new SqlDataAdapter(sql, sqlConnection);
                    dataAdapter.SelectCommand.Parameters.AddRange(sqlParameters);
                    DataSet dataSet = new DataSet();
                    dataAdapter.Fill(dataSet);
                    return dataSet;
                }
                catch (Exception)
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// 带参数执行无返回存储过程批处理，返回查询信息表
        /// </summary>
        /// <param name="procedureName">带参数存储过程的名称</param>
        public DataTable ExecuteProcedure(string procedureName)
        {
            lock (LockObj)
            {
                //判断是否断开连接，再自身重新连接
                if (sqlConnection.State == ConnectionState.Closed)
                {
                    // Unlike the other command methods, this overload has no try block, so
                    // connection and procedure errors reach the caller as exceptions.
                    this.Connect();
                }

                // Only the procedure name is sent, with no parameters and no transaction.
                SqlCommand sqlCommand = new SqlCommand(procedureName, sqlConnection);
                sqlCommand.CommandType = CommandType.StoredProcedure;
                SqlDataAdapter sqlDataAdapter = new SqlDataAdapter(sqlCommand);
                DataTable dataTable = new DataTable();
                sqlDataAdapter.Fill(dataTable);
                return dataTable;
            }
        }

        /// <summary>
        /// 带参数执行有返回值存储过程批处理，返回影响行数
        /// </summary>
        /// <param name="procedureName">存储过程名称</param>
        /// <param name="sqlParameters">存储过程的参数</param>
        /// <returns>返回影响行数，失败返回-1</returns>
        public int ExecuteProcedure(string procedureName, SqlParameter[] sqlParameters)
        {
            lock (LockObj)
            {
                //判断是否断开连接，再自身重新连接
                if (sqlConnection.State == ConnectionState.Closed && !this.Connect())
                {
                    return -1;
                }

                //创建数据库事务
                SqlTransaction sqlTransaction = sqlConnection.BeginTransaction();
                try
                {
                    // The command is enlisted in the transaction so that Rollback can undo the
                    // procedure's changes.
                    SqlCommand sqlCommand = new SqlCommand(procedureName, sqlConnection);
                    //加入数据库事务管理
                    sqlCommand.Transaction = sqlTransaction;
                    sqlCommand.CommandType = CommandType.StoredProcedure;
                    //将存储过程带的参数加入到语句中
                    sqlCommand.Parameters.AddRange(sqlParameters);
                    // Output parameters in sqlParameters receive their values once this call
                    // completes.
                    int returnValue = sqlCommand.ExecuteNonQuery();
                    sqlTransaction.Commit();
                    return returnValue;
                }
                catch
                {
                    // Rollback undoes whatever the procedure changed before it failed, and -1
                    // reports the failure.
                    sqlTransaction.Rollback();
                    return -1;
                }
            }
        }

        /// <summary>
        /// 释放资源
        /// </summary>
        public void Dispose()
        {
            // Releases the single connection that every method here uses.
            this.sqlConnection.Dispose();
        }

        #endregion
    }
}
