namespace PmsSecondaryPackaging.Interface.Model.StepBook
{
    /// <summary>
    /// 工步仓库修改信息模型
    /// </summary>
    public class StepUpdateWareHouseInfoModel
    {
        /// <summary>
        /// 任务ID
        /// </summary>
        public string TaskID { get; set; } = "";

        /// <summary>
        /// 工步ID
        /// </summary>
        public int StepID { get; set; }

        /// <summary>
        /// 仓库标识
        /// </summary>
        public string WarehouseId { get; set; }

        /// <summary>
        /// 含参构造
        /// </summary>
        /// <param name="TaskID"></param>
        /// <param name="StepID"></param>
        /// <param name="WarehouseId"></param>
        public StepUpdateWareHouseInfoModel(string TaskID, int StepID, string WarehouseId)
        {
            // There is no parameterless constructor, so this is the only way to build the model.
            this.TaskID = TaskID;
            this.StepID = StepID;
            // WarehouseId has no default and is stored as passed, null included.
            this.WarehouseId = WarehouseId;
        }
    }
}
