namespace PmsSecondaryPackaging.Interface.Model.StepBook
{
    /// <summary>
    /// 工步行为修改信息模型
    /// </summary>
    public class StepUpdateBehaviorInfoModel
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
        /// 是否AGV行为
        /// </summary>
        public bool IsAgvBehavior { get; set; }

        /// <summary>
        /// AGV行为
        /// </summary>
        public int AgvBehavior { get; private set; } = 0;

        /// <summary>
        /// 行为1参数
        /// </summary>
        public int Param1 { get; private set; } = 0;

        /// <summary>
        /// 行为2参数
        /// </summary>
        public int Param2 { get; private set; } = 0;

        /// <summary>
        /// 行为3参数
        /// </summary>
        public int Param3 { get; private set; } = 0;

        /// <summary>
        /// PMS行为
        /// </summary>
        public int PmsBehavior { get; private set; }

        /// <summary>
        /// 含PMS行为构造
        /// </summary>
        /// <param name="TaskID"></param>
        /// <param name="StepID"></param>
        /// <param name="IsAgvBehavior"></param>
        /// <param name="PmsBehavior"></param>
        public StepUpdateBehaviorInfoModel(string TaskID, int StepID, bool IsAgvBehavior, int PmsBehavior)
        {
            // There is no parameterless constructor; the two overloads split a PMS-behavior change
            // from an AGV-behavior change.
            this.TaskID = TaskID;
            this.StepID = StepID;
            this.IsAgvBehavior = IsAgvBehavior;
            // The AGV fields keep their 0 defaults, so a PMS change always sends AgvBehavior and
            // Param1 to Param3 as 0.
            this.PmsBehavior = PmsBehavior;
        }

        /// <summary>
        /// 含AGV行为构造
        /// </summary>
        /// <param name="TaskID"></param>
        /// <param name="StepID"></param>
        /// <param name="IsAgvBehavior"></param>
        /// <param name="AgvBehavior"></param>
        /// <param name="Param1"></param>
        /// <param name="Param2"></param>
        /// <param name="Param3"></param>
        public StepUpdateBehaviorInfoModel(string TaskID, int StepID, bool IsAgvBehavior, int AgvBehavior, int Param1, int Param2, int Param3)
        {
            // PmsBehavior has no initializer and stays 0 on this path. Unlike StepAddInfoModel,
            // AgvBehavior has a public getter here, so it is serialized.
            this.TaskID = TaskID;
            this.StepID = StepID;
            // IsAgvBehavior is stored as passed and is not checked against the overload used.
            this.IsAgvBehavior = IsAgvBehavior;
            // All behavior fields have private setters and can only be set through these
            // constructors.
            this.AgvBehavior = AgvBehavior;
            this.Param1 = Param1;
            this.Param2 = Param2;
            this.Param3 = Param3;
        }
    }
}
