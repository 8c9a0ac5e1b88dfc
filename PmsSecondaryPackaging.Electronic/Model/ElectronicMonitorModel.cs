/*
 * Holds one row of PMS_Sys_ElectronicMonitor: a bit address on a named PLC, and whether its rising
 * or falling edge should be reported. Unlike the other models, its setters are public. The poll
 * loop in ElectronicBaseBusiness writes each new read into Value, and the same object is passed to
 * the status-update handler.
 */
using PmsSecondaryPackaging.Electronic.EnumType;
using System;
using System.Collections.Generic;
using System.Data;

namespace PmsSecondaryPackaging.Electronic.Model
{
    public class ElectronicMonitorModel
    {
        public int ID { get; set; }
        public string PLCName { get; set; }
        public MonitorTypeEnum MonitorType { get; set; }
        public string Address { get; set; }
        /// <summary>
        /// Not loaded from the row. It starts false, so a rising edge can fire on the first poll
        /// but a falling edge cannot.
        /// </summary>
        public bool Value { get; set; } = false;
        public string Attribute1 { get; set; }
        public string Attribute2 { get; set; }
        public string Attribute3 { get; set; }
        public string Attribute4 { get; set; }
        public string Attribute5 { get; set; }
        public string Attribute6 { get; set; }
        public string Attribute7 { get; set; }
        public string Attribute8 { get; set; }
        public string Attribute9 { get; set; }
        public string Attribute10 { get; set; }
        public ElectronicMonitorModel() { }
        public ElectronicMonitorModel(DataRow dataRow) 
        {
            ID = Convert.ToInt32(dataRow["ID"]);
            PLCName = dataRow["PLCName"]?.ToString();
            // Not range-checked. SpecificValue and any other number are polled and recorded but
            // never call the handler.
            MonitorType = (MonitorTypeEnum)Convert.ToInt32(dataRow["MonitorType"]);
            Address = dataRow["Address"]?.ToString();
            Attribute1 = dataRow["Attribute1"]?.ToString();
            Attribute2 = dataRow["Attribute2"]?.ToString();
            Attribute3 = dataRow["Attribute3"]?.ToString();
            Attribute4 = dataRow["Attribute4"]?.ToString();
            Attribute5 = dataRow["Attribute5"]?.ToString();
            Attribute6 = dataRow["Attribute6"]?.ToString();
            Attribute7 = dataRow["Attribute7"]?.ToString();
            Attribute8 = dataRow["Attribute8"]?.ToString();
            Attribute9 = dataRow["Attribute9"]?.ToString();
            Attribute10 = dataRow["Attribute10"]?.ToString();
        }
        /// <summary>
        /// Gives null, not an empty list, when there are no rows, and the manager then passes null
        /// lists to each PLC.
        /// </summary>
        public static List<ElectronicMonitorModel> ToList(DataTable dataTable)
        {
            if (dataTable == null || dataTable.Rows.Count == 0) { return null; }
            List<ElectronicMonitorModel> ElectronicMonitorModelList = new List<ElectronicMonitorModel>();
            foreach (DataRow row in dataTable.Rows)
            {
                ElectronicMonitorModelList.Add(new ElectronicMonitorModel(row));
            }
            return ElectronicMonitorModelList;
        }
    }
}
