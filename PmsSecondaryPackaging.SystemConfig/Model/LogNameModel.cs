namespace PmsSecondaryPackaging.SystemConfig.Model {
    /// <summary>
    /// 日志文件名模型
    /// </summary>
    public static class LogNameModel {
        /// <summary>
        ///  log基本文件夹
        /// </summary>
        public static string BaseDirectory { get; private set; } = "PMS\\Log";

        /// <summary>
        /// 系统log文件名
        /// </summary>
        public static string SystemLog { get; private set; } = "PMSSystemErrorLog_";

        /// <summary>
        /// 下料设备log文件名
        /// </summary>
        public static string ElectronicLog { get; private set; } = "ElectronicErrorLog_";

        /// <summary>
        /// WMS log文件名
        /// </summary>
        public static string WareHouseLog { get; private set; } = "WareHouseErrorLog_";

        /// <summary>
        /// AGVS log文件名
        /// </summary>
        public static string AGVSInterfaceLog { get; private set; } = "AGVSInterfaceLog_";

        /// <summary>
        /// PMS 设置log文件名
        /// </summary>
        public static string PMSSettingLog { get; private set; } = "PmsSettingLog_";

        /// <summary>
        /// PMS 任务log文件名
        /// </summary>
        public static string PMSTaskLog { get; private set; } = "PmsTaskErrorLog_";

        /// <summary>
        /// PMS 箱子log文件名
        /// </summary>
        public static string CarrierLog { get; private set; } = "CarrierLog_";

        /// <summary>
        /// 任务簿记log
        /// </summary>
        public static string TaskBookBehaviorLog { get; private set; } = "TaskBookBehaviorLog_";
    }
}
