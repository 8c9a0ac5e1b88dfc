/*
 * A lazily created single instance that loads every row of PMS_Sys_ElectronicBehavior as
 * ElectronicBehaviorModel objects. It locks its own SQLServerExtension and disconnects after each
 * query.
 */
using ObriTra.DataBase.SQLServer;
using PmsSecondaryPackaging.Electronic.Model;
using System.Collections.Generic;
using System.Linq;

namespace PmsSecondaryPackaging.Electronic.Service
{
    public class ElectronicBehaviorService
    {
        private static ElectronicBehaviorService instance;

        public static ElectronicBehaviorService Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new ElectronicBehaviorService();
                }
                return instance;
            }
        }
        private SQLServerExtension sqlServerExtension { get; set; } = new SQLServerExtension(SystemConfig.Service.CConfigManager.DataBaseUrlConfig.PMSDataBaseUrl);
        public List<ElectronicBehaviorModel> SearchElectronicBehavior()
        {
            lock (sqlServerExtension)
            {
                // The empty condition string loads every behavior row.
                var dataTable = sqlServerExtension.QueryTable("PMS_Sys_ElectronicBehavior","");
                sqlServerExtension.Disconnect();
                if (dataTable == null || dataTable.Rows.Count == 0)
                {
                    // Null on no rows, which ElectronicManager treats as nothing to set up.
                    return null;
                }
                return ElectronicBehaviorModel.ToList(dataTable);
            }
        }
    }
}
