namespace PmsSecondaryPackaging.Interface.Model.TaskBook
{
    /// <summary>
    /// 任务接续换电信息模型
    /// </summary>
    public class TaskExchangeContinueInfoModel
    {
        /// <summary>
        /// 子任务ID
        /// </summary>
        public string TaskID { get; set; }

        /// <summary>
        /// 父任务ID
        /// </summary>
        public string ParentTaskID { get; set; }

        /// <summary>
        /// 无参构造
        /// </summary>
        public TaskExchangeContinueInfoModel() { }

        /// <summary>
        /// 含参构造
        /// </summary>
        /// <param name="TaskID"></param>
        /// <param name="ParentTaskID"></param>
        public TaskExchangeContinueInfoModel(string TaskID, string ParentTaskID)
        {
            // Both IDs are needed: TaskID names the child task and ParentTaskID the task it
            // continues under.
            this.TaskID = TaskID;
            // With the parameterless constructor both IDs are left null, not empty.
            this.ParentTaskID = ParentTaskID;
        }
    }
}
