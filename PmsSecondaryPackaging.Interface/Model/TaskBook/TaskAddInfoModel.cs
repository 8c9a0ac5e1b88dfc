using Newtonsoft.Json;
using System.Collections.Generic;

namespace PmsSecondaryPackaging.Interface.Model.TaskBook
{
    /// <summary>
    /// 任务添加信息模型
    /// </summary>
    public class TaskAddInfoModel
    {
        /// <summary>
        /// 任务ID
        /// </summary>
        public string TaskID { get; set; } = "";

        /// <summary>
        /// 模板ID
        /// </summary>
        public string TemplateName { get; set; } = "";

        /// <summary>
        /// 参数集合字符串
        /// </summary>
        public string Parameters { get => JsonConvert.SerializeObject(ParametersDic); }

        /// <summary>
        /// 参数集合字典
        /// </summary>
        [JsonIgnore]
        public Dictionary<string, string> ParametersDic { get; set; } = new Dictionary<string, string>();

        /// <summary>
        /// 指定AGV编号
        /// </summary>
        public int AgvId { get; set; }

        /// <summary>
        /// 指定AGV类型
        /// </summary>
        public string AgvType { get; set; } = "";

        /// <summary>
        /// 任务优先级
        /// </summary>
        public int Priority { get; set; }

        /// <summary>
        /// 父任务ID
        /// </summary>
        public string ParentTaskId { get; set; } = "";

        /// <summary>
        /// 无参构造
        /// </summary>
        public TaskAddInfoModel() { }

        /// <summary>
        /// 仅TaskID和TemplateName
        /// </summary>
        /// <param name="TaskID"></param>
        /// <param name="TemplateName"></param>
        public TaskAddInfoModel(string TaskID, string TemplateName)
        {
            // Only the ID and template are set here; the parameter dictionary keeps its empty
            // default, so Parameters serializes to an empty JSON object rather than null.
            this.TaskID = TaskID;
            this.TemplateName = TemplateName;
        }

        /// <summary>
        /// 仅TaskID、TemplateName和ParametersDic
        /// </summary>
        /// <param name="TaskID"></param>
        /// <param name="TemplateName"></param>
        /// <param name="ParametersDic"></param>
        public TaskAddInfoModel(string TaskID, string TemplateName, Dictionary<string, string> ParametersDic)
        {
            // The caller's dictionary is stored by reference, so entries added to it after
            // construction still appear in Parameters, which is computed from ParametersDic on
            // every read.
            this.TaskID = TaskID;
            this.TemplateName = TemplateName;
            // Passing null replaces the empty default, and Parameters then serializes as the JSON
            // literal null instead of an empty object.
            this.ParametersDic = ParametersDic;
        }

        /// <summary>
        /// 全参构造
        /// </summary>
        /// <param name="TaskID"></param>
        /// <param name="TemplateName"></param>
        /// <param name="ParametersDic"></param>
        /// <param name="AgvId"></param>
        /// <param name="AgvType"></param>
        /// <param name="Priority"></param>
        public TaskAddInfoModel(string TaskID, string TemplateName, Dictionary<string, string> ParametersDic, int AgvId, string AgvType, int Priority)
        {
            // ParentTaskId is not set by this overload and stays an empty string, so such a task
            // is sent with no parent.
            this.TaskID = TaskID;
            this.TemplateName = TemplateName;
            this.ParametersDic = ParametersDic;
            // AgvId and Priority are plain ints, so leaving them out elsewhere sends 0; this
            // overload is the one that sets the AGV and priority explicitly.
            this.AgvId = AgvId;
            this.AgvType = AgvType;
            this.Priority = Priority;
        }

        /// <summary>
        /// 含父任务ID
        /// </summary>
        /// <param name="TaskID"></param>
        /// <param name="TemplateName"></param>
        /// <param name="ParametersDic"></param>
        /// <param name="AgvId"></param>
        /// <param name="AgvType"></param>
        /// <param name="Priority"></param>
        /// <param name="ParentTaskId"></param>
        public TaskAddInfoModel(string TaskID, string TemplateName, Dictionary<string, string> ParametersDic, int AgvId, string AgvType, int Priority, string ParentTaskId)
        {
            // The only overload that sets ParentTaskId; use it when the new task must hang under
            // an existing task tree.
            this.TaskID = TaskID;
            this.TemplateName = TemplateName;
            this.ParametersDic = ParametersDic;
            this.AgvId = AgvId;
            this.AgvType = AgvType;
            this.Priority = Priority;
            this.ParentTaskId = ParentTaskId;
        }
    }
}
