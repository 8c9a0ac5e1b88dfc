using ObriTra.DataBase.Document;
using PmsSecondaryPackaging.SystemConfig.Model;

namespace PmsSecondaryPackaging.SystemConfig.Service {
    /// <summary>
    /// Loads the three configuration files into shared static fields on construction; other code
    /// reads the settings through these fields, so one instance must be created before they are
    /// used.
    /// </summary>
    public class CConfigManager {
        private readonly TextDocument textDocument = new TextDocument(LogNameModel.BaseDirectory, LogNameModel.PMSSettingLog);
        public static DataBaseUrlConfig DataBaseUrlConfig = new DataBaseUrlConfig();
        public static AGVSInterfaceUrlConfig InterfaceUrlConfig = new AGVSInterfaceUrlConfig();
        public static SystemCoreConfig SystemCoreConfig = new SystemCoreConfig();

        public CConfigManager() {
            // Each load is independent: a failed file is only logged, and the remaining files
            // still load.
            InitDataBaseConfig();

            InitInterfaceUrlConfig();

            InitSystemConfig();
        }

        private void InitDataBaseConfig() {
            // The static field is passed as out, so every read replaces it: with the file's values,
            // with defaults when the file is missing (and then written), or null when it cannot be read.
            if (!XmlDocument.ReadFile("PMS\\Config", "DataBaseUrlConfig.xml", out DataBaseUrlConfig)) {
                textDocument.WriteFile("数据库配置文件加载失败！");
            }
        }

        private void InitInterfaceUrlConfig() {
            if (!XmlDocument.ReadFile("PMS\\Config", "AGVSInterfaceUrlConfig.xml", out InterfaceUrlConfig)) {
                textDocument.WriteFile("AGVS接口配置文件加载失败");
            }
        }

        private void InitSystemConfig() {
            if (!XmlDocument.ReadFile("PMS\\Config", "SystemCoreConfig.xml", out SystemCoreConfig)) {
                textDocument.WriteFile("系统配置文件加载失败");
            }
        }
    }
}
