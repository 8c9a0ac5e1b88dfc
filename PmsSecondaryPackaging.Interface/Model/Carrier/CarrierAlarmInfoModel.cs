using System;

namespace PmsSecondaryPackaging.Interface.Model.Carrier
{
    /// <summary>
    /// 装备报警信息模型
    /// </summary>
    public class CarrierAlarmInfoModel
    {
        /// <summary>
        /// 报警ID（报警编号）
        /// </summary>
        public int alarmId { get; set; }

        /// <summary>
        /// 报警级别
        /// </summary>
        public int alarmLevel { get; set; }

        /// <summary>
        /// 报警参数1
        /// </summary>
        public int alarmParam1 { get; set; }

        /// <summary>
        /// 报警参数2
        /// </summary>
        public int alarmParam2 { get; set; }

        /// <summary>
        /// 报警参数3
        /// </summary>
        public float alarmParam3 { get; set; }

        /// <summary>
        /// 报警参数4
        /// </summary>
        public float alarmParam4 { get; set; }

        /// <summary>
        /// 报警参数5
        /// </summary>
        public int alarmParam5 { get; set; }

        /// <summary>
        /// 报警参数6
        /// </summary>
        public int alarmParam6 { get; set; }

        /// <summary>
        /// 发生时间
        /// </summary>
        public DateTime startTime { get; set; }
    }
}
