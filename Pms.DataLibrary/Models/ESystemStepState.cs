namespace Pms.DataLibrary.Models
{
    /// <summary>
    /// 系统步骤状态
    /// </summary>
    public enum ESystemStepState
    {
        /// <summary>
        /// None is 0, the default for an unset field. Members take implicit sequential values, so
        /// inserting or reordering one renumbers every later member, including values already
        /// stored or exchanged.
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
        /// 已开始
        /// </summary>
        Step_Started,
        /// <summary>
        /// 执行
        /// </summary>
        Step_Executing,
        /// <summary>
        /// 结束
        /// </summary>
        Step_Finish,
        /// <summary>
        /// 已结束
        /// </summary>
        Step_Finished,
        /// <summary>
        /// 异常
        /// </summary>
        Step_Exception,
        /// <summary>
        /// 已异常
        /// </summary>
        Step_Expcepioned,
        /// <summary>
        /// 恢复异常步骤已异常
        /// </summary>
        RecoveryStep_Exceptioned
    }
}
