using System;

namespace PmsSecondaryPackaging.Interface.Model.TaskBook
{
    /// <summary>
    /// 子任务详细信息模型
    /// </summary>
    public class TaskDetailInfoModel
    {
        /// <summary>
        /// 任务ID
        /// </summary>
        public string TaskID { get; set; }

        /// <summary>
        /// 父任务ID
        /// </summary>
        public string ParentTaskID { get; set; }

        /// <summary>
        /// 装备AGV编号
        /// </summary>
        public int Carrier { get; set; }

        /// <summary>
        /// 装备类型
        /// </summary>
        public string CarrierType { get; set; }

        /// <summary>
        /// 任务优先级
        /// </summary>
        public int Priority { get; set; }

        /// <summary>
        /// 任务状态
        /// </summary>
        public string TaskState { get; set; }

        /// <summary>
        /// 当前工步ID
        /// </summary>
        public int CurrentStepID { get; set; }

        /// <summary>
        /// 任务提报
        /// </summary>
        public string TaskBook { get; set; }

        /// <summary>
        /// 任务经过的仓库
        /// </summary>
        public string AllWarehouse { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime CreateTime { get; set; }

        /// <summary>
        /// 开始时间
        /// </summary>
        public DateTime StartTime { get; set; }

        /// <summary>
        /// 完成时间
        /// </summary>
        public DateTime ActualEndTime { get; set; }
    }
}
