namespace PmsSecondaryPackaging.Interface.Model.StepBook
{
    /// <summary>
    /// 工步添加信息模型
    /// </summary>
    public class StepAddInfoModel
    {
        /// <summary>
        /// 任务ID
        /// </summary>
        public string TaskID { get; set; } = "";

        /// <summary>
        /// 工位ID
        /// </summary>
        public int Station { get; set; }

        /// <summary>
        /// 是否AGV行为
        /// </summary>
        public bool IsAgvBehavior { get; set; }

        /// <summary>
        /// AGV行为
        /// </summary>
        public int AgvBehavior { get; private set; }

        /// <summary>
        /// 行为1参数
        /// </summary>
        public int Param1 { get; private set; }

        /// <summary>
        /// 行为2参数
        /// </summary>
        public int Param2 { get; private set; }

        /// <summary>
        /// 行为3参数
        /// </summary>
        public int Param3 { get; private set; }

        /// <summary>
        /// PMS行为
        /// </summary>
        public int PmsBehavior { get; private set; }

        /// <summary>
        /// 含AGV行为参数构造
        /// </summary>
        /// <param name="TaskID"></param>
        /// <param name="Station"></param>
        /// <param name="IsAgvBehavior"></param>
        /// <param name="AgvBehavior"></param>
        /// <param name="Param1"></param>
        /// <param name="Param2"></param>
        /// <param name="Param3"></param>
        public StepAddInfoModel(string TaskID, int Station, bool IsAgvBehavior, int AgvBehavior, int Param1, int Param2, int Param3)
        {
            // There is no parameterless constructor, so a deserializer has to use one of these two
            // overloads or fail.
            this.TaskID = TaskID;
            this.Station = Station;
            this.IsAgvBehavior = IsAgvBehavior;
            // AgvBehavior, like Param1 to Param3, can only be set here and goes out on the wire.
            this.AgvBehavior = AgvBehavior;
            // Param1 to Param3 have private setters and can only be set here; a PMS-behavior step
            // leaves them at 0.
            this.Param1 = Param1;
            this.Param2 = Param2;
            this.Param3 = Param3;
        }

        /// <summary>
        /// 含PMS行为参数构造
        /// </summary>
        /// <param name="TaskID"></param>
        /// <param name="Station"></param>
        /// <param name="IsAgvBehavior"></param>
        /// <param name="PmsBehavior"></param>
        public StepAddInfoModel(string TaskID, int Station, bool IsAgvBehavior, int PmsBehavior)
        {
            // PmsBehavior can only be set here; an AGV-behavior step sends PmsBehavior 0.
            // IsAgvBehavior is taken as given and is not checked against the overload used.
            this.TaskID = TaskID;
            this.Station = Station;
            this.IsAgvBehavior = IsAgvBehavior;
            this.PmsBehavior = PmsBehavior;
        }
    }
}
