namespace PmsSecondaryPackaging.Interface.Model.TaskBook
{
    /// <summary>
    /// 任务终止信息模型
    /// </summary>
    public class TaskTerminationInfoModel
    {
        /// <summary>
        /// 任务ID
        /// </summary>
        public string TaskID { get; set; }

        /// <summary>
        /// 是否终止并释放AGV
        /// </summary>
        public bool IsReleaseAgv { get; set; }

        /// <summary>
        /// 无参构造
        /// </summary>
        public TaskTerminationInfoModel()
        {

        }

        /// <summary>
        /// 含参构造
        /// </summary>
        /// <param name="TaskID"></param>
        /// <param name="IsReleaseAgv"></param>
        public TaskTerminationInfoModel(string TaskID, bool IsReleaseAgv)
        {
            // TaskID has no default and is null after the parameterless constructor.
            this.TaskID = TaskID;
            // IsReleaseAgv defaults to false when this overload is not used.
            this.IsReleaseAgv = IsReleaseAgv;
        }
    }
}
