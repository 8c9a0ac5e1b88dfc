/*
 * Reads warehouse relation rows from PMS_Sys_WareHouseRelation, either by a raw condition or by
 * warehouse name. One instance is created on the first access to Instance. Each call locks the
 * service's SQL connection object, queries, disconnects and maps the result to
 * WareHouseRelationModel, returning null when nothing matches.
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

namespace PmsSecondaryPackaging.WareHouse.Service
{
    public class WareHouseRelationService
    {
        private static WareHouseRelationService instance;
        public static WareHouseRelationService Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new WareHouseRelationService();
                }
                return instance;
            }
        }
        private SQLServerExtension sqlServerExtension { get; set; } = new SQLServerExtension(CConfigManager.DataBaseUrlConfig.PMSDataBaseUrl);

        /// <summary>
        /// 检索仓库关系信息
        /// </summary>
        /// <returns></returns>
        public List<WareHouseRelationModel> SearchWareHouseRelationByCondition(string Condition = "")
        {
            // Condition defaults to an empty string and is passed to QueryTable as raw text.
            lock (sqlServerExtension)
            {
                DataTable dataTable = sqlServerExtension.QueryTable("PMS_Sys_WareHouseRelation", Condition);
                sqlServerExtension.Disconnect();
                if (dataTable == null || dataTable.Rows.Count == 0)
                    return null;
                // The table is known to be non-empty here, so ToList returns a list.
                return WareHouseRelationModel.ToList(dataTable);
            }
        }

        /// <summary>
        /// 检索仓库关系信息
        /// </summary>
        /// <returns></returns>
        public WareHouseRelationModel SearchWareHouseRelation(string WareHouseName)
        {
            lock (sqlServerExtension)
            {
                // The name goes to the database as a parameter.
                DataTable dataTable = sqlServerExtension.QueryTable("PMS_Sys_WareHouseRelation", "where WareHouseName = @WareHouseName", new SqlParameter("@WareHouseName", WareHouseName));
                sqlServerExtension.Disconnect();
                if (dataTable == null || dataTable.Rows.Count == 0)
                    return null;
                // Only the first matching row is used, and any further rows with the same name are
                // ignored.
                return new WareHouseRelationModel(dataTable.Rows[0]);
            }
        }
    }
}
