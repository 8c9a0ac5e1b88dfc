/*
 * Holds one row of PMS_Sys_ElectronicBehavior. It ties a task book behavior number to an address
 * property name, a direction and a bool that ElectronicTaskBookBehavior writes to the PLC or
 * expects to read from it.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace PmsSecondaryPackaging.Electronic.Model
{
    public class ElectronicBehaviorModel
    {
        public int ID { get; private set; }
        public int TaskBookBehavior { get; private set; }
        /// <summary>
        /// Holds the name of an ElectronicAddressModel property, such as "Address3", not a PLC
        /// address itself.
        /// </summary>
        public string Address { get; private set; }
        public EnumType.DirectionTypeEnum Direction { get; private set; }
        public bool Value { get; private set; }
        public string Attribute1 { get; private set; }
        public string Attribute2 { get; private set; }
        public string Attribute3 { get; private set; }
        public ElectronicBehaviorModel() { }
        public ElectronicBehaviorModel(DataRow dataRow) 
        {
            ID = Convert.ToInt32(dataRow["ID"]);
            TaskBookBehavior = Convert.ToInt32(dataRow["TaskBookBehavior"]);
            Address = dataRow["Address"]?.ToString();
            // Not range-checked. A value other than 1 or 2 reaches the default branch in
            // TaskBookOperator, which passes.
            Direction = (EnumType.DirectionTypeEnum)Convert.ToInt32(dataRow["Direction"]);
            // Accepts a bit column or a number, where 0 means false. DBNull throws.
            Value = Convert.ToBoolean(dataRow["Value"]);
            Attribute1 = dataRow["Attribute1"]?.ToString();
            Attribute2 = dataRow["Attribute2"]?.ToString();
            Attribute3 = dataRow["Attribute3"]?.ToString();
        }
        /// <summary>
        /// Gives null, not an empty list, when there are no rows.
        /// </summary>
        public static List<ElectronicBehaviorModel> ToList(DataTable dataTable)
        {
            if (dataTable == null || dataTable.Rows.Count == 0) { return null; }
            List<ElectronicBehaviorModel> ElectronicBehaviorModelList = new List<ElectronicBehaviorModel>();
            foreach (DataRow row in dataTable.Rows)
            {
                ElectronicBehaviorModelList.Add(new ElectronicBehaviorModel(row));
            }
            return ElectronicBehaviorModelList;
        }
    }
}
