namespace Pms.DataLibrary.Models
{
    /// <summary>
    /// 小车作业状态
    /// </summary>
    public enum ETaskCarrierState
    {
        /// <summary>
        /// None is 0, the default value; then Stopping is 1, Running 2 and Operation 3, by
        /// declaration order.
        /// </summary>
        None,

        /// <summary>
        /// 停机维护中
        /// </summary>
        Stopping,

        /// <summary>
        /// 运行中
        /// </summary>
        Running,

        /// <summary>
        /// 手动操作
        /// </summary>
        Operation,
    }
}
