/*
 * Holds one row of PMS_Sys_WareHouseMonitor, the configuration the listener runs on.
 * MonitorCondition is the condition for the listener's query of PMS_Sys_WareHouse. BeforeMonitor
 * is evaluated as an expression over symbol a, the stored copy of a location, and AfterMonitor
 * over symbol b, the fresh row. The callback also receives the whole model. All properties are
 * get-only, so values fixed in the constructor stay the same while listener tasks read them.
 */
using System.Collections.Generic;
using System.Data;

namespace PmsSecondaryPackaging.WareHouse.Model
{
    /// <summary>
    /// 仓库监控
    /// </summary>
    public class WareHouseMonitorModel
    {
        /// <summary>
        /// 编号
        /// </summary>
        public string ID { get;}

        /// <summary>
        /// 类型
        /// </summary>
        public string MonitorType { get; }

        /// <summary>
        /// 监控前值
        /// </summary>
        public string BeforeMonitor { get;}

        /// <summary>
        /// 监控后值
        /// </summary>
        public string AfterMonitor { get;}

        /// <summary>
        /// 监控条件
        /// </summary>
        public string MonitorCondition { get; }

        /// <summary>
        /// 信息1
        /// </summary>
        public string Attribute1 { get; }
        /// <summary>
        /// 信息2
        /// </summary>
        public string Attribute2 { get; }
        /// <summary>
        /// 信息3
        /// </summary>
        public string Attribute3 { get; }
        /// <summary>
        /// 信息4
        /// </summary>
        public string Attribute4 { get; }
        /// <summary>
        /// 信息5
        /// </summary>
        public string Attribute5 { get; }
        /// <summary>
        /// 信息6
        /// </summary>
        public string Attribute6 { get; }
        /// <summary>
        /// 信息7
        /// </summary>
        public string Attribute7 { get; }
        /// <summary>
        /// 信息8
        /// </summary>
        public string Attribute8 { get; }
        /// <summary>
        /// 信息9
        /// </summary>
        public string Attribute9 { get; }
        /// <summary>
        /// 信息10
        /// </summary>
        public string Attribute10 { get; }

        /// <summary>
        /// Leaves every property null, since get-only properties can only be set in a constructor.
        /// </summary>
        public WareHouseMonitorModel()
        { }

        /// <summary>
        /// Each named column must exist in the table, or the indexer throws ArgumentException. A
        /// NULL column becomes an empty string through DBNull's ToString, so an unset BeforeMonitor
        /// or AfterMonitor reaches the expression compiler as empty text, not null.
        /// </summary>
        public WareHouseMonitorModel(DataRow dataRow)
        {
            ID = (dataRow["ID"])?.ToString();
            MonitorType = (dataRow["MonitorType"])?.ToString();
            BeforeMonitor = (dataRow["BeforeMonitor"])?.ToString();
            AfterMonitor = (dataRow["AfterMonitor"])?.ToString();
            MonitorCondition = (dataRow["MonitorCondition"])?.ToString();
            Attribute1 = (dataRow["Attribute1"])?.ToString();
            Attribute2 = (dataRow["Attribute2"])?.ToString();
            Attribute3 = (dataRow["Attribute3"])?.ToString();
            Attribute4 = (dataRow["Attribute4"])?.ToString();
            Attribute5 = (dataRow["Attribute5"])?.ToString();
            Attribute6 = (dataRow["Attribute6"])?.ToString();
            Attribute7 = (dataRow["Attribute7"])?.ToString();
            Attribute8 = (dataRow["Attribute8"])?.ToString();
            Attribute9 = (dataRow["Attribute9"])?.ToString();
            Attribute10 = (dataRow["Attribute10"])?.ToString();
        }

        /// <summary>
        /// Returns null, not an empty list, for a null or empty table. Otherwise it returns one
        /// model per row, and the listener turns each into its own polling task.
        /// </summary>
        public static List<WareHouseMonitorModel> ToList(DataTable dataTable)
        {
            if (dataTable == null || dataTable.Rows.Count == 0)
                return null;
            List<WareHouseMonitorModel> wareHouseMonitorList = new List<WareHouseMonitorModel>();
            foreach (DataRow dataRow in dataTable.Rows)
            {
                wareHouseMonitorList.Add(new WareHouseMonitorModel(dataRow));
            }
            return wareHouseMonitorList;
        }
    }
}
