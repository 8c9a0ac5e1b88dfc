/*
 * Starts one shared copy of the program for the whole run and gives tests helpers for SQL and for
 * waiting. Start, under a lock, picks a free port for the AGVS server, creates the PLC device,
 * writes the config files, then empties and refills the PMS tables before it constructs
 * RecordingProgram. Later calls return that same instance. Test parallelization is switched off
 * for the assembly because all tests share this program, its servers and its database.
 */
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Agvs;
using MySql.Data.MySqlClient;
using Newtonsoft.Json.Linq;
using ObriTra.DataBase.Document;
using PmsSecondaryPackaging.Electronic.Business;
using PmsSecondaryPackaging.Electronic.Model;
using PmsSecondaryPackaging.Entrance.Start;
using PmsSecondaryPackaging.SystemConfig.Model;
using PmsSecondaryPackaging.WareHouse.Model;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PmsSecondaryPackaging.Tests
{
    /// <summary>
    /// The program as Program.Main starts it, once per test run: its config files point at the test
    /// database that .ci/run makes (stubs/database.sh pms_test fresh), at an AGVS stand-in and at a
    /// stand-in PLC, each on a free port of 127.0.0.1. The PLC and monitor rows are in place before
    /// the program reads them.
    /// </summary>
    public static class TestEnvironment
    {
        /// <summary>
        /// The same string goes into both database URLs of the config and is used by Execute and
        /// Scalar, so the tests and the program see one database.
        /// </summary>
        public const string ConnectionString = "Data Source=127.0.0.1;Initial Catalog=pms_test;User ID=pms;Password=pms";
        /// <summary>
        /// XmlDocument resolves a relative folder against AppContext.BaseDirectory, so this path is
        /// where WriteConfig's "PMS\\Config" files end up.
        /// </summary>
        public static string ConfigFolder => Path.Combine(AppContext.BaseDirectory, "PMS\\Config");
        public static AgvsServer Agvs { get; private set; }
        public static PlcDevice.PlcDevice Plc { get; private set; }
        public static RecordingProgram Program { get; private set; }
        private static readonly object startLock = new object();

        public static int FreePort()
        {
            // Port 0 lets the operating system choose an unused port; the listener is then stopped
            // so the caller can bind the port.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        /// <summary>
        /// The statements run in order on one connection; a failing statement throws and the rest
        /// are skipped.
        /// </summary>
        public static void Execute(params string[] statements)
        {
            using (MySqlConnection connection = new MySqlConnection(ConnectionString))
            {
                connection.Open();
                foreach (string statement in statements)
                {
                    new MySqlCommand(statement, connection).ExecuteNonQuery();
                }
            }
        }

        public static void WriteConfig(string agvsPrefix)
        {
            AGVSInterfaceUrlConfig urls = new AGVSInterfaceUrlConfig();
            foreach (var property in typeof(AGVSInterfaceUrlConfig).GetProperties())
            {
                property.SetValue(urls, agvsPrefix + "api/" + property.Name.Replace("Url", ""));
            }
            XmlDocument.WriteFile("PMS\\Config", "AGVSInterfaceUrlConfig.xml", urls);
            XmlDocument.WriteFile("PMS\\Config", "DataBaseUrlConfig.xml", new DataBaseUrlConfig { PMSDataBaseUrl = ConnectionString, WMSDataBaseUrl = ConnectionString });
            // ProgramStartTests reads IsListenterWareHouse back as true once this file is
            // restored.
            XmlDocument.WriteFile("PMS\\Config", "SystemCoreConfig.xml", new SystemCoreConfig { IsListenterElectronic = true, IsListenterWareHouse = true });
        }

        public static RecordingProgram Start()
        {
            lock (startLock)
            {
                if (Program != null)
                {
                    return Program;
                }
                // The program runs each endless loop on a pool thread and the stand-ins here share
                // the pool; grown a thread at a time, it would start the later loops seconds late.
                ThreadPool.SetMinThreads(64, 64);
                string prefix = $"http://127.0.0.1:{FreePort()}/";
                Agvs = new AgvsServer(prefix, new JObject());
                // Port 0 is passed, and the rows below use Plc.Port, the port the device reports.
                Plc = new PlcDevice.PlcDevice("127.0.0.1", 0);
                WriteConfig(prefix);
                // The deletes clear rows left in the database first. The warehouse rows start at
                // MON-01 status 2 and MOS-01 status 1, matching the before-conditions of monitors
                // M1 and M2. Code 70002 maps to Address2, which for WS1 is M101, the bit
                // TaskManagerTests sets.
                Execute("delete from PMS_Sys_TaskBook", "delete from PMS_Sys_WareHouse", "delete from PMS_Sys_WareHouseMonitor", "delete from PMS_Sys_WareHouseRelation",
                    "delete from PMS_Sys_ElectronicBase", "delete from PMS_Sys_ElectronicAddress", "delete from PMS_Sys_ElectronicBehavior", "delete from PMS_Sys_ElectronicMonitor",
                    "insert into PMS_Sys_WareHouseMonitor (ID, MonitorType, BeforeMonitor, AfterMonitor, MonitorCondition) values ('M1', '1', 'a.Status == 2', 'b.Status == 1', 'where Area = ''MON'''), ('M2', '1', 'a.Status == 1', 'b.Status == 3', 'where Area = ''MOS''')",
                    "insert into PMS_Sys_WareHouse (WareHouseCode, LocationCode, Area, Status, RowIndex, ColumnIndex) values ('PM1', 'MON-01', 'MON', 2, 1, 1), ('PM2', 'MOS-01', 'MOS', 1, 1, 1)",
                    // One PLC per protocol type, all on the stand-in PLC.
                    $"insert into PMS_Sys_ElectronicBase (ID, PLCName, IpAddress, Port, ProtocolType) values (1, 'PLC1', '127.0.0.1', {Plc.Port}, 1), (2, 'PLC2', '127.0.0.1', {Plc.Port}, 2), " +
                    $"(3, 'PLC3', '127.0.0.1', {Plc.Port}, 3), (4, 'PLC4', '127.0.0.1', {Plc.Port}, 4), (5, 'PLC5', '127.0.0.1', {Plc.Port}, 5)",
                    "insert into PMS_Sys_ElectronicAddress (ID, WorkStationName, PLCName, Address1, Address2, Address3) values (1, 'WS1', 'PLC3', 'M100', 'M101', ''), (2, 'WS2', 'PLC9', 'M200', '', '')",
                    "insert into PMS_Sys_ElectronicBehavior (ID, TaskBookBehavior, Address, Direction, Value) values (1, 70001, 'Address1', 1, 1), (2, 70002, 'Address2', 2, 1), (3, 70003, 'Address3', 1, 1)",
                    "insert into PMS_Sys_ElectronicMonitor (ID, PLCName, MonitorType, Address) values (1, 'PLC1', 1, 'X1'), (2, 'PLC2', 2, 'X2')");
                // The program is constructed last, once its files and rows exist.
                Program = new RecordingProgram();
                return Program;
            }
        }

        /// <summary>
        /// Waits up to ten seconds for a condition that the program's background loops bring about.
        /// </summary>
        public static bool WaitFor(Func<bool> condition, int milliseconds = 10000)
        {
            // The condition is polled every 100 ms, and one final check after the loop still
            // counts. With 10000 ms that is up to 101 checks; only the sleeps are counted, so slow
            // conditions stretch the real wait.
            for (int waited = 0; waited < milliseconds; waited += 100)
            {
                if (condition())
                {
                    return true;
                }
                Thread.Sleep(100);
            }
            return condition();
        }

        public static object Scalar(string sql)
        {
            using (MySqlConnection connection = new MySqlConnection(ConnectionString))
            {
                connection.Open();
                // ExecuteScalar returns the first column of the first row, or null when there is
                // no row.
                return new MySqlCommand(sql, connection).ExecuteScalar();
            }
        }
    }

    /// <summary>
    /// The program with its two status handlers recording their calls.
    /// </summary>
    public class RecordingProgram : EntranceProgram
    {
        /// <summary>
        /// The queues are concurrent because the handlers are called from the program's pool
        /// threads while tests read them.
        /// </summary>
        public ConcurrentQueue<(WareHouseModel, WareHouseMonitorModel)> WareHouseCalls { get; } = new ConcurrentQueue<(WareHouseModel, WareHouseMonitorModel)>();
        public ConcurrentQueue<(ElectronicBaseBusiness, ElectronicMonitorModel)> ElectronicCalls { get; } = new ConcurrentQueue<(ElectronicBaseBusiness, ElectronicMonitorModel)>();

        /// <summary>
        /// Both overrides record their arguments instead of acting on them.
        /// </summary>
        public override void WareHouseStatusUpdateDeal(WareHouseModel wareHouseModel, WareHouseMonitorModel wareHouseMonitorModel)
        {
            WareHouseCalls.Enqueue((wareHouseModel, wareHouseMonitorModel));
        }

        public override void ElectronicStatusUpdateDeal(ElectronicBaseBusiness electronicBaseBusiness, ElectronicMonitorModel electronicMonitorModel)
        {
            ElectronicCalls.Enqueue((electronicBaseBusiness, electronicMonitorModel));
        }
    }
}
