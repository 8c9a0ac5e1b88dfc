/*
 * Dispatches a behaviour code to the behaviour registered for it, held in a static table shared by
 * every service instance, so all carrier workers see the same behaviours. Behaviours add
 * themselves from their own constructors. Each of the three checks first refuses when the carrier
 * is offline and the system is not a simulator. When no behaviour is found, each falls back to a
 * default: go ahead for the precondition, do not end for termination, and done for the operator.
 */
using PmsSecondaryPackaging.Interface.Model.Carrier;
using PmsSecondaryPackaging.Interface.Model.TaskBook;
using PmsSecondaryPackaging.SystemConfig.Service;
using PmsSecondaryPackaging.TaskManager.TaskBookBehavior;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace PmsSecondaryPackaging.TaskManager.Service
{
    /// <summary>
    /// 处理任务行为服务
    /// </summary>
    public class TaskBookBehaviorService
    {
        /// <summary>
        /// 储存任务信息集合
        /// </summary>
        private static Dictionary<int, BaseTaskBookBehavior> TaskBookEventDic { get; set; } = new Dictionary<int, BaseTaskBookBehavior>();

        /// <summary>
        /// 构造函数
        /// </summary>
        public TaskBookBehaviorService()
        {
        }

        /// <summary>
        /// 新增一个任务
        /// </summary>
        /// <param name="CustomBehaviorCode"></param>
        /// <param name="TaskBookBehavior"></param>
        public static void AddTaskBookEvent(int CustomBehaviorCode, BaseTaskBookBehavior TaskBookBehavior)
        {
            // The static registry starts empty, and the checks below treat an empty one as
            // having no behaviour for any code.
            if (TaskBookEventDic == null)
            {
                TaskBookEventDic = new Dictionary<int, BaseTaskBookBehavior>();
            }
            // Dictionary.Add throws for a code that is already registered, so each code can belong
            // to only one behaviour.
            TaskBookEventDic.Add(CustomBehaviorCode, TaskBookBehavior);
        }

        /// <summary>
        /// 判定前置条件
        /// </summary>
        /// <returns></returns>
        public bool TaskBookSetting(int CustomBehaviorCode, TaskDetailInfoModel taskDetailInfo, List<Interface.Model.StepBook.StepDetailInfoModel> taskStepInfoList, CarrierInfoModel carrierInfo)
        {
            // Going offline outside simulation returns false here, which makes the worker drop the
            // item without running it.
            if (!carrierInfo.Online&&!CConfigManager.SystemCoreConfig.IsSimulator)
            {
                return false;
            }
            if (TaskBookEventDic.Count == 0)
            {
                return true;
            }
            // FirstOrDefault scans the pairs in order. With no match it returns a default pair
            // whose Value is null, which the next check catches.
            BaseTaskBookBehavior baseStepBookBehavior = TaskBookEventDic.FirstOrDefault(t => t.Key == CustomBehaviorCode).Value;
            if (baseStepBookBehavior == null)
            {
                return true;
            }
            return baseStepBookBehavior.TaskBookSetting(taskDetailInfo,taskStepInfoList,carrierInfo);
        }

        /// <summary>
        ///任务终止
        /// </summary>
        /// <returns></returns>
        public bool TaskBookTermination(int CustomBehaviorCode, TaskDetailInfoModel taskDetailInfo, List<Interface.Model.StepBook.StepDetailInfoModel> taskStepInfoList, CarrierInfoModel carrierInfo)
        {
            // Being offline here only means the task is not ended; the precondition check that
            // follows then refuses the item.
            if (!carrierInfo.Online && !CConfigManager.SystemCoreConfig.IsSimulator)
            {
                return false;
            }
            if (TaskBookEventDic.Count == 0)
            {
                // With no behaviours registered, or for an unregistered code below, the task is not
                // ended, so the code runs on and is reported done.
                return false;
            }
            BaseTaskBookBehavior baseStepBookBehavior = TaskBookEventDic.FirstOrDefault(t => t.Key == CustomBehaviorCode).Value;
            if (baseStepBookBehavior == null)
            {
                return false;
            }
            return baseStepBookBehavior.TaskBookTermination(taskDetailInfo, taskStepInfoList,carrierInfo);
        }

        /// <summary>
        /// 行为码处理
        /// </summary>
        /// <returns></returns>
        public bool TaskBookOperator(int CustomBehaviorCode, TaskDetailInfoModel taskDetailInfo, List<Interface.Model.StepBook.StepDetailInfoModel> taskStepInfoList, CarrierInfoModel carrierInfo)
        {
            // Returning false leaves the item at the head of the worker's queue, to be retried on
            // the next pass.
            if (!carrierInfo.Online && !CConfigManager.SystemCoreConfig.IsSimulator)
            {
                return false;
            }
            if (TaskBookEventDic.Count == 0)
            {
                return true;
            }
            BaseTaskBookBehavior baseStepBookBehavior = TaskBookEventDic.FirstOrDefault(t => t.Key == CustomBehaviorCode).Value;
            // A disabled behaviour is reported as done without running its operator, although its
            // precondition and termination checks still run.
            if (baseStepBookBehavior == null || !baseStepBookBehavior.IsEnable)
            {
                return true;
            }
            //任务下默认是顺序执行
            if (baseStepBookBehavior.Asynchronous)
            {
                // The background run's result is ignored and true is returned at once, so the code
                // is reported done before the operation finishes. Exceptions thrown inside the
                // background run do not reach the worker.
                Task.Factory.StartNew(() => baseStepBookBehavior.TaskBookOperator(taskDetailInfo, taskStepInfoList, carrierInfo));
                return true;
            }
            else
            {
                // Run inline, this blocks the carrier's worker until the operator returns.
                return baseStepBookBehavior.TaskBookOperator(taskDetailInfo, taskStepInfoList, carrierInfo);
            }
        }
    }
}
