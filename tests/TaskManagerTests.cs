/*
 * Feeds behaviour codes to the running program through the AGVS server's JSON state, then watches
 * for the effects there and in the test database. Seed adds an online or offline carrier, a task
 * at a current step, one step holding the code, and a pending behaviour entry for the AGV. Pending
 * shows whether that entry is still there. Warehouse status and the IsFinished flag of
 * PMS_Sys_TaskBook are read with SQL and polled through WaitFor, because the program acts from
 * background loops. Each test uses its own AGV and task ids, and Drop clears entries the program
 * leaves behind.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Newtonsoft.Json.Linq;
using PmsSecondaryPackaging.Interface.Model.Carrier;
using PmsSecondaryPackaging.Interface.Model.StepBook;
using PmsSecondaryPackaging.Interface.Model.TaskBook;
using PmsSecondaryPackaging.TaskManager.TaskBookBehavior;
using Xunit;

namespace PmsSecondaryPackaging.Tests
{
    /// <summary>
    /// P2-P4: behaviour codes from the AGVS stand-in run through the running program; each test has
    /// carriers of its own, so each has its own worker.
    /// </summary>
    public class TaskManagerTests
    {
        private static JObject State => TestEnvironment.Agvs.State;

        /// <summary>
        /// A behaviour whose termination asks to end the task.
        /// </summary>
        private class TerminatingBehavior : BaseTaskBookBehavior
        {
            /// <summary>
            /// 69001 is the code this behaviour is built with; the termination test seeds the same
            /// code.
            /// </summary>
            public TerminatingBehavior() : base(69001) { }

            public override bool TaskBookTermination(TaskDetailInfoModel taskDetailInfo, List<StepDetailInfoModel> taskStepInfoList, CarrierInfoModel carrierInfo)
            {
                return true;
            }
        }

        /// <summary>
        /// One instance is shared by the class and created only by the test that reads Value.
        /// </summary>
        private static readonly Lazy<TerminatingBehavior> terminating = new Lazy<TerminatingBehavior>(() => new TerminatingBehavior());

        public TaskManagerTests()
        {
            TestEnvironment.Start();
        }

        /// <summary>
        /// With the default currentStep and stepOfCode of 2, the code sits on the step the task
        /// stands at; a different stepOfCode puts it on another step. Behaviours are keyed by the
        /// AGV id as a string, so seeding the same AGV again replaces its entry.
        /// </summary>
        internal static void Seed(int agv, bool online, string task, int code, string location = "", int currentStep = 2, int stepOfCode = 2)
        {
            lock (State)
            {
                ((JArray)State["carriers"]).Add(new JObject { ["AgvID"] = agv, ["Online"] = online });
                ((JArray)State["tasks"]).Add(new JObject { ["TaskID"] = task, ["Carrier"] = agv, ["CurrentStepID"] = currentStep });
                State["steps"][task] = new JArray(new JObject { ["TaskID"] = task, ["StepId"] = stepOfCode, ["SystemStepState"] = "3", ["PmsBehavior"] = code, ["WareHouseID"] = location });
                State["behaviors"][agv.ToString()] = new JObject { ["AgvId"] = agv, ["TaskId"] = task, ["PmsBehavior"] = code };
            }
        }

        internal static bool Pending(int agv)
        {
            lock (State)
            {
                // The JObject indexer gives null for a missing key, so a removed entry reads as
                // not pending.
                return State["behaviors"][agv.ToString()] != null;
            }
        }

        internal static void Drop(int agv)
        {
            lock (State)
            {
                ((JObject)State["behaviors"]).Remove(agv.ToString());
            }
        }

        private static bool InHistory(string task)
        {
            lock (State)
            {
                return State["history"].Any(t => (string)t["TaskID"] == task);
            }
        }

        /// <summary>
        /// A missing row makes ExecuteScalar return null, which Convert.ToInt32 turns into 0.
        /// </summary>
        private static int Status(string location) => Convert.ToInt32(TestEnvironment.Scalar($"select Status from PMS_Sys_WareHouse where LocationCode = '{location}'"));

        /// <summary>
        /// The raw value is returned so tests can tell a missing row (null) from 0 and 1.
        /// </summary>
        private static object Finished(string task) => TestEnvironment.Scalar($"select IsFinished from PMS_Sys_TaskBook where TaskID = '{task}'");

        [Fact]
        public void WarehouseCodesSetLocationFullThenEmptyAndAreReportedDone()
        {
            // P4-01 starts at status 2; code 65021 must turn it to 1, then code 65020 must turn it
            // back to 2.
            TestEnvironment.Execute("insert into PMS_Sys_WareHouse (WareHouseCode, LocationCode, Area, Status) values ('P', 'P4-01', 'P4', 2)");

            Seed(41, true, "P4-FULL", 65021, "P4-01");
            Assert.True(TestEnvironment.WaitFor(() => !Pending(41)));
            Assert.True(TestEnvironment.WaitFor(() => Status("P4-01") == 1));
            Assert.True(TestEnvironment.WaitFor(() => Convert.ToInt32(Finished("P4-FULL")) == 1));

            Seed(41, true, "P4-EMPTY", 65020, "P4-01");
            Assert.True(TestEnvironment.WaitFor(() => !Pending(41)));
            Assert.True(TestEnvironment.WaitFor(() => Status("P4-01") == 2));
            Assert.True(TestEnvironment.WaitFor(() => Convert.ToInt32(Finished("P4-EMPTY")) == 1));

            // A code recorded finished is not run or reported again while AGVS still lists it.
            lock (State)
            {
                // The finished pair P4-EMPTY and 65020 is listed again and the status is set to 1.
                // Had the code run again, the status would return to 2; after three seconds it is
                // still 1 and the entry is still pending.
                State["behaviors"]["41"] = new JObject { ["AgvId"] = 41, ["TaskId"] = "P4-EMPTY", ["PmsBehavior"] = 65020 };
            }
            TestEnvironment.Execute("update PMS_Sys_WareHouse set Status = 1 where LocationCode = 'P4-01'");
            Thread.Sleep(3000);
            Assert.True(Pending(41));
            Assert.Equal(1, Status("P4-01"));
            Drop(41);
        }

        [Fact]
        public void UnregisteredCodeIsReportedDoneWithoutEndingTheTask()
        {
            // Code 12345 has no registered behaviour, yet its entry is cleared and its task marked
            // finished, while the task never reaches history.
            Seed(42, true, "P3-UNKNOWN", 12345);
            Assert.True(TestEnvironment.WaitFor(() => !Pending(42)));
            Assert.True(TestEnvironment.WaitFor(() => Convert.ToInt32(Finished("P3-UNKNOWN")) == 1));
            Assert.False(InHistory("P3-UNKNOWN"));
        }

        [Fact]
        public void TerminationEndsTheTaskAndDropsItsRecords()
        {
            // Reading Value builds the TerminatingBehavior before its code is seeded.
            _ = terminating.Value;
            Seed(43, true, "P3-END", 69001);
            Assert.True(TestEnvironment.WaitFor(() => InHistory("P3-END")));
            // The task's row in PMS_Sys_TaskBook is gone, while its behaviour entry remains, so
            // Drop clears it.
            Assert.True(TestEnvironment.WaitFor(() => Finished("P3-END") == null));
            Assert.True(Pending(43));
            Drop(43);
        }

        [Fact]
        public void OfflineCarrierRunsNothingAndOtherStepsAreNotQueued()
        {
            TestEnvironment.Execute("insert into PMS_Sys_WareHouse (WareHouseCode, LocationCode, Area, Status) values ('P', 'P3-01', 'P3', 2)");
            // AGV 44 is offline, so its code must not run.
            Seed(44, false, "P3-OFFLINE", 65021, "P3-01");
            // The code belongs to step 3, while the task stands at step 2.
            Seed(45, true, "P2-OTHERSTEP", 65021, "P3-01", currentStep: 2, stepOfCode: 3);

            // Once its row appears, the program has seen the offline task; three seconds later the
            // row is still 0, both entries are still pending and P3-01 still holds status 2. The
            // other-step task gets no row at all.
            Assert.True(TestEnvironment.WaitFor(() => Finished("P3-OFFLINE") != null));
            Thread.Sleep(3000);
            Assert.True(Pending(44));
            Assert.Equal(0, Convert.ToInt32(Finished("P3-OFFLINE")));
            Assert.True(Pending(45));
            Assert.Null(Finished("P2-OTHERSTEP"));
            Assert.Equal(2, Status("P3-01"));
            Drop(44);
            Drop(45);
        }

        [Fact]
        public void TaskThatAgvsNoLongerReturnsIsMarkedFinishedAndDropped()
        {
            // Code 70002 waits for PLC bit M101 (work station WS1) to be 1, so the item stays in
            // the worker until the task is gone.
            TestEnvironment.Plc.Values["M101"] = "0";
            Seed(46, true, "P3-CANCELLED", 70002, "WS1");
            Assert.True(TestEnvironment.WaitFor(() => Finished("P3-CANCELLED") != null));
            lock (State)
            {
                // Removing the task from "tasks" is what makes the program mark it finished, while
                // its behaviour entry is left in place.
                State["tasks"].First(t => (string)t["TaskID"] == "P3-CANCELLED").Remove();
            }
            Assert.True(TestEnvironment.WaitFor(() => Convert.ToInt32(Finished("P3-CANCELLED")) == 1));
            Assert.True(Pending(46));
            Drop(46);
        }
    }
}
