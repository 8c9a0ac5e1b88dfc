namespace PmsSecondaryPackaging.Interface.Model.WareHouse
{
    /// <summary>
    /// 仓库信息模型
    /// </summary>
    public class WareHouseInfoModel
    {
        /// <summary>
        /// 仓库ID(SystemStep表中WarehouseID字段)
        /// </summary>
        public string WareHouseID { get; set; }

        /// <summary>
        /// 仓库名称
        /// </summary>
        public string WareHouseName { get; set; }

        /// <summary>
        /// 仓库对应工位ID
        /// </summary>
        public int StationID { get; set; }
    }
}
