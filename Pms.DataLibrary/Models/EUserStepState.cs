namespace Pms.DataLibrary.Models
{
    /// <summary>
    /// 用户步骤状态
    /// </summary>
    public enum EUserStepState
    {
        /// <summary>
        /// None to Step_Finished take 0 to 5. The last two are pinned at 65534 and 65535, so adding
        /// steps does not shift them.
        /// </summary>
        None,
        /// <summary>
        /// 未下发
        /// </summary>
        Step_UnSend,
        /// <summary>
        /// 开始
        /// </summary>
        Step_Start,
        /// <summary>
        /// 执行
        /// </summary>
        Step_Executing,
        /// <summary>
        /// 操作结束
        /// </summary>
        Step_End,
        /// <summary>
        /// 已结束
        /// </summary>
        Step_Finished,
        /// <summary>
        /// 异常步骤已结束
        /// </summary>
        Step_FinishedOrder = 65534,
        /// <summary>
        /// 异常
        /// </summary>
        Step_Expection=65535,
    }
}
