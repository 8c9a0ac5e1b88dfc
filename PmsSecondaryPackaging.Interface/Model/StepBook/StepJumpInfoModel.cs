namespace PmsSecondaryPackaging.Interface.Model.StepBook
{
    /// <summary>
    /// 工步跳转信息模型
    /// </summary>
    public class StepJumpInfoModel
    {
        /// <summary>
        /// 任务ID
        /// </summary>
        public string TaskID { get; set; } = "";

        /// <summary>
        /// 工步ID
        /// </summary>
        public int StepID { get; set; }

        /// <summary>
        /// 无参构造
        /// </summary>
        public StepJumpInfoModel() { }

        /// <summary>
        /// 含参构造
        /// </summary>
        /// <param name="TaskID"></param>
        /// <param name="StepID"></param>
        public StepJumpInfoModel(string TaskID, int StepID)
        {
            // TaskID starts as an empty string, so the parameterless constructor sends "" rather
            // than null.
            this.TaskID = TaskID;
            // StepID defaults to 0 when the parameterless constructor is used.
            this.StepID = StepID;
        }
    }
}
