/*
 * Base class for a behaviour bound to one behaviour code. Constructing an instance registers it
 * with TaskBookBehaviorService under that code, after which carrier workers call its three virtual
 * hooks. The defaults impose no precondition, never end the task, and report the operation done at
 * once, so a derived behaviour overrides only what it needs. IsEnable and Asynchronous change how
 * the service runs the operator hook.
 */
using PmsSecondaryPackaging.Interface.Model.Carrier;
using PmsSecondaryPackaging.Interface.Model.StepBook;
using PmsSecondaryPackaging.Interface.Model.TaskBook;
using PmsSecondaryPackaging.Interface.Service;
using PmsSecondaryPackaging.SystemConfig.Model;
using PmsSecondaryPackaging.SystemConfig.Service;
using PmsSecondaryPackaging.TaskManager.Service;
using System.Collections.Generic;

namespace PmsSecondaryPackaging.TaskManager.TaskBookBehavior
{
    /// <summary>
    /// 定义基础的PMS行为类
    /// </summary>
    public class BaseTaskBookBehavior
    {
        /// <summary>
        /// 是否启用（如果不启用该行为，以及下面对机制的描述：第一条为前置条件，第二条为不可呼出条件。） 
        ///（例如：下料机构均为启用，则跳过第一至第三条，直接呼出行为码）
        ///（例如：如果将抓取行为关闭，则其后续行为会默认成功）
        /// </summary>
        public bool IsEnable { get; set; } = true;
        /// <summary>
        /// 是否异步执行（True则本次行为码处理将异步执行，False则将在此处将会阻塞后续的操作）
        /// </summary>
        public bool Asynchronous { get; set; } = false;

        /// <summary>
        /// 公共文件储存提供方法
        /// </summary>
        public static ObriTra.DataBase.Document.TextDocument textDocument { get; private set; }
        /// <summary>
        /// 接口Service类
        /// </summary>
        public InterfaceService InterfaceService { get; } = new InterfaceService();
        /// <summary>
        /// PMS数据库操作
        /// </summary>
        public ObriTra.DataBase.SQLServer.SQLServerExtension sqlServerExtensionPms { get; } = new ObriTra.DataBase.SQLServer.SQLServerExtension(CConfigManager.DataBaseUrlConfig.PMSDataBaseUrl);

        /// <summary>
        /// 构造函数
        /// </summary>
        public BaseTaskBookBehavior(int CustomBehaviorCode)
        {
            // The log is static: whichever behaviour is built first creates it, and all behaviours
            // then share it.
            if (textDocument == null)
            {
                textDocument = new ObriTra.DataBase.Document.TextDocument(LogNameModel.BaseDirectory, LogNameModel.TaskBookBehaviorLog);
            }
            // Registration goes through Dictionary.Add, so building a second behaviour with a code
            // that is already taken throws here.
            TaskBookBehaviorService.AddTaskBookEvent(CustomBehaviorCode, this);
        }

        /// <summary>
        /// Same as the first constructor, but also sets whether the operator hook runs in the
        /// background.
        /// </summary>
        public BaseTaskBookBehavior(int CustomBehaviorCode, bool Asynchronous)
        {
            if (textDocument == null)
            {
                textDocument = new ObriTra.DataBase.Document.TextDocument(LogNameModel.BaseDirectory, LogNameModel.TaskBookBehaviorLog);
            }
            TaskBookBehaviorService.AddTaskBookEvent(CustomBehaviorCode, this);
            // When true, the service starts the operator hook on a background task and reports the
            // code done without waiting for it.
            this.Asynchronous = Asynchronous;
        }

        public BaseTaskBookBehavior(int CustomBehaviorCode, bool Asynchronous, bool IsEnable)
        {
            if (textDocument == null)
            {
                textDocument = new ObriTra.DataBase.Document.TextDocument(LogNameModel.BaseDirectory, LogNameModel.TaskBookBehaviorLog);
            }
            TaskBookBehaviorService.AddTaskBookEvent(CustomBehaviorCode, this);
            this.Asynchronous = Asynchronous;
            // When false, the service reports the code done without calling the operator hook; the
            // precondition and termination hooks are still called.
            this.IsEnable = IsEnable;
        }

        /// <summary>
        /// 行为前置条件
        /// </summary>
        /// <returns></returns>
        public virtual bool TaskBookSetting(TaskDetailInfoModel taskDetailInfo, List<StepDetailInfoModel> taskStepInfoList, CarrierInfoModel carrierInfo)
        {
            // Returning false drops the queued item without marking it finished, so it can be
            // queued again later.
            return true;
        }

        /// <summary>
        /// 任务终止
        /// </summary>
        /// <returns></returns>
        public virtual bool TaskBookTermination(TaskDetailInfoModel taskDetailInfo, List<StepDetailInfoModel> taskStepInfoList, CarrierInfoModel carrierInfo)
        {
            // Returning true makes the worker ask the interface to end the task and then drop the
            // item.
            return false;
        }

        /// <summary>
        /// 行为码操作
        /// </summary>
        /// <returns></returns>
        public virtual bool TaskBookOperator(TaskDetailInfoModel taskDetailInfo, List<StepDetailInfoModel> taskStepInfoList, CarrierInfoModel carrierInfo)
        {
            // Returning false keeps the item at the head of its carrier's queue, so this hook is
            // called again on the next pass.
            return true;
        }
    }
}
