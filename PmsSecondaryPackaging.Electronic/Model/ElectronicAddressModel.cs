/*
 * Holds one row of PMS_Sys_ElectronicAddress: a work station, the PLC it belongs to, and up to ten
 * address strings. ElectronicTaskBookBehavior picks one of these properties by name through
 * reflection. So the property names Address1 to Address10 are the values a behavior row's Address
 * column refers to.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace PmsSecondaryPackaging.Electronic.Model
{
    public class ElectronicAddressModel
    {
        public int ID { get; private set; }
        public string WorkStationName { get; private set; }
        public string PLCName { get; private set; }
        public string Address1 { get; private set; }
        public string Address2 { get; private set; }
        public string Address3 { get; private set; }
        public string Address4 { get; private set; }
        public string Address5 { get; private set; }
        public string Address6 { get; private set; }
        public string Address7 { get; private set; }
        public string Address8 { get; private set; }
        public string Address9 { get; private set; }
        public string Address10 { get; private set; }
        public ElectronicAddressModel() { }
        /// <summary>
        /// Columns are read by name, so a missing column throws. A DBNull cell becomes an empty
        /// string through ToString, not null. That is why empty address slots arrive as "".
        /// </summary>
        public ElectronicAddressModel(DataRow dataRow)
        {
            // Convert.ToInt32 throws on DBNull, so every row needs an ID.
            ID = Convert.ToInt32(dataRow["ID"]);
            WorkStationName = dataRow["WorkStationName"]?.ToString();
            Address1 = dataRow["Address1"]?.ToString();
            Address2 = dataRow["Address2"]?.ToString();
            Address3 = dataRow["Address3"]?.ToString();
            Address4 = dataRow["Address4"]?.ToString();
            Address5 = dataRow["Address5"]?.ToString();
            Address6 = dataRow["Address6"]?.ToString();
            Address7 = dataRow["Address7"]?.ToString();
            Address8 = dataRow["Address8"]?.ToString();
            Address9 = dataRow["Address9"]?.ToString();
            Address10 = dataRow["Address10"]?.ToString();
            PLCName = dataRow["PLCName"]?.ToString();
        }
        /// <summary>
        /// Gives null rather than an empty list for a null or empty table, so callers must check
        /// for null.
        /// </summary>
        public static List<ElectronicAddressModel> ToList(DataTable dataTable)
        {
            if (dataTable == null || dataTable.Rows.Count == 0) { return null; }
            List<ElectronicAddressModel> ElectronicAddressModelList = new List<ElectronicAddressModel>();
            foreach (DataRow row in dataTable.Rows)
            {
                ElectronicAddressModelList.Add(new ElectronicAddressModel(row));
            }
            return ElectronicAddressModelList;
        }
    }
}
