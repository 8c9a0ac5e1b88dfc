/*
 * Holds one warehouse record. This covers its ID, name, status, group, the station number it
 * belongs to plus up to three related stations, region, material, type, update time and ten spare
 * strings. The type is [Serializable] and, unlike TemplateInfo and WarehouseGroupInfo, does not
 * generate an ID. WareHouseID therefore starts empty and must be supplied by the caller.
 * IWarehouseInfo reads and writes these objects, including lookup by StationID through
 * GetModelByStation.
 */
using System;
namespace Pms.DataLibrary.Models {
    /// <summary>
    /// 仓库信息
    /// </summary>
    [Serializable]
    public class WarehouseInfo {
        #region Member variables		
        /// <summary>
        /// Exposed through the WarehouseType property at the end of the class, whose casing differs
        /// from the WareHouse prefix of the other properties.
        /// </summary>
        private string _warehousetype = "";         //仓库类型
        /// <summary>
        /// UpdateTime is DateTime?, the only nullable timestamp among these models, so an unset
        /// time is null rather than DateTime.MinValue.
        /// </summary>
        private DateTime? _updatetime;              //更新时间

        /// <summary>
        /// WareHouseID has no generated default, and an empty string marks an unset ID.
        /// IWarehouseInfo.Exists, GetModel and DeleteBoth all take this string.
        /// </summary>
        private string _warehouseid = "";           //仓库ID
        private string _warehousename = "";         //仓库
        /// <summary>
        /// Status is a string, not a bool or int, so any text can be stored, and the class does not
        /// restrict it to the two values named in the field comment.
        /// </summary>
        private string _warehousestatus = "";       //仓库状态 0 禁用 1 启用
        private string _groupid = "";               //仓库组ID
        /// <summary>
        /// StationID defaults to 0, and IWarehouseInfo.GetModelByStation looks a warehouse up by
        /// this int.
        /// </summary>
        private int _stationid = 0;                 //站号
        /// <summary>
        /// The three related station numbers are independent ints, each 0 until set. A record can
        /// therefore carry none to three relations without any count field.
        /// </summary>
        private int _relationstationid1 = 0;        //关联站号1
        private int _relationstationid2 = 0;        //关联站号2
        private int _relationstationid3 = 0;        //关联站号3
        /// <summary>
        /// RegionID and MaterialID start as empty strings and are stored without validation.
        /// </summary>
        private string _regionid = "";              //区域ID
        private string _materialid = "";            //物料ID
        /// <summary>
        /// Ten reserved strings, all empty by default and unused by the class.
        /// </summary>
        private string _reserved1 = "";             //预留字段1
        private string _reserved2 = "";             //预留字段2
        private string _reserved3 = "";             //预留字段3
        private string _reserved4 = "";             //预留字段4
        private string _reserved5 = "";             //预留字段5
        private string _reserved6 = "";             //预留字段6
        private string _reserved7 = "";             //预留字段7
        private string _reserved8 = "";             //预留字段8
        private string _reserved9 = "";             //预留字段9
        private string _reserved10 = "";            //预留字段10
        #endregion Member variables

        /// <summary>
        /// WareHouseID
        /// </summary>
        public string WareHouseID {
            get { return _warehouseid; }
            set { _warehouseid = value; }
        }
        /// <summary>
        /// WareHouseName
        /// </summary>
        public string WareHouseName {
            get { return _warehousename; }
            set { _warehousename = value; }
        }
        /// <summary>
        /// WareHouseStatus
        /// </summary>
        public string WareHouseStatus {
            get { return _warehousestatus; }
            set { _warehousestatus = value; }
        }
        /// <summary>
        /// GroupId
        /// </summary>
        public string GroupId {
            get { return _groupid; }
            set { _groupid = value; }
        }
        /// <summary>
        /// StationID
        /// </summary>
        public int StationID {
            get { return _stationid; }
            set { _stationid = value; }
        }
        /// <summary>
        /// RelationStationID1
        /// </summary>
        public int RelationStationID1 {
            get { return _relationstationid1; }
            set { _relationstationid1 = value; }
        }
        /// <summary>
        /// RelationStationID2
        /// </summary>
        public int RelationStationID2 {
            get { return _relationstationid2; }
            set { _relationstationid2 = value; }
        }
        /// <summary>
        /// RelationStationID3
        /// </summary>
        public int RelationStationID3 {
            get { return _relationstationid3; }
            set { _relationstationid3 = value; }
        }
        /// <summary>
        /// RegionID
        /// </summary>
        public string RegionID {
            get { return _regionid; }
            set { _regionid = value; }
        }
        /// <summary>
        /// MaterialID
        /// </summary>
        public string MaterialID {
            get { return _materialid; }
            set { _materialid = value; }
        }
        /// <summary>
        /// UpdateTime
        /// </summary>
        public DateTime? UpdateTime {
            get { return _updatetime; }
            set { _updatetime = value; }
        }

        /// <summary>
        /// reserved1
        /// </summary>
        public string reserved1 {
            get { return _reserved1; }
            set { _reserved1 = value; }
        }
        /// <summary>
        /// reserved2
        /// </summary>
        public string reserved2 {
            get { return _reserved2; }
            set { _reserved2 = value; }
        }
        /// <summary>
        /// reserved3
        /// </summary>
        public string reserved3 {
            get { return _reserved3; }
            set { _reserved3 = value; }
        }
        /// <summary>
        /// reserved4
        /// </summary>
        public string reserved4 {
            get { return _reserved4; }
            set { _reserved4 = value; }
        }
        /// <summary>
        /// reserved5
        /// </summary>
        public string reserved5 {
            get { return _reserved5; }
            set { _reserved5 = value; }
        }
        /// <summary>
        /// reserved6
        /// </summary>
        public string reserved6 {
            get { return _reserved6; }
            set { _reserved6 = value; }
        }
        /// <summary>
        /// reserved7
        /// </summary>
        public string reserved7 {
            get { return _reserved7; }
            set { _reserved7 = value; }
        }
        /// <summary>
        /// reserved8
        /// </summary>
        public string reserved8 {
            get { return _reserved8; }
            set { _reserved8 = value; }
        }
        /// <summary>
        /// reserved9
        /// </summary>
        public string reserved9 {
            get { return _reserved9; }
            set { _reserved9 = value; }
        }
        /// <summary>
        /// reserved10
        /// </summary>
        public string reserved10 {
            get { return _reserved10; }
            set { _reserved10 = value; }
        }
        /// <summary>
        /// 仓库类型
        /// </summary>
        public string WarehouseType {
            get { return _warehousetype; }
            set { _warehousetype = value; }
        }
    }
}
