using System;

namespace PmsSecondaryPackaging.Interface.Model.StepBook
{
    /// <summary>
    /// 子任务详细信息模型
    /// </summary>
    public class StepDetailInfoModel
    {
        /// <summary>
        /// 子任务ID
        /// </summary>
        public string TaskID { get; set; } = "";

        /// <summary>
        /// 工步ID
        /// </summary>
        public int StepId { get; set; }

        /// <summary>
        /// 工位ID
        /// </summary>
        public int StationID { get; set; }

        /// <summary>
        /// 行为名
        /// </summary>
        public string SystemStepState { get; set; } = "";

        /// <summary>
        /// AGV行为模式ID
        /// </summary>
        public int AgvBehavior { get; set; }

        /// <summary>
        /// PMS行为编号
        /// </summary>
        public int PmsBehavior { get; set; }

        /// <summary>
        /// 仓库ID
        /// </summary>
        public string WareHouseID { get; set; } = "";

        /// <summary>
        /// 开始时间
        /// </summary>
        public DateTime StartTime { get; set; }

        /// <summary>
        /// 完成时间
        /// </summary>
        public DateTime ActualEndTime { get; set; }

        /// <summary>
        /// 无参构造
        /// </summary>
        public StepDetailInfoModel() { }
    }
}
