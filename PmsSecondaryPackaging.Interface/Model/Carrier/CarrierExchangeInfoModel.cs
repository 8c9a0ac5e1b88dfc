namespace PmsSecondaryPackaging.Interface.Model.Carrier
{
    /// <summary>
    /// 专机换电信息模型
    /// </summary>
    public class CarrierExchangeInfoModel
    {
        /// <summary>
        /// 任务ID（是前置任务为了避免使原任务继续执行改为挂起状态）
        /// </summary>
        public string TaskID { get; set; } = "";

        /// <summary>
        /// 被代替的AGV编号
        /// </summary>
        public string AgvID { get; set; } = "";

        /// <summary>
        /// 无参构造
        /// </summary>
        public CarrierExchangeInfoModel() { }

        /// <summary>
        /// 含参构造
        /// </summary>
        /// <param name="TaskID"></param>
        /// <param name="AgvID"></param>
        public CarrierExchangeInfoModel(string TaskID, string AgvID)
        {
            // AgvID is a string here, though other models carry the AGV number as int.
            this.TaskID = TaskID;
            // Both fields default to empty strings, so the parameterless constructor sends ""
            // rather than null.
            this.AgvID = AgvID;
        }
    }
}
