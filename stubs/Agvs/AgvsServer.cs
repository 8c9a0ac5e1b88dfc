// Stand-in for the AGV dispatch server (AGVS, a server that commands AGVs; not rebuilt). It answers
// every call of PmsSecondaryPackaging.Interface's InterfaceService in ResultModel form ({"code":"20000","message","data"}) from
// a JSON state: GETs answer from the state, every POST is printed and answered 20000; TaskAdd adds a
// task, TaskEnd and TaskCancel move it to history, SetPmsBehaviorFinish removes that AGV's pending
// behaviour. Run: Agvs <prefix, e.g. http://127.0.0.1:9900/> [seed.json]; the seed holds
// "tasks", "history", "taskBooks", "warehouses", "carriers" (arrays), "steps" (task id to its step
// array) and "behaviors" (AGV id to its pending behaviour).
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;

namespace Agvs
{
    public class AgvsServer
    {
        private readonly HttpListener listener = new HttpListener();

        /// <summary>
        /// The state the answers come from; lock it to change it while the server runs.
        /// </summary>
        public JObject State { get; }

        public AgvsServer(string prefix, JObject state)
        {
            State = state;
            foreach (string name in new[] { "tasks", "history", "taskBooks", "warehouses", "carriers" })
            {
                State[name] = State[name] ?? new JArray();
            }
            State["steps"] = State["steps"] ?? new JObject();
            State["behaviors"] = State["behaviors"] ?? new JObject();
            listener.Prefixes.Add(prefix);
            listener.Start();
            Task.Run(Serve);
        }

        private async Task Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try { context = await listener.GetContextAsync(); }
                catch { return; }
                string body = new StreamReader(context.Request.InputStream, Encoding.UTF8).ReadToEnd();
                string name = context.Request.Url.AbsolutePath.TrimEnd('/').Split('/').Last();
                Console.WriteLine($"{DateTime.Now:HH:mm:ss} {context.Request.HttpMethod} {context.Request.Url.PathAndQuery} {body}");
                JToken data;
                lock (State)
                {
                    data = context.Request.HttpMethod == "POST" ? Post(name, body) : Get(name, context.Request.QueryString);
                }
                byte[] answer = Encoding.UTF8.GetBytes(new JObject { ["code"] = "20000", ["message"] = "success", ["data"] = data }.ToString());
                context.Response.ContentType = "application/json";
                context.Response.OutputStream.Write(answer, 0, answer.Length);
                context.Response.Close();
            }
        }

        private static JToken Find(JToken list, string field, string value)
        {
            return list.FirstOrDefault(t => t[field]?.ToString() == value);
        }

        private JToken Get(string name, System.Collections.Specialized.NameValueCollection query)
        {
            switch (name)
            {
                case "GetTask": return Find(State["tasks"], "TaskID", query["TaskID"]);
                case "GetTaskDataList": return State["tasks"];
                case "GetHistoryTask": return Find(State["history"], "TaskID", query["TaskID"]);
                case "GetHistoryTaskList": return State["history"];
                case "GetStepList": return State["steps"][query["TaskID"] ?? ""];
                case "GetCarrier": return Find(State["carriers"], "AgvID", query["AgvID"]);
                case "GetAllCarrier": return new JObject { ["ResultAgvDataList"] = State["carriers"] };
                case "GetTaskBookList": return State["taskBooks"];
                case "GetPmsBehavior": return State["behaviors"];
                case "GetWarehouseListInfo":
                    string id = query["warehouseId"];
                    return string.IsNullOrEmpty(id) ? State["warehouses"] : new JArray(State["warehouses"].Where(t => t["WareHouseID"]?.ToString() == id));
                default: return null;
            }
        }

        private JToken Post(string name, string body)
        {
            JObject request = body.TrimStart().StartsWith("{") ? JObject.Parse(body) : null;
            switch (name)
            {
                case "TaskAdd":
                    ((JArray)State["tasks"]).Add(new JObject
                    {
                        ["TaskID"] = request["TaskID"], ["ParentTaskID"] = request["ParentTaskId"], ["Carrier"] = request["AgvId"],
                        ["CarrierType"] = request["AgvType"], ["Priority"] = request["Priority"], ["TaskState"] = "0",
                        ["CurrentStepID"] = 0, ["TaskBook"] = request["TemplateName"], ["CreateTime"] = DateTime.Now,
                    });
                    break;
                case "TaskEnd":
                case "TaskCancel":
                    JToken task = Find(State["tasks"], "TaskID", request["TaskID"]?.ToString());
                    if (task != null)
                    {
                        task.Remove();
                        ((JArray)State["history"]).Add(task);
                    }
                    break;
                case "SetPmsBehaviorFinish":
                    ((JObject)State["behaviors"]).Remove(request["AgvId"].ToString());
                    break;
            }
            return null;
        }

        public static void Main(string[] args)
        {
            string prefix = args.Length > 0 ? args[0] : "http://127.0.0.1:9900/";
            JObject state = args.Length > 1 ? JObject.Parse(File.ReadAllText(args[1])) : new JObject();
            new AgvsServer(prefix, state);
            Console.WriteLine($"AGVS stand-in listening on {prefix}");
            System.Threading.Thread.Sleep(System.Threading.Timeout.Infinite);
        }
    }
}
