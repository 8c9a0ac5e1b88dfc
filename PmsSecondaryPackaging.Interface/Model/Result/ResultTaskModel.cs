using PmsSecondaryPackaging.Interface.Model.TaskBook;
using System.Collections.Generic;

namespace PmsSecondaryPackaging.Interface.Model.Result
{
    /// <summary>
    /// 任务列表返回值模型
    /// </summary>
    public class ResultTaskModel
    {
        /// <summary>
        /// 结果码
        /// </summary>
        public string code { get; set; }

        /// <summary>
        /// 返回任务列表
        /// </summary>
        public List<TaskDetailInfoModel> data { get; set; }

        /// <summary>
        /// 代表处理信息
        /// </summary>
        public string message { get; set; }
    }
}
