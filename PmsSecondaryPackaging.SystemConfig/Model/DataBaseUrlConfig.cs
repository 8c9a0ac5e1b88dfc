/*
 * Holds the PMS and WMS database connection strings. Each getter writes a line to the PMS settings
 * log when its string is null or empty, then returns it anyway, so a read before loading is
 * recorded but not blocked.
 */
using ObriTra.DataBase.Document;

namespace PmsSecondaryPackaging.SystemConfig.Model {
    /// <summary>
    /// 数据库链接URL配置文件
    /// </summary>
    public class DataBaseUrlConfig {
        /// <summary>
        /// PMS 数据库链接URL
        /// </summary>
        private string PMSDataBaseUrlPro;

        /// <summary>
        /// PMS 数据库链接URL
        /// </summary>
        public string PMSDataBaseUrl {
            get {
                // The null test comes first, so Length is never read on null; an empty string also
                // counts as not loaded.
                if (PMSDataBaseUrlPro == null || PMSDataBaseUrlPro.Length == 0) {
                    TextDocument.WriteFile(LogNameModel.BaseDirectory, LogNameModel.PMSSettingLog, "PMS数据库配置还未加载！");
                }
                // Null or empty is returned as is, so callers must handle it.
                return PMSDataBaseUrlPro;
            }
            set {
                PMSDataBaseUrlPro = value;
            }
        }

        /// <summary>
        /// WMS 数据库链接URL
        /// </summary>
        private string WMSDataBaseUrlPro;

        /// <summary>
        /// WMS 数据库链接URL
        /// </summary>
        public string WMSDataBaseUrl {
            get {
                // Same check and logging as the PMS getter, with its own message.
                if (WMSDataBaseUrlPro == null || WMSDataBaseUrlPro.Length == 0) {
                    TextDocument.WriteFile(LogNameModel.BaseDirectory, LogNameModel.PMSSettingLog, "WMS数据库配置还未加载！");
                }
                return WMSDataBaseUrlPro;
            }
            set {
                WMSDataBaseUrlPro = value;
            }
        }
    }
}
