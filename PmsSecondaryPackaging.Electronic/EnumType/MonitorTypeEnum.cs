using System.ComponentModel;

namespace PmsSecondaryPackaging.Electronic.EnumType
{
    /// <summary>
    /// Integer values match the MonitorType column. Only the two edge types trigger events.
    /// </summary>
    public enum MonitorTypeEnum
    {
        /// <summary>
        /// 上升沿
        /// </summary>
        [Description("上升沿")]
        RisingEdge = 1,
        /// <summary>
        /// 下降沿
        /// </summary>
        [Description("下降沿")]
        FallingEdge = 2,
        /// <summary>
        /// 特定值
        /// </summary>
        [Description("特定值")]
        SpecificValue = 3,
    }
}
