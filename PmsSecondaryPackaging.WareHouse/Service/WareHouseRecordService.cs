/*
 * Reads and changes warehouse location rows in PMS_Sys_WareHouse, the table the listener polls.
 * One instance is created on the first access to Instance. Each method locks the service's SQL
 * connection object, runs one query or update and disconnects before releasing the lock, so calls
 * from different threads through this service run one at a time. A Status written here reaches the
 * listener on its next poll if the row matches a monitor's condition. The task-book behaviours
 * call the empty and full setters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PmsSecondaryPackaging.WareHouse.Model;
using ObriTra.DataBase.SQLServer;
using System.Data;
using System.Data.SqlClient;
using PmsSecondaryPackaging.SystemConfig;
using PmsSecondaryPackaging.SystemConfig.Service;
using PmsSecondaryPackaging.SystemConfig.Model;

namespace PmsSecondaryPackaging.WareHouse.Service
{
    /// <summary>
    /// 仓库存储信息服务
    /// </summary>
    public class WareHouseRecordService
    {
        /// <summary>
        /// Backing store for Instance; it stays null until the first access.
        /// </summary>
        private static WareHouseRecordService instance { get; set; }
        public static WareHouseRecordService Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new WareHouseRecordService();
                }
                return instance;
            }
        }
        /// <summary>
        /// This object is separate from the listener's and the other services' connection objects,
        /// so its lock does not order calls against theirs.
        /// </summary>
        private SQLServerExtension sqlServerExtension { get; set; } = new SQLServerExtension(CConfigManager.DataBaseUrlConfig.PMSDataBaseUrl);

        /// <summary>
        /// 查询仓库信息-仓库位置
        /// </summary>
        /// <returns></returns>
        public WareHouseModel SearchWareHouse(string LocationCode)
        {
            // When several rows share the code, only the first row the query returns is used.
            lock (sqlServerExtension)
            {
                // The code goes to the database as a parameter. A null code matches no row.
                DataTable dataTable = sqlServerExtension.QueryTable("PMS_Sys_WareHouse", "where LocationCode = @LocationCode", new SqlParameter("@LocationCode", LocationCode));
                sqlServerExtension.Disconnect();
                if (dataTable == null || dataTable.Rows.Count == 0)
                    return null;
                return new WareHouseModel(dataTable.Rows[0]);
            }
        }

        /// <summary>
        /// 查询仓库信息-托盘编号
        /// </summary>
        /// <returns></returns>
        public List<WareHouseModel> SearchWareHouse(string WareHouseCode, string Area)
        {
            lock (sqlServerExtension)
            {
                // Both values are parameters; matching rows are returned as a list, or null when none
                // match.
                DataTable dataTable = sqlServerExtension.QueryTable("PMS_Sys_WareHouse", "where WareHouseCode = @WareHouseCode and Area = @Area", new SqlParameter("@WareHouseCode", WareHouseCode), new SqlParameter("@Area", Area));
                sqlServerExtension.Disconnect();
                if (dataTable == null || dataTable.Rows.Count == 0)
                    return null;
                return WareHouseModel.ToList(dataTable);
            }
        }

        /// <summary>
        /// 查询仓库信息-条件
        /// </summary>
        /// <returns></returns>
        public List<WareHouseModel> SearchWareHouseByCondition(string Condition)
        {
            // Condition is passed to QueryTable as raw text, unlike the lookups by code, which
            // bind their values as SqlParameter.
            lock (sqlServerExtension)
            {
                DataTable dataTable = sqlServerExtension.QueryTable("PMS_Sys_WareHouse", Condition);
                sqlServerExtension.Disconnect();
                if (dataTable == null || dataTable.Rows.Count == 0)
                    return null;
                return WareHouseModel.ToList(dataTable);
            }
        }

        /// <summary>
        /// 更改为满仓库状态
        /// </summary>
        /// <param name="LocationCode"></param>
        public void SetWareHouseFull(string LocationCode)
        {
            // Writes Status = 1 to every row with this location code; SetWareHouseEmpty writes 2
            // and SetWareHouseLock writes 3. These methods return nothing, so callers cannot tell
            // whether any row matched.
            lock (sqlServerExtension)
            {
                sqlServerExtension.UpdateRecord("PMS_Sys_WareHouse", "Status = 1", "where LocationCode = @LocationCode", new SqlParameter("@LocationCode", LocationCode));
                sqlServerExtension.Disconnect();
            }
        }

        /// <summary>
        /// 更改为空仓库状态
        /// </summary>
        /// <param name="LocationCode"></param>
        public void SetWareHouseEmpty(string LocationCode)
        {
            lock (sqlServerExtension)
            {
                // TaskBookBehavior_65020 calls this with the WareHouseID of the task's current
                // step.
                sqlServerExtension.UpdateRecord("PMS_Sys_WareHouse", "Status = 2", "where LocationCode = @LocationCode", new SqlParameter("@LocationCode", LocationCode));
                sqlServerExtension.Disconnect();
            }
        }

        /// <summary>
        /// 更改为禁止入库/出库状态
        /// </summary>
        /// <param name="LocationCode"></param>
        public void SetWareHouseLock(string LocationCode)
        {
            lock (sqlServerExtension)
            {
                // Like the other two setters, this changes only Status and leaves the location's
                // other columns as they are.
                sqlServerExtension.UpdateRecord("PMS_Sys_WareHouse", "Status = 3", "where LocationCode = @LocationCode", new SqlParameter("@LocationCode", LocationCode));
                sqlServerExtension.Disconnect();
            }
        }
    }

}
