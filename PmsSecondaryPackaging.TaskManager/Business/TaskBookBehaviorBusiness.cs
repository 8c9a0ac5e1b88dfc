/*
 * Runs one carrier's queued behaviour codes one at a time on its own background loop, fed by the
 * manager that enqueues TaskParameterModel items. For the item at the head of the queue, it first
 * checks that the task still exists and asks the registered behaviour whether to end the task. It
 * then checks the behaviour's preconditions, runs it, and reports the result while updating the
 * record table. The head item is removed only when one of these branches is done with it. An
 * operator that returns false leaves the item in place, to be retried on the next pass.
 */
using ObriTra.DataBase.Document;
using PmsSecondaryPackaging.Interface.Model.TaskBook;
using PmsSecondaryPackaging.Interface.Service;
using PmsSecondaryPackaging.SystemConfig.Model;
using PmsSecondaryPackaging.TaskManager.Model;
using PmsSecondaryPackaging.TaskManager.Service;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace PmsSecondaryPackaging.TaskManager.Business
{
    /// <summary>
    /// Task任务业务
    /// </summary>
    public class TaskBookBehaviorBusiness
    {
        /// <summary>
        /// 小车编号
        /// </summary>
        public int CarrierIndex { get; private set; }

        /// <summary>
        /// Log日志记录
        /// </summary>
        TextDocument textDocument { get; set; }
        /// <summary>
        /// 历史TaskID
        /// </summary>
        private string HistoryTaskID { get; set; }
        /// <summary>
        /// Task处理服务
        /// </summary>
        private TaskBookBehaviorService TaskBookBehavior { get; set; } = new TaskBookBehaviorService();
        /// <summary>
        /// Service服务
        /// </summary>
        private InterfaceService InterfaceService { get; set; } = new InterfaceService();
        /// <summary>
        /// 任务服务
        /// </summary>
        private TaskBookRecordService TaskBookRecordService { get; set; } = new TaskBookRecordService();
        /// <summary>
        /// 行为队列
        /// </summary>
        public ConcurrentQueue<TaskParameterModel> BehaviorQueue { get; set; } = new ConcurrentQueue<TaskParameterModel>();


        /// <summary>
        /// Built once per carrier. It first wipes that carrier's rows from the record table, so
        /// each behaviour is recorded fresh. It then starts the loop, which never exits.
        /// </summary>
        public TaskBookBehaviorBusiness(int CarrierIndex)
        {
            this.CarrierIndex = CarrierIndex;
            //创建Log记录，区分小车，不同小车的Log
            textDocument = new TextDocument(LogNameModel.BaseDirectory, $"{LogNameModel.CarrierLog}{CarrierIndex}_");
            //清空该小车的历史记录
            TaskBookRecordService.DeleteTaskBook(CarrierIndex);
            //处理线程开启
            Task.Factory.StartNew(TaskManager);
        }

        public void TaskManager()
        {
            // Each pass handles at most the head item. The finally block sleeps 200 ms even after
            // a continue, so an empty queue is polled every 400 ms and each removed item costs 700
            // ms.
            while (true)
            {
                try
                {
                    //如果队列数量为0，跳过此次
                    if (BehaviorQueue.Count == 0)
                    {
                        Thread.Sleep(200);
                        continue;
                    }

                    //获取队列第一个对象
                    BehaviorQueue.TryPeek(out TaskParameterModel taskParameterModel);
                    //如果和历史ID不相等
                    if (taskParameterModel.TaskDetailInfo.TaskID != HistoryTaskID)
                    {
                        TaskBookRecordService.DeleteTaskBook(HistoryTaskID);
                        HistoryTaskID = taskParameterModel.TaskDetailInfo.TaskID;
                    }
                    //获取AGVS任务数据，如果没有获取到，说明AGVS已经取消此任务
                    if (InterfaceService.GetTask(taskParameterModel.TaskDetailInfo.TaskID, out TaskDetailInfoModel taskDetailInfoModel, out string ReturnMsg))
                    {
                        if (taskDetailInfoModel == null)
                        {
                            // Marking the record finished stops the manager from queueing the same
                            // code again for this task and step.
                            TaskBookRecordService.SetTaskBookFinish(taskParameterModel.TaskDetailInfo.TaskID, taskParameterModel.TaskDetailInfo.CurrentStepID, taskParameterModel.TaskDetailInfo.Carrier, taskParameterModel.CustomBehaviorCode);
                            textDocument.WriteFile($"AGVS已取消任务，任务号：{taskParameterModel.TaskDetailInfo.TaskID}");
                            Thread.Sleep(500);
                            BehaviorQueue.TryDequeue(out _);
                            continue;
                        }
                    }

                    //先判断是否需要任务终止
                    if (TaskBookBehavior.TaskBookTermination(taskParameterModel.CustomBehaviorCode, taskParameterModel.TaskDetailInfo, taskParameterModel.TaskStepInfoList, taskParameterModel.CarrierInfo))
                    {
                        if (!InterfaceService.TaskEnd(new TaskTerminationInfoModel(taskParameterModel.TaskDetailInfo.TaskID, true), out string EndReturnMsg))
                        {
                            textDocument.WriteFile($"终止任务失败，任务号：{taskParameterModel.TaskDetailInfo.TaskID}，行为码：{taskParameterModel.CustomBehaviorCode}，错误信息：{EndReturnMsg}");
                        }
                        else
                        {
                            TaskBookRecordService.DeleteTaskBook(taskParameterModel.TaskDetailInfo.TaskID);
                            textDocument.WriteFile($"终止任务成功，任务号：{taskParameterModel.TaskDetailInfo.TaskID}，行为码：{taskParameterModel.CustomBehaviorCode}");
                        }

                        Thread.Sleep(500);
                        BehaviorQueue.TryDequeue(out _);
                        continue;
                    }

                    //判断任务是否有前置条件
                    if (!TaskBookBehavior.TaskBookSetting(taskParameterModel.CustomBehaviorCode, taskParameterModel.TaskDetailInfo, taskParameterModel.TaskStepInfoList, taskParameterModel.CarrierInfo))
                    {
                        Thread.Sleep(500);
                        BehaviorQueue.TryDequeue(out _);
                        continue;
                    }

                    //如果已经操作完成
                    if (TaskBookBehavior.TaskBookOperator(taskParameterModel.CustomBehaviorCode, taskParameterModel.TaskDetailInfo, taskParameterModel.TaskStepInfoList, taskParameterModel.CarrierInfo))
                    {
                        //生成日志记录内容，上报AGVS行为码处理情况
                        if (!InterfaceService.SetPmsBehaviorFinish(taskParameterModel.TaskBookBehaviorInfo, out string FinishReturnMsg))
                        {
                            textDocument.WriteFile($"上报行为码完成失败，任务号：{taskParameterModel.TaskDetailInfo.TaskID}，步骤号：{taskParameterModel.TaskDetailInfo.CurrentStepID}，行为码：{taskParameterModel.CustomBehaviorCode}，错误信息：{FinishReturnMsg}");
                        }
                        else
                        {
                            TaskBookRecordService.SetTaskBookFinish(taskParameterModel.TaskDetailInfo.TaskID, taskParameterModel.TaskDetailInfo.CurrentStepID, taskParameterModel.TaskDetailInfo.Carrier, taskParameterModel.CustomBehaviorCode);
                            textDocument.WriteFile($"上报行为码完成成功，任务号：{taskParameterModel.TaskDetailInfo.TaskID}，步骤号：{taskParameterModel.TaskDetailInfo.CurrentStepID}，行为码：{taskParameterModel.CustomBehaviorCode}");
                        }

                        Thread.Sleep(500);
                        //移除第一个对象
                        BehaviorQueue.TryDequeue(out _);
                        continue;
                    }

                }
                catch (Exception ex)
                {
                    // An exception leaves the head item in the queue, so it is tried again on the
                    // next pass.
                    textDocument.WriteFile(ex.ToString() + "\n");
                }
                finally
                {
                    //延时
                    Thread.Sleep(200);
                }
            }
        }
    }
}
