/*
 * Holds one row of PMS_Sys_WareHouseRelation, built from a DataRow or from a whole DataTable. A
 * row has an integer ID, a name and ten relation text columns. WareHouseRelationService returns
 * these from its queries. All setters are private except Relation10's, which code outside the
 * class can also change.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace PmsSecondaryPackaging.WareHouse.Model
{
    /// <summary>
    /// 仓库关系
    /// </summary>
    public class WareHouseRelationModel
    {
        public int ID { get; private set; }

        /// <summary>
        /// 仓库名
        /// </summary>
        public string WareHouseName { get; private set; }

        /// <summary>
        /// 关系1
        /// </summary>
        public string Relation1 { get; private set; }

        /// <summary>
        /// 关系2
        /// </summary>
        public string Relation2 { get; private set; }

        /// <summary>
        /// 关系3
        /// </summary>
        public string Relation3 { get; private set; }

        /// <summary>
        /// 关系4
        /// </summary>
        public string Relation4 { get; private set; }

        /// <summary>
        /// 关系5
        /// </summary>
        public string Relation5 { get; private set; }

        /// <summary>
        /// 关系6
        /// </summary>
        public string Relation6 { get; private set; }

        /// <summary>
        /// 关系7
        /// </summary>
        public string Relation7 { get; private set; }

        /// <summary>
        /// 关系8
        /// </summary>
        public string Relation8 { get; private set; }

        /// <summary>
        /// 关系9
        /// </summary>
        public string Relation9 { get; private set; }

        /// <summary>
        /// 关系10
        /// </summary>
        public string Relation10 { get; set; }
        /// <summary>
        /// Leaves ID at 0 and every string null.
        /// </summary>
        public WareHouseRelationModel()
        { }

        /// <summary>
        /// Each named column must exist, or the DataRow indexer throws ArgumentException. NULL text
        /// columns become empty strings through DBNull's ToString.
        /// </summary>
        public WareHouseRelationModel(DataRow dataRow)
        {
            // A NULL ID reaches Convert.ToInt32 as DBNull and throws InvalidCastException, and
            // non-numeric text throws FormatException, so the row cannot be built.
            ID = Convert.ToInt32(dataRow["ID"]);
            WareHouseName = dataRow["WareHouseName"]?.ToString();
            Relation1 = dataRow["Relation1"]?.ToString();
            Relation2 = dataRow["Relation2"]?.ToString();
            Relation3 = dataRow["Relation3"]?.ToString();
            Relation4 = dataRow["Relation4"]?.ToString();
            Relation5 = dataRow["Relation5"]?.ToString();
            Relation6 = dataRow["Relation6"]?.ToString();
            Relation7 = dataRow["Relation7"]?.ToString();
            Relation8 = dataRow["Relation8"]?.ToString();
            Relation9 = dataRow["Relation9"]?.ToString();
            Relation10 = dataRow["Relation10"]?.ToString();
        }
        /// <summary>
        /// Returns null, not an empty list, for a null or empty table. Otherwise it returns one
        /// model per row, in table order.
        /// </summary>
        public static List<WareHouseRelationModel> ToList(DataTable dataTable)
        {
            if (dataTable == null || dataTable.Rows.Count == 0)
                return null;
            List<WareHouseRelationModel> wareHouseRelationList = new List<WareHouseRelationModel>();
            foreach (DataRow dataRow in dataTable.Rows)
            {
                wareHouseRelationList.Add(new WareHouseRelationModel(dataRow));
            }
            return wareHouseRelationList;
        }
    }
}
