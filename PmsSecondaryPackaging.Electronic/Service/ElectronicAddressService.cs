/*
 * A lazily created single instance that looks up the address row for a work station. It queries
 * under a lock on its own SQLServerExtension and disconnects after each query.
 */
using System;
using System.Data.SqlClient;
using ObriTra.DataBase.SQLServer;
using PmsSecondaryPackaging.Electronic.Model;

namespace PmsSecondaryPackaging.Electronic.Service
{
    public class ElectronicAddressService
    {
        private static ElectronicAddressService instance;

        public static ElectronicAddressService Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new ElectronicAddressService();
                }
                return instance;
            }
        }
        /// <summary>
        /// Built from the configured connection string the first time Instance is read.
        /// </summary>
        private SQLServerExtension sqlServerExtension { get; set; } = new SQLServerExtension(SystemConfig.Service.CConfigManager.DataBaseUrlConfig.PMSDataBaseUrl);
        public ElectronicAddressModel SearchElectronicAddress(string WorkStationName)
        {
            lock (sqlServerExtension)
            {
                // The name goes to the database as a parameter. A null name matches no row.
                var dataTable = sqlServerExtension.QueryTable("PMS_Sys_ElectronicAddress", "where WorkStationName = @WorkStationName", new SqlParameter("@WorkStationName", WorkStationName));
                // Runs inside the lock, so no other call on this instance uses the connection
                // before it is closed.
                sqlServerExtension.Disconnect();
                if (dataTable == null || dataTable.Rows.Count == 0)
                {
                    return null;
                }
                // Only the first matching row is used, and any duplicate work station rows are
                // ignored.
                return new ElectronicAddressModel(dataTable.Rows[0]);
            }
        }
    }
}
