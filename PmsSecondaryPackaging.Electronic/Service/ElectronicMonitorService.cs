/*
 * A lazily created single instance that loads every row of PMS_Sys_ElectronicMonitor as
 * ElectronicMonitorModel objects. It locks its own SQLServerExtension and disconnects after each
 * query.
 */
using ObriTra.DataBase.SQLServer;
using PmsSecondaryPackaging.Electronic.Model;
using System.Collections.Generic;
using System.Linq;

namespace PmsSecondaryPackaging.Electronic.Service
{
    public class ElectronicMonitorService
    {
        private static ElectronicMonitorService instance;

        public static ElectronicMonitorService Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new ElectronicMonitorService();
                }
                return instance;
            }
        }
        private SQLServerExtension sqlServerExtension { get; set; } = new SQLServerExtension(SystemConfig.Service.CConfigManager.DataBaseUrlConfig.PMSDataBaseUrl);
        public List<ElectronicMonitorModel> SearchElectronicMonitor()
        {
            lock (sqlServerExtension)
            {
                // Loads every monitor for all PLCs. ElectronicManager then splits them up by
                // PLCName.
                var dataTable = sqlServerExtension.QueryTable("PMS_Sys_ElectronicMonitor", "");
                sqlServerExtension.Disconnect();
                if (dataTable == null || dataTable.Rows.Count == 0)
                {
                    // Null on no rows, which gives each business a null monitor list.
                    return null;
                }
                return ElectronicMonitorModel.ToList(dataTable);
            }
        }
    }
}
