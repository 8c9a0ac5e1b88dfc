/*
 * Holds one row of PMS_Sys_ElectronicBase, describing how to reach one PLC: its name, IP, port and
 * protocol. ElectronicBaseBusiness uses it to build its client, and the PLCName links it to
 * monitor and address rows.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace PmsSecondaryPackaging.Electronic.Model
{
    public class ElectronicBaseModel
    {
        public int ID { get; private set; }
        public string PLCName { get; private set; }
        public string IpAddress { get; private set; }
        public int Port { get; private set; }
        public EnumType.ProtocolTypeEnum ProtocolType { get; private set; }
        public string Attribute1 { get; private set; }
        public string Attribute2 { get; private set; }
        public string Attribute3 { get; private set; }
        public ElectronicBaseModel() { }
        public ElectronicBaseModel(DataRow dataRow)
        {
            ID = Convert.ToInt32(dataRow["ID"]);
            PLCName = dataRow["PLCName"]?.ToString();
            IpAddress = dataRow["IpAddress"]?.ToString();
            // Convert.ToInt32 throws on a DBNull port.
            Port = Convert.ToInt32(dataRow["Port"]);
            // The cast is not range-checked. A number outside 1 to 5 becomes an enum value that
            // ProtocolTypeChoice matches to no case.
            ProtocolType = (EnumType.ProtocolTypeEnum)Convert.ToInt32(dataRow["ProtocolType"]);
            Attribute1 = dataRow["Attribute1"]?.ToString();
            Attribute2 = dataRow["Attribute2"]?.ToString();
            Attribute3 = dataRow["Attribute3"]?.ToString();
        }
        /// <summary>
        /// Gives null, not an empty list, when there are no rows.
        /// </summary>
        public static List<ElectronicBaseModel> ToList(DataTable dataTable)
        {
            if (dataTable == null || dataTable.Rows.Count == 0) { return null; }
            List<ElectronicBaseModel> ElectronicBaseModelList = new List<ElectronicBaseModel>();
            foreach (DataRow row in dataTable.Rows)
            {
                ElectronicBaseModelList.Add(new ElectronicBaseModel(row));
            }
            return ElectronicBaseModelList;
        }
    }
}
