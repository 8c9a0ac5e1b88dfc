namespace PmsSecondaryPackaging.SystemConfig.Model {
    /// <summary>
    /// 系统核心配置
    /// </summary>
    public class SystemCoreConfig {
        /// <summary>
        /// 模拟模式，false为正常模式，true为模拟模式
        /// </summary>
        public bool IsSimulator { get; set; } = false;

        /// <summary>
        /// 开启电子称监听
        /// </summary>
        public bool IsListenterElectronic { get; set; } = false;

        /// <summary>
        /// 开启WMS监听
        /// </summary>
        public bool IsListenterWareHouse { get; set; } = false;

        /// <summary>
        /// 开启WebApi监听
        /// </summary>
        public bool IsListenterWebApi { get; set; } = false;
    }
}
