namespace PmsSecondaryPackaging.Interface.Model.TaskBook
{
    /// <summary>
    /// 任务取消信息模型
    /// </summary>
    public class TaskCancelInfoModel
    {
        /// <summary>
        /// 任务ID
        /// </summary>
        public string TaskID { get; set; }

        /// <summary>
        /// 是否取消依赖
        /// </summary>
        public bool IsCancelRely { get; set; }

        /// <summary>
        /// 无参构造
        /// </summary>
        public TaskCancelInfoModel() { }

        /// <summary>
        /// 含参构造
        /// </summary>
        /// <param name="TaskID"></param>
        /// <param name="IsCancelRely"></param>
        public TaskCancelInfoModel(string TaskID, bool IsCancelRely)
        {
            // TaskID has no default and is null after the parameterless constructor.
            this.TaskID = TaskID;
            // IsCancelRely defaults to false when this overload is not used.
            this.IsCancelRely = IsCancelRely;
        }
    }
}
