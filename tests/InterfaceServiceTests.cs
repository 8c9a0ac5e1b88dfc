/*
 * Sends each InterfaceService call to the AGVS server that TestEnvironment starts, then checks the
 * reply and the JSON state that server keeps. One Recorder server, held in a static Lazy, covers
 * replies the AGVS server never gives. A test uses With to point one URL of
 * CConfigManager.InterfaceUrlConfig at the Recorder, sets the Reply it should return, then reads
 * the raw request bodies it logged. State and Requests are also used by other threads, so every
 * access to them takes a lock.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Newtonsoft.Json.Linq;
using ObriTra.BaseType.WebApi;
using PmsSecondaryPackaging.Interface.Model.Carrier;
using PmsSecondaryPackaging.Interface.Model.Result;
using PmsSecondaryPackaging.Interface.Model.StepBook;
using PmsSecondaryPackaging.Interface.Model.TaskBook;
using PmsSecondaryPackaging.Interface.Model.WareHouse;
using PmsSecondaryPackaging.Interface.Service;
using PmsSecondaryPackaging.SystemConfig.Model;
using PmsSecondaryPackaging.SystemConfig.Service;
using Xunit;

namespace PmsSecondaryPackaging.Tests
{
    /// <summary>
    /// L1-L4: every InterfaceService call against the AGVS stand-in, and the reply branches they share
    /// against a recording server (ObriTra.BaseType's WebApiServer) that answers what the test sets.
    /// </summary>
    public class InterfaceServiceTests
    {
        /// <summary>
        /// xUnit builds a new instance of the class for each test, so each test gets its own
        /// InterfaceService, while the servers behind it stay shared.
        /// </summary>
        private readonly InterfaceService service = new InterfaceService();
        /// <summary>
        /// All reads and writes of this object below lock on it, so they never overlap with other
        /// code that takes the same lock.
        /// </summary>
        private static JObject State => TestEnvironment.Agvs.State;

        private class Recorder
        {
            public List<string> Requests { get; } = new List<string>();
            public string Reply { get; set; } = "";
            /// <summary>
            /// Each Recorder listens on its own free port of 127.0.0.1.
            /// </summary>
            public string Url { get; } = $"http://127.0.0.1:{TestEnvironment.FreePort()}/";

            public Recorder()
            {
                // The handler joins the received data with "&", logs it under the Requests lock
                // and answers with whatever Reply holds at that moment, so a test sets Reply
                // before its call to choose the answer.
                WebApiServer server = new WebApiServer(Url, data => { lock (Requests) { Requests.Add(string.Join("&", data)); } return Reply; });
                string message = "";
                // If OpenServer fails, building the Recorder fails the test that first touches
                // recorder.Value.
                Assert.True(server.OpenServer(ref message));
                // BeginReceiveData runs in an endless loop on a background thread, so requests
                // keep being served for the rest of the run, and IsBackground lets the test
                // process exit while the loop still runs.
                new Thread(() => { while (true) { server.BeginReceiveData(ref message); } }) { IsBackground = true }.Start();
            }
        }

        /// <summary>
        /// The Recorder starts only when a test first reads Value, and that one instance serves
        /// every test of the class.
        /// </summary>
        private static readonly Lazy<Recorder> recorder = new Lazy<Recorder>(() => new Recorder());

        public InterfaceServiceTests()
        {
            // Start returns the existing program after its first call, so every test instance can
            // call it.
            TestEnvironment.Start();
        }

        /// <summary>
        /// Points one URL of the config at another address for the length of a call.
        /// </summary>
        private static T With<T>(string property, string url, Func<T> call)
        {
            // The property is looked up by name; an unknown name gives null here and the next line
            // throws.
            var info = typeof(AGVSInterfaceUrlConfig).GetProperty(property);
            object saved = info.GetValue(CConfigManager.InterfaceUrlConfig);
            info.SetValue(CConfigManager.InterfaceUrlConfig, url);
            // The finally block restores the saved URL even when the call throws, so later calls
            // reach the configured address again.
            try { return call(); }
            finally { info.SetValue(CConfigManager.InterfaceUrlConfig, saved); }
        }

        private static bool Has(string list, string task)
        {
            // True when any entry of the named array has the given TaskID; entries without one
            // cast to null and never match.
            lock (State) { return State[list].Any(t => (string)t["TaskID"] == task); }
        }

        [Fact]
        public void TaskCommandsReachAgvs()
        {
            // GetTask then returns carrier 7, priority 3 and book "Book", so these fields survive
            // a round trip through the server.
            Assert.True(service.TaskAdd(new TaskAddInfoModel("L1-A", "Book", new Dictionary<string, string>(), 7, "AGV", 3), out string message));
            Assert.Equal("success", message);
            Assert.True(service.GetTask("L1-A", out TaskDetailInfoModel task, out _));
            Assert.Equal(("L1-A", 7, 3, "Book"), (task.TaskID, task.Carrier, task.Priority, task.TaskBook));
            Assert.True(service.TaskAdd(new TaskAddInfoModel("L1-B", "Book"), out _));

            // TaskEnd and TaskCancel each move their task from the "tasks" array to "history",
            // which the check below confirms for both.
            Assert.True(service.TaskEnd(new TaskTerminationInfoModel("L1-A", true), out _));
            Assert.True(service.TaskCancel(new TaskCancelInfoModel("L1-B", false), out _));
            Assert.True(Has("history", "L1-A") && Has("history", "L1-B") && !Has("tasks", "L1-A") && !Has("tasks", "L1-B"));

            // The remaining commands are checked only for a success result; the test reads none of
            // their fields back.
            Assert.True(service.TaskChangeAssignAGV(new CarrierExchangeInfoModel(), out _));
            Assert.True(service.TaskStopReceipt(out _));
            Assert.True(service.TaskContinueReceipt(out _));
            Assert.True(service.TaskPause("L1-C", out _));
            Assert.True(service.TaskResume("L1-C", out _));
            Assert.True(service.TaskChangeRely(new TaskExchangeContinueInfoModel(), out _));
        }

        [Fact]
        public void StepCommandsReachAgvsWithTheirFields()
        {
            Assert.True(service.UpdateStepWarehouse(new StepUpdateWareHouseInfoModel("L2", 1, "W1"), out _));
            Assert.True(service.UpdateStepAgvBehavior(new StepUpdateBehaviorInfoModel("L2", 1, false, 65020), out _));
            Assert.True(service.DeleteTaskStep(new StepDeleteInfoModel(), out _));
            Assert.True(service.TaskStepSkip(new StepJumpInfoModel(), out _));
            Assert.True(service.TaskAddStep(new StepAddInfoModel("L2", 5, false, 65021), out _));

            // An AGV-behaviour step carries its behaviour and parameters on the wire.
            recorder.Value.Reply = "{\"code\":\"20000\",\"message\":\"ok\"}";
            // With sends only this one call to the Recorder and not to the AGVS server.
            Assert.True(With("TaskAddStepUrl", recorder.Value.Url, () => service.TaskAddStep(new StepAddInfoModel("L2", 5, true, 31, 1, 2, 3), out _)));
            JObject sent;
            // The last logged request is the body of the call above; its AgvBehavior 31, Param1 1,
            // Param3 3 and TaskID "L2" come from the constructor arguments.
            lock (recorder.Value.Requests) { sent = JObject.Parse(recorder.Value.Requests.Last()); }
            Assert.Equal((31, 1, 3, "L2"), ((int)sent["AgvBehavior"], (int)sent["Param1"], (int)sent["Param3"], (string)sent["TaskID"]));
        }

        [Fact]
        public void QueriesParseTheDataOfAgvs()
        {
            // Every row shares the ids L3, 8 and W1, so each query below can be matched to the
            // rows added here.
            lock (State)
            {
                ((JArray)State["tasks"]).Add(new JObject { ["TaskID"] = "L3", ["Carrier"] = 8, ["CurrentStepID"] = 2 });
                ((JArray)State["history"]).Add(new JObject { ["TaskID"] = "L3-OLD" });
                State["steps"]["L3"] = new JArray(new JObject { ["StepId"] = 2, ["PmsBehavior"] = 65020, ["WareHouseID"] = "W1" });
                ((JArray)State["carriers"]).Add(new JObject { ["AgvID"] = 8, ["Online"] = true, ["BatteryLevel"] = 77 });
                ((JArray)State["taskBooks"]).Add(new JObject { ["ID"] = "B1", ["Name"] = "Book" });
                ((JArray)State["warehouses"]).Add(new JObject { ["WareHouseID"] = "W1", ["StationID"] = 20 });
                // The behaviours map is keyed by the AGV id as a string; the finally block removes
                // this entry so it does not linger in the shared state.
                State["behaviors"]["8"] = new JObject { ["AgvId"] = 8, ["TaskId"] = "L3", ["PmsBehavior"] = 99999 };
            }
            try
            {
                Assert.True(service.GetTask("L3", out TaskDetailInfoModel task, out _) && task.CurrentStepID == 2);
                // An id that matches no task still returns true, with a null model.
                Assert.True(service.GetTask("L3-NONE", out TaskDetailInfoModel none, out _) && none == null);
                Assert.True(service.GetTaskDataList(out List<TaskDetailInfoModel> tasks, out _) && tasks.Any(t => t.TaskID == "L3"));
                Assert.True(service.GetHistoryTask("L3-OLD", out TaskDetailInfoModel old, out _) && old.TaskID == "L3-OLD");
                // The history query covers the span from the start of today to now.
                Assert.True(service.GetHistoryTaskList(DateTime.Today, DateTime.Now, out List<TaskDetailInfoModel> history, out _) && history.Any(t => t.TaskID == "L3-OLD"));
                Assert.True(service.GetStepList("L3", out List<StepDetailInfoModel> steps, out _) && steps.Single().WareHouseID == "W1");
                // The carrier is looked up by its id as a string.
                Assert.True(service.GetCarrier("8", out CarrierInfoModel carrier, out _) && carrier.BatteryLevel == 77 && carrier.Online);
                Assert.True(service.GetAllCarrier(out List<CarrierInfoModel> carriers, out _) && carriers.Any(c => c.AgvID == 8));
                Assert.True(service.GetTaskBookList(out List<TaskBookInfoModel> books, out _) && books.Any(b => b.Name == "Book"));
                Assert.True(service.GetPmsBehavior(out Dictionary<int, TaskBookBehaviorInfoModel> behaviors, out _) && behaviors[8].PmsBehavior == 99999);
                Assert.True(service.GetWarehouseListInfo("W1", out List<WareHouseInfoModel> places, out _) && places.Single().StationID == 20);
            }
            finally
            {
                lock (State) { ((JObject)State["behaviors"]).Remove("8"); }
            }
        }

        [Fact]
        public void CustomCallsParseTheWholeReply()
        {
            // The custom URL replaces "TaskCancel" in the configured cancel URL with "Custom", so
            // the call goes to the same server on another path. The whole reply is parsed into
            // ResultModel, and its message also comes back through the out parameter.
            ResultModel posted = service.CustomerInterfacePost<TaskCancelInfoModel, ResultModel>(new TaskCancelInfoModel("L4", true), CConfigManager.InterfaceUrlConfig.TaskCancelUrl.Replace("TaskCancel", "Custom"), out string message);
            Assert.Equal(("20000", "成功"), (posted.code, message));
            ResultModel got = service.CustomerInterfaceGet<ResultModel>(CConfigManager.InterfaceUrlConfig.GetTaskBookListUrl, out _);
            Assert.Equal("20000", got.code);

            // An empty URL returns null and a fixed message; a null model does the same even when
            // a URL is given.
            Assert.Null(service.CustomerInterfaceGet<ResultModel>("", out message));
            Assert.Equal("地址为空", message);
            Assert.Null(service.CustomerInterfacePost<TaskCancelInfoModel, ResultModel>(null, recorder.Value.Url, out message));
            Assert.Equal("参数或地址为空", message);
        }

        [Fact]
        public void RepliesOtherThanSuccessGiveFalseAndNullModelsSendNothing()
        {
            Recorder server = recorder.Value;
            string message = null;
            // A code other than "20000" makes the call return false and passes the server's own
            // message "busy" through, for a command and a query alike.
            server.Reply = "{\"code\":\"50000\",\"message\":\"busy\",\"data\":null}";
            Assert.False(With("TaskAddUrl", server.Url, () => service.TaskAdd(new TaskAddInfoModel("L1-X", "Book"), out message)));
            Assert.Equal("busy", message);
            Assert.False(With("GetTaskDataListUrl", server.Url, () => service.GetTaskDataList(out _, out message)));
            Assert.Equal("busy", message);

            // An empty reply gives false and a fixed message of the call's own instead of a
            // message from the server.
            server.Reply = "";
            Assert.False(With("TaskStopReceiptUrl", server.Url, () => service.TaskStopReceipt(out message)));
            Assert.Equal("调用停止任务接收的接口失败", message);

            int before;
            // The request count is taken before the null-model calls; an equal count afterwards
            // shows that none of them reached the Recorder.
            lock (server.Requests) { before = server.Requests.Count; }
            Assert.False(With("TaskAddUrl", server.Url, () => service.TaskAdd(null, out message)));
            Assert.Equal("参数为空", message);
            Assert.False(With("TaskEndUrl", server.Url, () => service.TaskEnd(null, out _)));
            Assert.False(service.GetTask("", out _, out string noId));
            Assert.Equal("参数为空", noId);
            lock (server.Requests) { Assert.Equal(before, server.Requests.Count); }

            // A fresh free port with no listener behind it. The command gives the same message as
            // for an empty reply, while the query reports a different fixed message.
            string nobody = $"http://127.0.0.1:{TestEnvironment.FreePort()}/";
            Assert.False(With("TaskStopReceiptUrl", nobody, () => service.TaskStopReceipt(out message)));
            Assert.Equal("调用停止任务接收的接口失败", message);
            Assert.False(With("GetTaskBookListUrl", nobody, () => service.GetTaskBookList(out _, out message)));
            Assert.Equal("调用获取任务模板信息的接口异常", message);
        }
    }
}
