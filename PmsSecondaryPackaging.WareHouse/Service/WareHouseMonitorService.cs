/*
 * Reads the monitor configuration table for the warehouse listener. One instance is created on the
 * first access to Instance and then reused. It owns a SQL connection object, and each call locks
 * it, queries, then disconnects.
 */
using System.Collections.Generic;
using System.Linq;
using PmsSecondaryPackaging.WareHouse.Model;
using ObriTra.DataBase.SQLServer;
using System.Data;
using PmsSecondaryPackaging.SystemConfig;
using PmsSecondaryPackaging.SystemConfig.Service;

namespace PmsSecondaryPackaging.WareHouse.Service
{
    public class WareHouseMonitorService
    {
        private static WareHouseMonitorService instance;
        public static WareHouseMonitorService Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new WareHouseMonitorService();
                }
                return instance;
            }
        }
        private SQLServerExtension sqlServerExtension { get; set; } = new SQLServerExtension(CConfigManager.DataBaseUrlConfig.PMSDataBaseUrl);

        /// <summary>
        /// 检索仓库监控信息
        /// </summary>
        /// <returns></returns>
        public List<WareHouseMonitorModel> SearchWareHouseMonitor(string Condition = "")
        {
            // Condition defaults to an empty string and is passed to QueryTable unchanged. The
            // manager calls this with the default.
            lock (sqlServerExtension)
            {
                DataTable dataTable = sqlServerExtension.QueryTable("PMS_Sys_WareHouseMonitor", Condition);
                sqlServerExtension.Disconnect();
                // An empty result returns null rather than an empty list.
                if (dataTable == null || dataTable.Rows.Count == 0)
                    return null;
                // The table is known to be non-empty here, so ToList returns a list, not null.
                return WareHouseMonitorModel.ToList(dataTable);
            }
        }
    }
}
