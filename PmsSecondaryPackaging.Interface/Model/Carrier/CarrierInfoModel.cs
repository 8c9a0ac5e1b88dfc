using System.Collections.Generic;

namespace PmsSecondaryPackaging.Interface.Model.Carrier
{
    /// <summary>
    /// 装备信息模型
    /// </summary>
    public class CarrierInfoModel
    {
        /// <summary>
        /// AGV编号
        /// </summary>
        public int AgvID { get; set; }

        /// <summary>
        /// 装备类型
        /// </summary>
        public string CarrierType { get; set; }

        /// <summary>
        /// 报警列表
        /// </summary>
        public List<CarrierAlarmInfoModel> AlarmList { get; set; } = new List<CarrierAlarmInfoModel>();

        /// <summary>
        /// 电池电量
        /// </summary>
        public int BatteryLevel { get; set; }

        /// <summary>
        /// 图边ID
        /// </summary>
        public int GraphEdge { get; set; }

        /// <summary>
        /// 图边偏移位置
        /// </summary>
        public double GraphOffset { get; set; }

        /// <summary>
        /// 图点ID
        /// </summary>
        public int GraphVertex { get; set; }

        /// <summary>
        /// 上线状态
        /// </summary>
        public bool Online { get; set; }

        /// <summary>
        /// X坐标
        /// </summary>
        public float MovementX { get; set; }

        /// <summary>
        /// Y坐标
        /// </summary>
        public float MovementY { get; set; }

        /// <summary>
        /// 是否阻塞
        /// </summary>
        public bool TrafficBlocked { get; set; }
    }
}
