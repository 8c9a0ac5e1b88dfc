namespace PmsSecondaryPackaging.Interface.Model.TaskBook
{
    /// <summary>
    /// 任务提报信息模型
    /// </summary>
    public class TaskBookInfoModel
    {
        /// <summary>
        /// 本次任务树的执行红蓝光状态
        /// </summary>
        public string ID { get; set; }

        /// <summary>
        /// 任务状态类型
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 任务状态描述
        /// </summary>
        public string Describe { get; set; }

        /// <summary>
        /// 任务附加信息
        /// </summary>
        public string Remark { get; set; }
    }
}
