using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading;
using PmsSecondaryPackaging.Electronic.Business;
using PmsSecondaryPackaging.Electronic.EnumType;
using PmsSecondaryPackaging.Electronic.Manager;
using PmsSecondaryPackaging.Electronic.Model;
using Xunit;

namespace PmsSecondaryPackaging.Tests
{
    /// <summary>
    /// P6-P8 and L6: the PLC part as the running program joined it, against the stand-in PLC.
    /// </summary>
    public class ElectronicTests
    {
        /// <summary>
        /// One device is shared by every test. Values maps an address to its text value.
        /// </summary>
        private static PlcDevice.PlcDevice Plc => TestEnvironment.Plc;

        public ElectronicTests()
        {
            TestEnvironment.Start();
        }

        [Fact]
        public void BehaviourCodesWriteAndWaitForThePlcBitsOfTheirWorkStation()
        {
            // By the address and behaviour rows, code 70001 on WS1 writes 1 to M100 of PLC3.
            TaskManagerTests.Seed(61, true, "P6-SEND", 70001, "WS1");
            Assert.True(TestEnvironment.WaitFor(() => !TaskManagerTests.Pending(61)));
            Assert.Equal("1", Plc.Values["M100"]);

            Plc.Values["M101"] = "0";
            TaskManagerTests.Seed(62, true, "P6-RECEIVE", 70002, "WS1");
            // For 2.5 s M101 stays 0, so code 70002, which waits for M101 to be 1, must still be
            // pending.
            Thread.Sleep(2500);
            Assert.True(TaskManagerTests.Pending(62));
            Plc.Values["M101"] = "1";
            Assert.True(TestEnvironment.WaitFor(() => !TaskManagerTests.Pending(62)));

            // An empty address or a PLC that no row names counts as done, with nothing written.
            TaskManagerTests.Seed(63, true, "P6-EMPTY", 70003, "WS1");
            TaskManagerTests.Seed(64, true, "P6-NOPLC", 70001, "WS2");
            Assert.True(TestEnvironment.WaitFor(() => !TaskManagerTests.Pending(63) && !TaskManagerTests.Pending(64)));
            // M200 is Address1 of WS2, whose PLC9 has no base row.
            Assert.False(Plc.Values.ContainsKey("M200"));
        }

        [Fact]
        public void MonitorCallsTheHandlerOncePerEdgeOfItsType()
        {
            var calls = TestEnvironment.Program.ElectronicCalls;
            int Count(string address) => calls.Count(c => c.Item2.Address == address);
            // Both bits go low and the monitor is given time to see that state. The counts are
            // taken only after this, so earlier calls do not skew them.
            Plc.Values["X1"] = "0";
            Plc.Values["X2"] = "0";
            Thread.Sleep(1500);
            int rising = Count("X1"), falling = Count("X2");

            // X1 is watched for rising edges on PLC1 and X2 for falling edges on PLC2. Going high
            // fires X1 only.
            Plc.Values["X1"] = "1";
            Plc.Values["X2"] = "1";
            Assert.True(TestEnvironment.WaitFor(() => Count("X1") == rising + 1));
            // Holding the bit high for a further 2.5 s must add no second call.
            Thread.Sleep(2500);
            Assert.Equal(rising + 1, Count("X1"));
            Assert.Equal(falling, Count("X2"));
            Assert.Equal("PLC1", calls.Last(c => c.Item2.Address == "X1").Item1.electronicBaseModel.PLCName);

            Plc.Values["X1"] = "0";
            Plc.Values["X2"] = "0";
            Assert.True(TestEnvironment.WaitFor(() => Count("X2") == falling + 1));
            Thread.Sleep(2500);
            Assert.Equal(rising + 1, Count("X1"));
            Assert.Equal(falling + 1, Count("X2"));
        }

        [Fact]
        public void RefusedLicenceIsLoggedAndEveryProtocolConnectsAnyway()
        {
            // The log is dated with today's date and read relative to the current directory.
            string log = File.ReadAllText(Path.Combine("PMS\\Log", $"ElectronicErrorLog_{DateTime.Now:yyyy-MM-dd}.txt"));
            Assert.Contains("PLC通讯授权失败", log);
            // The same code is refused here as well, so the failure in the log came from the
            // licence check.
            Assert.False(HslCommunication.Authorization.SetAuthorizationCode("YOUR-HSL-AUTHORIZATION-CODE"));

            // Five base rows, one for each ProtocolType from 1 to 5.
            Assert.Equal(5, ElectronicManager.ElectronicBaseBusinessList.Count);
            foreach (ElectronicBaseBusiness plc in ElectronicManager.ElectronicBaseBusinessList)
            {
                string name = plc.electronicBaseModel.PLCName;
                // Each address carries the PLC name, so the five protocols on the shared device
                // never touch one another's values.
                Assert.True(plc.WriteBool("B" + name, true));
                Assert.True(plc.ReadBool("B" + name));
                Assert.True(plc.WriteUshort("D" + name, 1234));
                Assert.Equal(1234, plc.ReadUshort("D" + name));
            }
        }

        [Fact]
        public void UnreachablePlcGivesFalseAndZeroAndLogs()
        {
            DataTable table = new DataTable();
            foreach (string column in new[] { "ID", "PLCName", "IpAddress", "Port", "ProtocolType", "Attribute1", "Attribute2", "Attribute3" })
            {
                table.Columns.Add(column);
            }
            // A port freed by FreePort has no listener, so every connection attempt fails.
            table.Rows.Add(9, "GONE", "127.0.0.1", TestEnvironment.FreePort(), 1, "", "", "");
            ElectronicBaseBusiness plc = new ElectronicBaseBusiness(new ElectronicBaseModel(table.Rows[0]), null, null, false);

            Assert.False(plc.WriteBool("M1", true));
            Assert.False(plc.ReadBool("M1"));
            Assert.False(plc.WriteUshort("D1", 1));
            Assert.Equal(0, plc.ReadUshort("D1"));
            string log = File.ReadAllText(Path.Combine("PMS\\Log", $"ElectronicErrorLog_{DateTime.Now:yyyy-MM-dd}.txt"));
            Assert.Contains("PMS写入PLC位地址失败，Ip：127.0.0.1", log);
            Assert.Contains("PMS读取PLC字地址失败", log);

            // A bit last seen high raises no falling edge while its PLC cannot be read.
            int calls = 0;
            ElectronicMonitorModel high = new ElectronicMonitorModel { PLCName = "GONE", MonitorType = MonitorTypeEnum.FallingEdge, Address = "X9", Value = true };
            new ElectronicBaseBusiness(new ElectronicBaseModel(table.Rows[0]), new() { high }, (b, m) => Interlocked.Increment(ref calls), true);
            Thread.Sleep(2500);
            // The failed reads leave the last known value true, so no edge is ever seen.
            Assert.Equal((0, true), (calls, high.Value));
        }
    }
}
