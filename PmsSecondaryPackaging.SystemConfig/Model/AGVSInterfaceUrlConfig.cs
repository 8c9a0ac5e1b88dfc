namespace PmsSecondaryPackaging.SystemConfig.Model {
    /// <summary>
    /// AGVS接口配置文件
    /// </summary>
    public class AGVSInterfaceUrlConfig {
        /// <summary>
        /// 任务添加的接口
        /// </summary>
        public string TaskAddUrl {
            // Stays null when the file or this element is absent; callers see no logged warning
            // for missing URLs, unlike the database settings.
            get; set;
        }

        /// <summary>
        /// 任务更换AGV
        /// </summary>
        public string TaskChangeAssignAGVUrl {
            get; set;
        }

        /// <summary>
        /// 停止任务接收
        /// </summary>
        public string TaskStopReceiptUrl {
            get; set;
        }

        /// <summary>
        /// 继续任务接收
        /// </summary>
        public string TaskContinueReceiptUrl {
            get; set;
        }

        /// <summary>
        /// 更新步骤仓储内容
        /// </summary>
        public string UpdateStepWarehouseUrl {
            get; set;
        }

        /// <summary>
        /// 更新步骤AGV行为
        /// </summary>
        public string UpdateStepAgvBehaviorUrl {
            get; set;
        }

        /// <summary>
        /// PMS获取任务
        /// </summary>
        public string GetTaskUrl {
            get; set;
        }

        /// <summary>
        /// PMS获取任务列表
        /// </summary>
        public string GetTaskDataListUrl {
            get; set;
        }

        /// <summary>
        /// 获取任务步骤
        /// </summary>
        public string GetStepListUrl {
            get; set;
        }

        /// <summary>
        /// PMS获取历史任务
        /// </summary>
        public string GetHistoryTaskUrl {
            get; set;
        }

        /// <summary>
        /// PMS获取历史任务列表
        /// </summary>
        public string GetHistoryTaskListUrl {
            get; set;
        }

        /// <summary>
        /// PMS获取货箱
        /// </summary>
        public string GetCarrierUrl {
            get; set;
        }

        /// <summary>
        /// PMS获取所有的货箱
        /// </summary>
        public string GetAllCarrierUrl {
            get; set;
        }

        /// <summary>
        /// PMS获取货箱需要执行的任务
        /// </summary>
        public string GetTaskBookListUrl {
            get; set;
        }

        /// <summary>
        /// PMS获取PMS需要执行的行为
        /// </summary>
        public string GetPmsBehaviorUrl {
            // Read together with SetPmsBehaviorFinishUrl: one fetches the behavior PMS must
            // perform, the other reports it done.
            get; set;
        }

        /// <summary>
        /// PMS获取设置已经下料完成
        /// </summary>
        public string SetPmsBehaviorFinishUrl {
            get; set;
        }

        /// <summary>
        /// 删除任务步骤
        /// </summary>
        public string DeleteTaskStepUrl {
            get; set;
        }

        /// <summary>
        /// 结束任务
        /// </summary>
        public string TaskEndUrl {
            get; set;
        }

        /// <summary>
        /// 跳过步骤
        /// </summary>
        public string TaskStepSkipUrl {
            get; set;
        }

        /// <summary>
        /// 添加步骤
        /// </summary>
        public string TaskAddStepUrl {
            get; set;
        }

        /// <summary>
        /// 步骤取消
        /// </summary>
        public string TaskCancelUrl {
            get; set;
        }

        /// <summary>
        /// 任务暂停
        /// </summary>
        public string TaskPauseUrl {
            get; set;
        }

        /// <summary>
        /// 任务恢复
        /// </summary>
        public string TaskResumeUrl {
            get; set;
        }

        /// <summary>
        /// 相对定位更换
        /// </summary>
        public string TaskChangeRelyUrl {
            // Replaces the relative positioning reference of a task, as described above; the value
            // is used only as a URL string.
            get; set;
        }

        /// <summary>
        /// 获取AGVS中的location
        /// </summary>
        public string GetWarehouseListInfoUrl {
            // Returns the location list held by AGVS; the name says warehouse but the comment
            // describes AGVS locations.
            get; set;
        }
    }
}
