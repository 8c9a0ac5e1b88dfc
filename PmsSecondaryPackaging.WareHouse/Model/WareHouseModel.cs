/*
 * Holds one row of PMS_Sys_WareHouse as an object, built from a DataRow or from a whole DataTable.
 * The setters are private, so after construction only UpdateWareHouseModel changes an instance.
 * The listener relies on this to keep one stored copy per location and refresh it in place after
 * each poll. The services return instances of this class from their queries.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace PmsSecondaryPackaging.WareHouse.Model
{
    /// <summary>
    /// 仓库信息
    /// </summary>
    public class WareHouseModel
    {
        /// <summary>
        /// 托盘编号
        /// </summary>
        public string WareHouseCode { get; private set; }

        /// <summary>
        /// 库位编号
        /// </summary>
        public string LocationCode { get; private set; }

        /// <summary>
        /// 区域
        /// </summary>
        public string Area { get; private set; }

        /// <summary>
        /// 状态
        /// </summary>
        public int Status { get; private set; }

        /// <summary>
        /// 行
        /// </summary>
        public int RowIndex { get; private set; }

        /// <summary>
        /// 列
        /// </summary>
        public int ColumnIndex { get; private set; }

        /// <summary>
        /// 信息1
        /// </summary>
        public string Attribute1 { get; private set; }
        /// <summary>
        /// 信息2
        /// </summary>
        public string Attribute2 { get; private set; }
        /// <summary>
        /// 信息3
        /// </summary>
        public string Attribute3 { get; private set; }
        /// <summary>
        /// 信息4
        /// </summary>
        public string Attribute4 { get; private set; }
        /// <summary>
        /// 信息5
        /// </summary>
        public string Attribute5 { get; private set; }
        /// <summary>
        /// 信息6
        /// </summary>
        public string Attribute6 { get; private set; }
        /// <summary>
        /// 信息7
        /// </summary>
        public string Attribute7 { get; private set; }
        /// <summary>
        /// 信息8
        /// </summary>
        public string Attribute8 { get; private set; }
        /// <summary>
        /// 信息9
        /// </summary>
        public string Attribute9 { get; private set; }
        /// <summary>
        /// 信息10
        /// </summary>
        public string Attribute10 { get; private set; }

        /// <summary>
        /// Leaves the string fields null and the int fields at 0.
        /// </summary>
        public WareHouseModel()
        { }

        /// <summary>
        /// Every named column must exist in the row's table, or the DataRow indexer throws
        /// ArgumentException. A database NULL arrives as DBNull, which is not null, so ?. does not
        /// skip it, and its ToString gives an empty string. A NULL text column therefore becomes an
        /// empty string.
        /// </summary>
        public WareHouseModel(DataRow dataRow)
        {
            WareHouseCode = dataRow["WareHouseCode"]?.ToString();
            LocationCode = dataRow["LocationCode"]?.ToString();
            Area = dataRow["Area"]?.ToString();
            // Convert.ToInt32 accepts numeric values and numeric text. A NULL in Status, RowIndex
            // or ColumnIndex throws InvalidCastException, and non-numeric text throws
            // FormatException, either of which aborts the whole row.
            Status = Convert.ToInt32(dataRow["Status"] );
            RowIndex = Convert.ToInt32(dataRow["RowIndex"]);
            ColumnIndex = Convert.ToInt32(dataRow["ColumnIndex"]);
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
        /// Copies every field from the given model, LocationCode included. The listener calls this
        /// only with a row whose LocationCode already matched, so the key does not change. The
        /// argument must not be null.
        /// </summary>
        public void UpdateWareHouseModel(WareHouseModel wareHouseModel)
        {
            WareHouseCode = wareHouseModel.WareHouseCode;
            LocationCode = wareHouseModel.LocationCode;
            Area = wareHouseModel.Area;
            Status = wareHouseModel.Status;
            RowIndex = wareHouseModel.RowIndex;
            ColumnIndex = wareHouseModel.ColumnIndex;
            Attribute1 = wareHouseModel.Attribute1;
            Attribute2 = wareHouseModel.Attribute2;
            Attribute3 = wareHouseModel.Attribute3;
            Attribute4 = wareHouseModel.Attribute4;
            Attribute5 = wareHouseModel.Attribute5;
            Attribute6 = wareHouseModel.Attribute6;
            Attribute7 = wareHouseModel.Attribute7;
            Attribute8 = wareHouseModel.Attribute8;
            Attribute9 = wareHouseModel.Attribute9;
            Attribute10 = wareHouseModel.Attribute10;
        }

        /// <summary>
        /// Returns null, not an empty list, for a null or empty table, so callers must test for
        /// null. Otherwise it returns one model per row, in table order.
        /// </summary>
        public static List<WareHouseModel> ToList(DataTable dataTable)
        {
            if (dataTable == null || dataTable.Rows.Count == 0)
                return null;
            List<WareHouseModel> wareHouseList = new List<WareHouseModel>();
            foreach (DataRow dataRow in dataTable.Rows)
            {
                wareHouseList.Add(new WareHouseModel(dataRow));
            }
            return wareHouseList;
        }
    }
}
