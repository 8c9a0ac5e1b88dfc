/*
 * Polls the interface once a second for each carrier's pending behaviour code. For each one it
 * builds a TaskParameterModel from the task, its step list and the carrier, and enqueues it on
 * that carrier's TaskBookBehaviorBusiness worker, creating the worker the first time the carrier
 * appears. A code is queued only if it is not already queued for that carrier, it matches the
 * task's current step in state "2", "3" or "4", and its record is not yet marked finished. A
 * failed or empty lookup skips just that carrier for this poll, so it is tried again on the next
 * one.
 */
using ObriTra.DataBase.Document;
using PmsSecondaryPackaging.Interface.Model.Carrier;
using PmsSecondaryPackaging.Interface.Model.StepBook;
using PmsSecondaryPackaging.Interface.Model.TaskBook;
using PmsSecondaryPackaging.Interface.Service;
using PmsSecondaryPackaging.SystemConfig.Model;
using PmsSecondaryPackaging.TaskManager.Business;
using PmsSecondaryPackaging.TaskManager.Model;
using PmsSecondaryPackaging.TaskManager.Service;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace PmsSecondaryPackaging.TaskManager.Manager
{
    /// <summary>
    /// 用于创建Task任务，及其任务处理
    /// </summary>
    public sealed class TaskBookManager
    {
        /// <summary>
        /// 行为码处理业务列表
        /// </summary>
        private List<TaskBookBehaviorBusiness> TaskBookBehaviorBusinessList { get; set; } = new List<TaskBookBehaviorBusiness>();
        /// <summary>
        /// 接口服务
        /// </summary>
        private InterfaceService InterfaceService { get; set; } = new InterfaceService();
        /// <summary>
        /// 任务行为处理服务
        /// </summary>
        private TaskBookRecordService TaskBookRecordService { get; set; } = new TaskBookRecordService();
        /// <summary>
        /// PMS任务日志
        /// </summary>
        private TextDocument PmsLog { get; set; } = new TextDocument(LogNameModel.BaseDirectory, LogNameModel.PMSTaskLog);

        public TaskBookManager()
        {
            //构造函数
        }

        /// <summary>
        /// 开启Task线程
        /// </summary>
        public void StartTaskManager()
        {
            // Each call starts another polling loop over the same worker list.
            Task.Factory.StartNew(TaskManager);
        }

        /// <summary>
        /// 创建任务处理
        /// </summary>
        private void TaskManager()
        {
            //每1000ms查询一次
            while (true)
            {
                try
                {
                    //获取PMS自定义行为码，将读取获得的PMS自定义行为码假如到状态机当中
                    if (InterfaceService.GetPmsBehavior(out Dictionary<int, TaskBookBehaviorInfoModel> TaskBookBehaviorList, out string ErrorMsg))
                    {
                        //如果读取到的自定义行为码为空，或者数量为0，跳过此次
                        if (TaskBookBehaviorList == null || TaskBookBehaviorList.Count == 0)
                        {
                            Thread.Sleep(200);
                            // This continue leaves the whole poll, and the finally block then adds
                            // its 1000 ms wait, so an empty result costs 1200 ms.
                            continue;
                        }

                        foreach (KeyValuePair<int, TaskBookBehaviorInfoModel> item in TaskBookBehaviorList)
                        {
                            // Creating a worker deletes all existing records for that carrier and
                            // starts its thread.
                            TaskBookBehaviorBusiness taskBookBehaviorBusiness = TaskBookBehaviorBusinessList.Find(t => t.CarrierIndex == item.Key);
                            if (taskBookBehaviorBusiness == null)
                            {
                                taskBookBehaviorBusiness = new TaskBookBehaviorBusiness(item.Key);
                                TaskBookBehaviorBusinessList.Add(taskBookBehaviorBusiness);
                            }    
                            //查询当前小车行为队列中是否存在相同行为码，若存在，跳过
                            if (taskBookBehaviorBusiness.BehaviorQueue.Any(t => t.CustomBehaviorCode == item.Value.PmsBehavior))
                            {
                                Thread.Sleep(200);
                                continue;
                            }

                            //声明行为参数类
                            TaskParameterModel taskParameterModel = new TaskParameterModel();

                            //从接口获取当前任务执行相关参数
                            taskParameterModel.TaskBookBehaviorInfo = item.Value;
                            // This writes into the dictionary value itself. It tags the behaviour
                            // info with its carrier, because the worker later reports that same
                            // object back as finished.
                            taskParameterModel.TaskBookBehaviorInfo.AgvId = item.Key;
                            taskParameterModel.CustomBehaviorCode = item.Value.PmsBehavior;
                            //读取包装任务信息
                            if (InterfaceService.GetTask(item.Value.TaskId, out TaskDetailInfoModel taskDetailInfoModel, out string TaskErrorMsg))
                            {
                                //如果任务信息为空，跳过此次
                                if (taskDetailInfoModel == null)
                                {
                                    Thread.Sleep(200);
                                    continue;
                                }

                                taskParameterModel.TaskDetailInfo = taskDetailInfoModel;
                            }
                            else
                            {
                                PmsLog.WriteFile("获取任务信息失败：" + TaskErrorMsg);
                                Thread.Sleep(200);
                                continue;
                            }

                            //获取包装任务步骤信息
                            if (InterfaceService.GetStepList(item.Value.TaskId, out List<StepDetailInfoModel> stepDetailInfoModelList, out string StepErrorMsg))
                            {
                                //如果步骤信息为空
                                if (stepDetailInfoModelList == null || stepDetailInfoModelList.Count == 0)
                                {
                                    Thread.Sleep(200);
                                    continue;
                                }

                                //判断当前行为码是否与当前步骤一致
                                if (stepDetailInfoModelList.Find(t => t.PmsBehavior == item.Value.PmsBehavior && t.StepId == taskParameterModel.TaskDetailInfo.CurrentStepID && (t.SystemStepState == "2" || t.SystemStepState == "3" || t.SystemStepState == "4")) == null)
                                {
                                    Thread.Sleep(200);
                                    continue;
                                }

                                taskParameterModel.TaskStepInfoList = stepDetailInfoModelList;
                            }
                            else
                            {
                                PmsLog.WriteFile("获取步骤信息失败：" + StepErrorMsg);
                                Thread.Sleep(200);
                                continue;
                            }

                            //读取小车信息
                            if (InterfaceService.GetCarrier(item.Key.ToString(), out CarrierInfoModel carrierInfoModel, out string CarrierErrorMsg))
                            {
                                //如果小车信息为空，跳过此次
                                if (carrierInfoModel == null)
                                {
                                    Thread.Sleep(200);
                                    continue;
                                }

                                taskParameterModel.CarrierInfo = carrierInfoModel;
                            }
                            else
                            {
                                PmsLog.WriteFile("获取小车信息失败：" + CarrierErrorMsg);
                                Thread.Sleep(200);
                                continue;
                            }

                            //先判断行为是否已经执行                          
                            if (TaskBookRecordService.SearchTaskBookIsFinish(item.Value.TaskId, taskParameterModel.TaskDetailInfo.CurrentStepID, item.Key, item.Value.PmsBehavior))
                            {
                                continue;
                            }

                            // The queue is a concurrent one, as this thread enqueues while the
                            // carrier's worker thread peeks and dequeues.
                            taskBookBehaviorBusiness.BehaviorQueue.Enqueue(taskParameterModel);

                        }
                    }
                    else
                    {
                        PmsLog.WriteFile("获取PMS自定义行为码信息失败：" + ErrorMsg);
                    }
                }
                catch (Exception ex)
                {
                    PmsLog.WriteFile(ex.ToString() + "\n");
                }
                finally
                {
                    // This wait runs after every poll, including polls that threw.
                    Thread.Sleep(1000);
                }
            }
        }
    }
}
