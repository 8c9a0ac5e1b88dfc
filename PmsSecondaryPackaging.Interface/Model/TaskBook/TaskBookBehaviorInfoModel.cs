namespace PmsSecondaryPackaging.Interface.Model.TaskBook
{
    /// <summary>
    /// 任务申请装备工作时机行为信息模型
    /// </summary>
    public class TaskBookBehaviorInfoModel
    {
        /// <summary>
        /// AGV编号
        /// </summary>
        public int AgvId { get; set; }

        /// <summary>
        /// 任务号
        /// </summary>
        public string TaskId { get; set; }

        /// <summary>
        /// PMS行为
        /// </summary>
        public int PmsBehavior { get; set; }

        /// <summary>
        /// 工位号
        /// </summary>
        public int StationId { get; set; }

        /// <summary>
        /// 点号
        /// </summary>
        public int VertexId { get; set; }

        /// <summary>
        /// 无参构造
        /// </summary>
        public TaskBookBehaviorInfoModel() { }

        /// <summary>
        /// 含参构造
        /// </summary>
        /// <param name="AgvId"></param>
        /// <param name="TaskId"></param>
        /// <param name="PmsBehavior"></param>
        /// <param name="StationId"></param>
        /// <param name="VertexId"></param>
        public TaskBookBehaviorInfoModel(int AgvId,string TaskId,int PmsBehavior,int StationId,int VertexId)
        {
            // TaskId has no default here, so the parameterless constructor leaves it null and it
            // serializes as null, not an empty string.
            this.AgvId = AgvId;
            this.TaskId = TaskId;
            // PmsBehavior, StationId and VertexId are plain ints with no defaults; anything not
            // set goes out as 0.
            this.PmsBehavior = PmsBehavior;
            this.StationId = StationId;
            this.VertexId = VertexId;
        }
    }
}
