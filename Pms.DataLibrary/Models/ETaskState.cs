using System;

namespace Pms.DataLibrary.Models
{
    /// <summary>
    /// 任务状态
    /// </summary>
    /// <remarks>
    /// Add:已添加
    /// Loaded:已加载
    /// Start:已开始
    /// Started:已启动
    /// Executing:执行中
    /// Finish:已完成
    /// Finished:已结束
    /// Cancel:已取消
    /// Canceled:已取消
    /// TerminateTask:终止任务
    /// Exception：异常
    /// Exceptioned：已异常
    /// </remarks>
    public enum ETaskState
    {
        /// <summary>
        /// None is 0 and is the default. Values follow declaration order, so Start is 3 and
        /// Executing 5. New members belong at the end to keep stored numbers valid.
        /// </summary>
        None,
        /// <summary>
        /// 已添加
        /// </summary>
        Add,
        /// <summary>
        /// 已加载
        /// </summary>
        Loaded,

        Start,
        /// <summary>
        /// 已开始
        /// </summary>
        Started,

        Executing,
        /// <summary>
        /// 已完成
        /// </summary>
        Finish,
        /// <summary>
        /// 已结束
        /// </summary>
        Finished,
        /// <summary>
        /// 已取消
        /// </summary>
        Cancel,
        /// <summary>
        /// 已取消
        /// </summary>
        Canceled,
        /// <summary>
        /// 强制结束
        /// </summary>
        TerminateTask,
        /// <summary>
        /// Exception is 11 and Exceptioned 12.
        /// </summary>
        Exception,
        Exceptioned,
        /// <summary>
        /// RecoveryException is 13.
        /// </summary>
        RecoveryException
    }
}
