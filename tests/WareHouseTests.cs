/*
 * Tests the warehouse monitor inside the running program, and the record, relation and monitor
 * services, against the shared database. Each test writes rows through TestEnvironment.Execute and
 * then checks what the singleton services return or what the program logs in WareHouseCalls. That
 * list only grows, so the monitor test counts from a baseline taken before its own changes.
 */
using System.Linq;
using System.Threading;
using PmsSecondaryPackaging.WareHouse.Service;
using Xunit;

namespace PmsSecondaryPackaging.Tests
{
    /// <summary>
    /// P5 and L5: the warehouse monitor of the running program and the warehouse services.
    /// </summary>
    public class WareHouseTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so Start runs before every test.
        /// </summary>
        public WareHouseTests()
        {
            TestEnvironment.Start();
        }

        [Fact]
        public void MonitorCallsTheHandlerWhenBothExpressionsHold()
        {
            var calls = TestEnvironment.Program.WareHouseCalls;
            // M1 watches Area MON for a change from Status 2 to 1, M2 watches Area MOS for 1 to 3;
            // each row polls in a loop of its own.
            SetStatus(2, 1);
            // The pause lets each polling loop see the 2/1 state before the baseline is taken, so
            // setup changes are not counted.
            Thread.Sleep(2500);
            int before = calls.Count;

            // MON goes 2 to 1, which matches M1, and MOS goes 1 to 3, which matches M2, so exactly
            // two calls are expected.
            SetStatus(1, 3);
            Assert.True(TestEnvironment.WaitFor(() => calls.Count >= before + 2));
            // The rows poll independently, so calls are sorted by monitor ID before comparing.
            Assert.Equal(new[] { ("M1", "MON-01", 1), ("M2", "MOS-01", 3) },
                calls.Skip(before).Select(t => (t.Item2.ID, t.Item1.LocationCode, t.Item1.Status)).OrderBy(t => t.ID));

            // 1 to 3 and 3 to 2 on MON, 3 to 2 and 2 to 1 on MOS match neither pair of expressions.
            SetStatus(3, 2);
            Thread.Sleep(2500);
            SetStatus(2, 1);
            Thread.Sleep(2500);
            Assert.Equal(before + 2, calls.Count);
        }

        private static void SetStatus(int mon, int mos)
        {
            TestEnvironment.Execute($"update PMS_Sys_WareHouse set Status = {mon} where LocationCode = 'MON-01'", $"update PMS_Sys_WareHouse set Status = {mos} where LocationCode = 'MOS-01'");
        }

        [Fact]
        public void RecordServiceSearchesAndSetsStatus()
        {
            // Doubled quotes put an apostrophe into codes such as PAL'1 and L5'03, so lookups by
            // those values must still find their rows.
            TestEnvironment.Execute("delete from PMS_Sys_WareHouse where Area = 'L5'",
                "insert into PMS_Sys_WareHouse (WareHouseCode, LocationCode, Area, Status, RowIndex, ColumnIndex, Attribute1) values " +
                "('PAL''1', 'L5-01', 'L5', 2, 1, 1, 'x'), ('PAL''1', 'L5-02', 'L5', 2, 1, 2, 'y'), ('PAL2', 'L5''03', 'L5', 2, 2, 1, 'z'), ('PAL2', 'L5\\\\04', 'L5', 2, 2, 2, 'w')");
            WareHouseRecordService service = WareHouseRecordService.Instance;

            Assert.Equal((2, 2, "z"), (service.SearchWareHouse("L5'03").RowIndex, service.SearchWareHouse("L5'03").Status, service.SearchWareHouse("L5'03").Attribute1));
            // An unknown code gives null rather than a default record.
            Assert.Null(service.SearchWareHouse("L5-99"));
            Assert.Equal(new[] { "L5-01", "L5-02" }, service.SearchWareHouse("PAL'1", "L5").Select(t => t.LocationCode).OrderBy(t => t));
            Assert.Null(service.SearchWareHouse("PAL'1", "OTHER"));
            Assert.Equal(4, service.SearchWareHouseByCondition("where Area = 'L5'").Count);
            // No matching rows gives null, not an empty list.
            Assert.Null(service.SearchWareHouseByCondition("where Area = 'NONE'"));

            service.SetWareHouseFull("L5-01");
            service.SetWareHouseLock("L5-02");
            service.SetWareHouseEmpty("L5'03");
            // L5-99 has no row, so this call changes nothing.
            service.SetWareHouseFull("L5-99");
            // A backslash in a code is plain text to the database, not the start of an escape.
            service.SetWareHouseFull(@"L5\04");
            // In row and column order the statuses show full as 1, lock as 3 and empty as 2.
            Assert.Equal(new[] { 1, 3, 2, 1 }, service.SearchWareHouseByCondition("where Area = 'L5' order by RowIndex, ColumnIndex").Select(t => t.Status));
        }

        [Fact]
        public void RelationAndMonitorServicesSearch()
        {
            TestEnvironment.Execute("delete from PMS_Sys_WareHouseRelation",
                "insert into PMS_Sys_WareHouseRelation (ID, WareHouseName, Relation1, Relation2) values (1, 'OP''20', 'A-01', 'A-02'), (2, 'OP30', 'B-01', '')");
            WareHouseRelationService relations = WareHouseRelationService.Instance;

            Assert.Equal(("A-01", "A-02"), (relations.SearchWareHouseRelation("OP'20").Relation1, relations.SearchWareHouseRelation("OP'20").Relation2));
            Assert.Null(relations.SearchWareHouseRelation("OP99"));
            // With no condition, both inserted rows come back.
            Assert.Equal(2, relations.SearchWareHouseRelationByCondition().Count);
            Assert.Equal("B-01", relations.SearchWareHouseRelationByCondition("where ID = 2").Single().Relation1);
            Assert.Null(relations.SearchWareHouseRelationByCondition("where ID = 3"));

            // The M1 row is not inserted here; it comes from the shared environment.
            var monitor = WareHouseMonitorService.Instance.SearchWareHouseMonitor().Single(t => t.ID == "M1");
            Assert.Equal(("a.Status == 2", "b.Status == 1", "where Area = 'MON'"), (monitor.BeforeMonitor, monitor.AfterMonitor, monitor.MonitorCondition));
            Assert.Null(WareHouseMonitorService.Instance.SearchWareHouseMonitor("where ID = 'none'"));
        }
    }
}
