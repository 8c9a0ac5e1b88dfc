/*
 * Works like behaviour 65020 but under code 65021, and operating a step marks its warehouse
 * location full instead of empty. Setting and termination add nothing to the base behaviour.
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
    /// （一楼至N楼满托盘上架任务）反馈到达OP20电池接驳位的反馈任务行为
    /// </summary>
    public class TaskBookBehavior_65021 : BaseTaskBookBehavior
    {
        public TaskBookBehavior_65021() : base(65021, true)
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
            // Finds the first step whose StepId equals the task's CurrentStepID and passes its
            // WareHouseID as the location code, so SetWareHouseFull writes Status = 1 there. A
            // missing step writes nothing but still returns true, and a null step list throws.
            StepDetailInfoModel stepDetailInfo = taskStepInfoList.Find(t => t.StepId == taskDetailInfo.CurrentStepID);
            if (stepDetailInfo != null)
                WareHouseRecordService.Instance.SetWareHouseFull(stepDetailInfo.WareHouseID);
            return true;
        }
    }
}
