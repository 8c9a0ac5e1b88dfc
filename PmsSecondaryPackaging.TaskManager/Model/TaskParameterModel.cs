/*
 * Carries everything a carrier worker needs to run one behaviour code: the code, the behaviour
 * info to report back, the task, its steps and the carrier. The manager fills in all of these
 * before the model is queued.
 */
using PmsSecondaryPackaging.Interface.Model.Carrier;
using PmsSecondaryPackaging.Interface.Model.StepBook;
using PmsSecondaryPackaging.Interface.Model.TaskBook;
using System.Collections.Generic;

namespace PmsSecondaryPackaging.TaskManager.Model
{

    /// <summary>
    /// 行为码处理参数类
    /// </summary>
    public class TaskParameterModel
    {
        /// <summary>
        /// Copied from the behaviour info's code. It is used to find the registered behaviour and
        /// to spot duplicates already in a carrier's queue.
        /// </summary>
        public int CustomBehaviorCode { get; set; }

        /// <summary>
        /// 任务详细信息
        /// </summary>
        public TaskDetailInfoModel TaskDetailInfo { get; set; }
        /// <summary>
        /// 任务步骤信息
        /// </summary>
        public List<StepDetailInfoModel> TaskStepInfoList { get; set; }
        /// <summary>
        /// 小车信息
        /// </summary>
        public CarrierInfoModel CarrierInfo { get; set; }
        /// <summary>
        /// 行为码信息
        /// </summary>
        public TaskBookBehaviorInfoModel TaskBookBehaviorInfo { get; set; }
    }
}
