/*
 * Passes code 65020 and true to the task-book base class. When a task step is operated, it marks
 * that step's warehouse location empty. Setting and termination add nothing to the base behaviour.
 */
using System.Collections.Generic;
using PmsSecondaryPackaging.Interface.Model.TaskBook;
using PmsSecondaryPackaging.Interface.Model.StepBook;
using PmsSecondaryPackaging.Interface.Model.Carrier;
using PmsSecondaryPackaging.TaskManager.TaskBookBehavior;
using PmsSecondaryPackaging.WareHouse.Service;

namespace PmsSecondaryPackaging.WareHouse.TaskBookBehavior
{
    /// <summary>
    /// （一楼至N楼空托盘接收任务）反馈到达OP20空盘位的反馈任务行为
    /// </summary>
    public class TaskBookBehavior_65020 : BaseTaskBookBehavior
    {
        public TaskBookBehavior_65020() : base(65020, true)
        { }

        public override bool TaskBookSetting(TaskDetailInfoModel taskDetailInfo, List<StepDetailInfoModel> taskStepInfoList, CarrierInfoModel carrierInfo)
        {
            return base.TaskBookSetting(taskDetailInfo, taskStepInfoList, carrierInfo);
        }

        public override bool TaskBookTermination(TaskDetailInfoModel taskDetailInfo, List<StepDetailInfoModel> taskStepInfoList, CarrierInfoModel carrierInfo)
        {
            return base.TaskBookTermination(taskDetailInfo, taskStepInfoList, carrierInfo);
        }

        public override bool TaskBookOperator(TaskDetailInfoModel taskDetailInfo, List<StepDetailInfoModel> taskStepInfoList, CarrierInfoModel carrierInfo)
        {
            // Finds the first step whose StepId equals the task's CurrentStepID and uses its
            // WareHouseID as the location code. SetWareHouseEmpty then writes Status = 2 to that
            // location. When no step matches, nothing is written, yet true is still returned.
            StepDetailInfoModel stepDetailInfo = taskStepInfoList.Find(t => t.StepId == taskDetailInfo.CurrentStepID);
            if (stepDetailInfo != null)
                WareHouseRecordService.Instance.SetWareHouseEmpty(stepDetailInfo.WareHouseID);
            return true;
        }
    }
}
