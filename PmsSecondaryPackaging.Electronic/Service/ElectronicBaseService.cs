/*
 * A lazily created single instance that loads every row of PMS_Sys_ElectronicBase as
 * ElectronicBaseModel objects. It holds a lock on its own SQLServerExtension and disconnects after
 * the query.
 */
using ObriTra.DataBase.SQLServer;
using PmsSecondaryPackaging.Electronic.Model;
using System.Collections.Generic;
using System.Linq;

namespace PmsSecondaryPackaging.Electronic.Service
{
    public class ElectronicBaseService
    {
        private static ElectronicBaseService instance;

        public static ElectronicBaseService Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new ElectronicBaseService();
                }
                return instance;
            }
        }
        private SQLServerExtension sqlServerExtension { get; set; } = new SQLServerExtension(SystemConfig.Service.CConfigManager.DataBaseUrlConfig.PMSDataBaseUrl);

        public List<ElectronicBaseModel> SearchElectronicBase()
        {
            lock (sqlServerExtension)
            {
                // The empty condition string loads the whole table without filtering.
                var dataTable = sqlServerExtension.QueryTable("PMS_Sys_ElectronicBase", "");
                sqlServerExtension.Disconnect();
                if (dataTable == null || dataTable.Rows.Count == 0)
                {
                    // Null, not an empty list, so ElectronicManager checks for null.
                    return null;
                }
                return ElectronicBaseModel.ToList(dataTable);
            }
        }
    }
}
