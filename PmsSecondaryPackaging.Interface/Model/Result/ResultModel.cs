namespace PmsSecondaryPackaging.Interface.Model.Result
{
    /// <summary>
    /// 返回值格式模型
    /// </summary>
    public class ResultModel
    {
        /// <summary>
        /// 结果码
        /// </summary>
        public string code { get; set; }

        /// <summary>
        /// 返回数据
        /// </summary>
        public object data { get; set; }

        /// <summary>
        /// 代表处理信息
        /// </summary>
        public string message { get; set; }
    }
}
