/*
 * Checks how CConfigManager loads its settings. With the config folder moved aside, construction
 * writes default XML files and logs the load failures. With the folder back, it reads the values
 * TestEnvironment wrote. The real folder is renamed to a ".saved" sibling and moved back in
 * finally, so later tests keep their config even when an assertion fails.
 */
using System;
using System.IO;
using PmsSecondaryPackaging.SystemConfig.Service;
using Xunit;

namespace PmsSecondaryPackaging.Tests
{
    /// <summary>
    /// P1: the settings that EntranceProgram loads through CConfigManager and XmlDocument.
    /// </summary>
    public class ProgramStartTests
    {
        [Fact]
        public void MissingConfigIsWrittenWithDefaultsAndLoggedAndPresentConfigIsRead()
        {
            TestEnvironment.Start();
            string saved = TestEnvironment.ConfigFolder + ".saved";
            // Any leftover ".saved" folder is removed first, because Directory.Move throws when
            // the destination exists.
            if (Directory.Exists(saved))
            {
                Directory.Delete(saved, true);
            }
            Directory.Move(TestEnvironment.ConfigFolder, saved);
            // Started from another folder: the config stays beside the program, the log goes here.
            string startFolder = Environment.CurrentDirectory;
            // With a new working folder, the config still appears under the base directory, while
            // the relative log path "PMS\\Log" resolves under this folder.
            Environment.CurrentDirectory = Directory.CreateTempSubdirectory().FullName;
            try
            {
                new CConfigManager();
                Assert.True(File.Exists(Path.Combine(TestEnvironment.ConfigFolder, "SystemCoreConfig.xml")));
                Assert.True(File.Exists(Path.Combine(TestEnvironment.ConfigFolder, "AGVSInterfaceUrlConfig.xml")));
                // These defaults are false and null, unlike the values TestEnvironment writes.
                Assert.False(CConfigManager.SystemCoreConfig.IsListenterWareHouse);
                Assert.Null(CConfigManager.InterfaceUrlConfig.GetPmsBehaviorUrl);
                // The log file name carries today's date in yyyy-MM-dd form.
                string log = File.ReadAllText(Path.Combine("PMS\\Log", $"PmsSettingLog_{DateTime.Now:yyyy-MM-dd}.txt"));
                Assert.Contains("数据库配置文件加载失败", log);
                Assert.Contains("系统配置文件加载失败", log);
            }
            finally
            {
                Environment.CurrentDirectory = startFolder;
                // The folder of default files is deleted so the saved folder can be moved back
                // into its place.
                if (Directory.Exists(TestEnvironment.ConfigFolder))
                {
                    Directory.Delete(TestEnvironment.ConfigFolder, true);
                }
                Directory.Move(saved, TestEnvironment.ConfigFolder);
            }

            // Constructing again reloads the static settings from the restored files.
            new CConfigManager();
            Assert.True(CConfigManager.SystemCoreConfig.IsListenterWareHouse);
            Assert.Equal(TestEnvironment.ConnectionString, CConfigManager.DataBaseUrlConfig.PMSDataBaseUrl);
            Assert.EndsWith("api/GetPmsBehavior", CConfigManager.InterfaceUrlConfig.GetPmsBehaviorUrl);
        }
    }
}
