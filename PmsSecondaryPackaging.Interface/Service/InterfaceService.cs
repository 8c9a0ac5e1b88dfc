/*
 * Wraps the AGVS web interface as synchronous methods that return a success flag and an out
 * Message. Most methods follow the same path: check the argument, read the endpoint address from
 * CConfigManager.InterfaceUrlConfig, send a GET or POST through the shared WebApiClient, and parse
 * the reply as a ResultModel envelope whose code must equal "20000". Query methods then parse the
 * envelope's data a second time into the typed out value. Any exception is written to the text log
 * and turned into a false or null result with a fixed message, so callers never see an exception
 * from these methods. The two generic custom methods skip the envelope and parse the whole reply
 * as the requested type.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using ObriTra.BaseType.WebApi;
using PmsSecondaryPackaging.SystemConfig.Service;
using PmsSecondaryPackaging.Interface.Model.Result;
using PmsSecondaryPackaging.Interface.Model.TaskBook;
using PmsSecondaryPackaging.Interface.Model.StepBook;
using PmsSecondaryPackaging.Interface.Model.Carrier;
using PmsSecondaryPackaging.Interface.Model.WareHouse;
using ObriTra.DataBase.Document;
using PmsSecondaryPackaging.SystemConfig.Model;
namespace PmsSecondaryPackaging.Interface.Service
{
    /// <summary>
    /// 组合出库--接口服务
    /// </summary>
    public class InterfaceService
    {
        /// <summary>
        /// WebApi客户端接口类
        /// </summary>
        private WebApiClient webApiClient { get; set; } = new WebApiClient();

        /// <summary>
        /// Log target for the catch blocks below; each exception is appended here with its full
        /// stack text. It and webApiClient are the only state the methods share, and no method
        /// depends on another having been called first.
        /// </summary>
        private TextDocument textDocument { get; set; } = new TextDocument(LogNameModel.BaseDirectory, LogNameModel.AGVSInterfaceLog);

        #region 任务
        /// <summary>
        /// 添加任务
        /// </summary>
        /// <param name="taskAddInfoModel">任务添加信息</param>
        public bool TaskAdd(TaskAddInfoModel taskAddInfoModel, out string Message)
        {
            // Request body is the JSON form of the task model, posted to TaskAddUrl; anything
            // thrown in this block, from the network call or from JSON parsing, is caught below
            // instead of reaching the caller.
            try
            {
                //判空
                if (taskAddInfoModel == null)
                {
                    // A null model is rejected before any request is sent, so no traffic reaches
                    // the AGVS for it.
                    Message = "参数为空";
                    return false;
                }
                //调用接口
                string szResult = webApiClient.SendData_Post(CConfigManager.InterfaceUrlConfig.TaskAddUrl, JsonConvert.SerializeObject(taskAddInfoModel));
                // Null or empty reply text is treated as a failed call, and a fixed message
                // replaces the server's. Otherwise the reply is parsed as a ResultModel, its
                // message is copied to Message whatever the code, and only code "20000" returns
                // true. A reply of literally null parses to a null model, and reading its message
                // then throws, which lands in the catch.
                if (szResult == null || szResult.Length == 0)
                {
                    Message = "调用添加任务的接口失败";
                    return false;
                }
                else
                {
                    //转换结果
                    ResultModel resultModel = JsonConvert.DeserializeObject<ResultModel>(szResult);
                    //消息赋值
                    Message = resultModel.message;
                    //成功返回true
                    if (resultModel.code == "20000")
                        return true;
                    else
                        return false;
                }
            }
            catch (Exception ex)
            {
                // The empty-string prefix only forces string concatenation; the log line holds the
                // exception type, message and stack trace, followed by a newline.
                textDocument.WriteFile("" + ex.ToString() + "\n");
                // The caller gets only this generic text; the detail stays in the log file.
                Message = "调用添加任务接口异常";
                return false;
            }
        }
        /// <summary>
        /// 修改任务指定AGV
        /// </summary>
        /// <param name="carrierExchangeInfoModel">更换AGV的信息</param>
        public bool TaskChangeAssignAGV(CarrierExchangeInfoModel carrierExchangeInfoModel, out string Message)
        {
            // Same flow as TaskAdd, but the CarrierExchangeInfoModel is serialized and posted to
            // TaskChangeAssignAGVUrl.
            try
            {
                //判空
                if (carrierExchangeInfoModel == null)
                {
                    Message = "参数为空";
                    return false;
                }
                //调用接口
                string szResult = webApiClient.SendData_Post(CConfigManager.InterfaceUrlConfig.TaskChangeAssignAGVUrl, JsonConvert.SerializeObject(carrierExchangeInfoModel));
                // A true return needs both a non-empty reply and code "20000"; a false return with
                // the server's message means the AGVS answered but refused.
                if (szResult == null || szResult.Length == 0)
                {
                    Message = "调用更换指定AGV的接口失败";
                    return false;
                }
                else
                {
                    //转换结果
                    ResultModel resultModel = JsonConvert.DeserializeObject<ResultModel>(szResult);
                    //消息赋值
                    Message = resultModel.message;
                    //成功返回true
                    if (resultModel.code == "20000")
                        return true;
                    else
                        return false;
                }
            }
            catch (Exception ex)
            {
                // Logged like every other catch block; the out Message is assigned on each exit
                // path because the language requires it before return.
                textDocument.WriteFile("" + ex.ToString() + "\n");
                Message = "调用更换指定AGV的接口异常";
                return false;
            }
        }
        /// <summary>
        /// 停止任务接收
        /// </summary>
        public bool TaskStopReceipt(out string Message)
        {
            // Takes no input, so there is no null check; an empty string is posted as the body to
            // TaskStopReceiptUrl and the outcome depends only on the reply envelope.
            try
            {
                //调用接口
                string szResult = webApiClient.SendData_Post(CConfigManager.InterfaceUrlConfig.TaskStopReceiptUrl, "");
                // Empty reply means the stop request could not be confirmed; nothing here records
                // whether receipt is currently stopped.
                if (szResult == null || szResult.Length == 0)
                {
                    Message = "调用停止任务接收的接口失败";
                    return false;
                }
                else
                {
                    //转换结果
                    ResultModel resultModel = JsonConvert.DeserializeObject<ResultModel>(szResult);
                    //消息赋值
                    Message = resultModel.message;
                    //成功返回true
                    if (resultModel.code == "20000")
                        return true;
                    else
                        return false;
                }
            }
            catch (Exception ex)
            {
                textDocument.WriteFile("" + ex.ToString() + "\n");
                Message = "调用停止任务接收的接口异常";
                return false;
            }
        }
        /// <summary>
        /// 恢复任务接收
        /// </summary>
        public bool TaskContinueReceipt(out string Message)
        {
            // Counterpart of TaskStopReceipt using TaskContinueReceiptUrl with an empty body;
            // neither method keeps local state, so calling either one repeatedly just sends the
            // request again.
            try
            {
                //调用接口
                string szResult = webApiClient.SendData_Post(CConfigManager.InterfaceUrlConfig.TaskContinueReceiptUrl, "");
                // As with the stop call, success depends only on the reply carrying code "20000".
                if (szResult == null || szResult.Length == 0)
                {
                    Message = "调用恢复任务接收的接口失败";
                    return false;
                }
                else
                {
                    //转换结果
                    ResultModel resultModel = JsonConvert.DeserializeObject<ResultModel>(szResult);
                    //消息赋值
                    Message = resultModel.message;
                    //成功返回true
                    if (resultModel.code == "20000")
                        return true;
                    else
                        return false;
                }
            }
            catch (Exception ex)
            {
                textDocument.WriteFile("" + ex.ToString() + "\n");
                Message = "调用恢复任务接收的接口异常";
                return false;
            }
        }
        #endregion

        #region 步骤
        /// <summary>
        /// 更改任务步的目标库位
        /// </summary>
        /// <param name="stepUpdateWareHouseInfoModel">修改库位的信息</param>
        public bool UpdateStepWarehouse(StepUpdateWareHouseInfoModel stepUpdateWareHouseInfoModel, out string Message)
        {
            // Serializes the StepUpdateWareHouseInfoModel and posts it to UpdateStepWarehouseUrl;
            // a null model short-circuits before any request.
            try
            {
                //判空
                if (stepUpdateWareHouseInfoModel == null)
                {
                    Message = "参数为空";
                    return false;
                }
                //调用接口
                string szResult = webApiClient.SendData_Post(CConfigManager.InterfaceUrlConfig.UpdateStepWarehouseUrl, JsonConvert.SerializeObject(stepUpdateWareHouseInfoModel));
                // No data is read back from the reply here; only the code and message matter.
                if (szResult == null || szResult.Length == 0)
                {
                    Message = "调用更改任务步库位的接口失败";
                    return false;
                }
                else
                {
                    //转换结果
                    ResultModel resultModel = JsonConvert.DeserializeObject<ResultModel>(szResult);
                    //消息赋值
                    Message = resultModel.message;
                    //成功返回true
                    if (resultModel.code == "20000")
                        return true;
                    else
                        return false;
                }
            }
            catch (Exception ex)
            {
                // Network and parse failures end up here with this fixed text, so callers cannot
                // tell them apart except through the log.
                textDocument.WriteFile("" + ex.ToString() + "\n");
                Message = "调用更改任务步库位的接口异常";
                return false;
            }
        }
        /// <summary>
        /// 更改任务步骤的操作
        /// </summary>
        /// <param name="stepUpdateBehaviorInfoModel">更改任务步骤的操作</param>
        public bool UpdateStepAgvBehavior(StepUpdateBehaviorInfoModel stepUpdateBehaviorInfoModel, out string Message)
        {
            // Posts the JSON of the StepUpdateBehaviorInfoModel to UpdateStepAgvBehaviorUrl,
            // following the same check, send and envelope steps as the other POST methods.
            try
            {
                //判空
                if (stepUpdateBehaviorInfoModel == null)
                {
                    Message = "参数为空";
                    return false;
                }
                //调用接口
                string szResult = webApiClient.SendData_Post(CConfigManager.InterfaceUrlConfig.UpdateStepAgvBehaviorUrl, JsonConvert.SerializeObject(stepUpdateBehaviorInfoModel));
                // Empty reply text gives false with a fixed message; a parsed reply gives the
                // server's own message.
                if (szResult == null || szResult.Length == 0)
                {
                    Message = "调用更改任务步骤操作的接口失败";
                    return false;
                }
                else
                {
                    //转换结果
                    ResultModel resultModel = JsonConvert.DeserializeObject<ResultModel>(szResult);
                    //消息赋值
                    Message = resultModel.message;
                    //成功返回true
                    if (resultModel.code == "20000")
                        return true;
                    else
                        return false;
                }
            }
            catch (Exception ex)
            {
                // Exception detail is logged only; Message carries the generic text.
                textDocument.WriteFile("" + ex.ToString() + "\n");
                Message = "调用更改任务步骤操作的接口异常";
                return false;
            }
        }
        #endregion

        #region 查询

        /// <summary>
        /// 获取任务单
        /// </summary>
        /// <param name="TaskID">读取的标识</param>
        /// <param name="taskDetailInfoModel">任务信息</param>
        /// <param name="Message">调用结果消息</param>
        public bool GetTask(string TaskID, out TaskDetailInfoModel taskDetailInfoModel, out string Message)
        {
            // The ID is appended to GetTaskUrl as the TaskID query parameter exactly as given,
            // with no escaping, and the request is a GET.
            try
            {
                //判空
                if (TaskID == null || TaskID.Length == 0)
                {
                    // Null and empty IDs are both rejected, and the out model is set to null so
                    // callers can test it without checking the flag.
                    Message = "参数为空";
                    taskDetailInfoModel = null;
                    return false;
                }
                //调用接口
                string szResult = webApiClient.SendData_Get(CConfigManager.InterfaceUrlConfig.GetTaskUrl + "?TaskID=" + TaskID);
                // A missing reply leaves the model null.
                if (szResult == null || szResult.Length == 0)
                {
                    Message = "调用获取任务信息的接口失败";
                    taskDetailInfoModel = null;
                    return false;
                }
                else
                {
                    //转换结果
                    ResultModel resultModel = JsonConvert.DeserializeObject<ResultModel>(szResult);
                    // The envelope's data is turned back into text with ToString and parsed again
                    // as a TaskDetailInfoModel. The model is filled before the code is checked, so
                    // a reply with data but a code other than "20000" returns false with the model
                    // still populated; a reply without data yields null even when the code is
                    // "20000".
                    taskDetailInfoModel = resultModel.data != null ? JsonConvert.DeserializeObject<TaskDetailInfoModel>(resultModel.data.ToString()) : null;
                    //消息赋值
                    Message = resultModel.message;
                    //成功返回true
                    if (resultModel.code == "20000")
                        return true;
                    else
                        return false;
                }
            }
            catch (Exception ex)
            {
                // Failures in either parse step, such as data that does not fit
                // TaskDetailInfoModel, come here and null the model.
                textDocument.WriteFile("" + ex.ToString() + "\n");
                Message = "调用获取任务信息的接口异常";
                taskDetailInfoModel = null;
                return false;
            }
        }
        /// <summary>
        /// 获取正在执行或未执行任务单列表
        /// </summary>
        /// <param name="taskDetailInfoList">任务信息结果集</param>
        /// <param name="Message">调用结果消息</param>
        public bool GetTaskDataList( out List<TaskDetailInfoModel> taskDetailInfoList, out string Message)
        {
            // Takes no filter; the GET goes to GetTaskDataListUrl exactly as configured.
            try
            {
                //调用接口
                string szResult = webApiClient.SendData_Get(CConfigManager.InterfaceUrlConfig.GetTaskDataListUrl);
                // On a failed call the list is null, not empty, so callers must test for null
                // before iterating.
                if (szResult == null || szResult.Length == 0)
                {
                    Message = "调用获取正在执行或未执行任务信息的接口失败";
                    taskDetailInfoList = null;
                    return false;
                }
                else
                {
                    //转换结果
                    ResultModel resultModel = JsonConvert.DeserializeObject<ResultModel>(szResult);
                    // data is parsed as a JSON array into a list; an empty array gives an empty
                    // list with true, while missing data gives null even when the code is "20000".
                    taskDetailInfoList = resultModel.data != null ? JsonConvert.DeserializeObject<List<TaskDetailInfoModel>>(resultModel.data.ToString()) : null;
                    //消息赋值
                    Message = resultModel.message;
                    //成功返回true
                    if (resultModel.code == "20000")
                        return true;
                    else
                        return false;
                }
            }
            catch (Exception ex)
            {
                // A data value that is not an array throws during parsing and ends here with a
                // null list.
                textDocument.WriteFile("" + ex.ToString() + "\n");
                Message = "调用获取正在执行或未执行信息的接口异常";
                taskDetailInfoList = null;
                return false;
            }
        }
        /// <summary>
        /// 获取历史任务单
        /// </summary>
        /// <param name="TaskID">读取的标识</param>
        /// <param name="taskDetailInfoModel">任务信息</param>
        /// <param name="Message">调用结果消息</param>
        public bool GetHistoryTask(string TaskID, out TaskDetailInfoModel taskDetailInfoModel, out string Message)
        {
            // Same steps as GetTask, but against GetHistoryTaskUrl; the TaskID is placed verbatim
            // into the query string.
            try
            {
                //判空
                if (TaskID == null || TaskID.Length == 0)
                {
                    Message = "参数为空";
                    taskDetailInfoModel = null;
                    return false;
                }
                //调用接口
                string szResult = webApiClient.SendData_Get(CConfigManager.InterfaceUrlConfig.GetHistoryTaskUrl + "?TaskID=" + TaskID);
                // Empty reply text gives a null model and a false result.
                if (szResult == null || szResult.Length == 0)
                {
                    Message = "调用获取历史任务信息的接口失败";
                    taskDetailInfoModel = null;
                    return false;
                }
                else
                {
                    //转换结果
                    ResultModel resultModel = JsonConvert.DeserializeObject<ResultModel>(szResult);
                    // As in GetTask, the model is taken from data before the code check, so it may
                    // be non-null on a false return.
                    taskDetailInfoModel = resultModel.data != null ? JsonConvert.DeserializeObject<TaskDetailInfoModel>(resultModel.data.ToString()) : null;
                    //消息赋值
                    Message = resultModel.message;
                    //成功返回true
                    if (resultModel.code == "20000")
                        return true;
                    else
                        return false;
                }
            }
            catch (Exception ex)
            {
                // Parse or network failures null the model and log the exception.
                textDocument.WriteFile("" + ex.ToString() + "\n");
                Message = "调用获取历史任务信息的接口异常";
                taskDetailInfoModel = null;
                return false;
            }
        }
        /// <summary>
        /// 获取历史任务单集合
        /// </summary>
        /// <param name="StartTime">开始时间</param>
        /// <param name="EndTime">结束时间</param>
        public bool GetHistoryTaskList(DateTime StartTime, DateTime EndTime, out List<TaskDetailInfoModel> taskDetailInfoList, out string Message)
        {
            // StartTime and EndTime are written with string.Format's default DateTime text for the
            // current culture and are not escaped, so the query text depends on the machine's
            // culture settings; no range check is made, and an end before the start is sent as
            // given.
            try
            {
                //调用接口
                string szResult = webApiClient.SendData_Get(string.Format("{0}?StartTime={1}&EndTime={2}", CConfigManager.InterfaceUrlConfig.GetHistoryTaskListUrl, StartTime, EndTime));
                // A failed call returns a null list, not an empty one.
                if (szResult == null || szResult.Length == 0)
                {
                    Message = "调用获取历史任务信息集合的接口失败";
                    taskDetailInfoList = null;
                    return false;
                }
                else
                {
                    //转换结果
                    ResultModel resultModel = JsonConvert.DeserializeObject<ResultModel>(szResult);
                    // The list comes from the data field; with no data it is null even on code
                    // "20000".
                    taskDetailInfoList = resultModel.data != null ? JsonConvert.DeserializeObject<List<TaskDetailInfoModel>>(resultModel.data.ToString()) : null;
                    //消息赋值
                    Message = resultModel.message;
                    //成功返回true
                    if (resultModel.code == "20000")
                        return true;
                    else
                        return false;
                }
            }
            catch (Exception ex)
            {
                textDocument.WriteFile("" + ex.ToString() + "\n");
                Message = "调用获取历史任务信息集合的接口异常";
                taskDetailInfoList = null;
                return false;
            }
        }
        /// <summary>
        /// 查询任务步列表
        /// </summary>
        public bool GetStepList(string TaskID, out List<StepDetailInfoModel> stepDetailInfoList, out string Message)
        {
            // Requires a non-empty TaskID, which is appended to GetStepListUrl as the TaskID
            // parameter, and reads back a list of step details.
            try
            {
                //判空
                if (TaskID == null || TaskID.Length == 0)
                {
                    Message = "参数为空";
                    stepDetailInfoList = null;
                    return false;
                }
                //调用接口
                string szResult = webApiClient.SendData_Get(CConfigManager.InterfaceUrlConfig.GetStepListUrl + "?TaskID=" + TaskID);
                // Empty reply text gives a null list and false.
                if (szResult == null || szResult.Length == 0)
                {
                    Message = "调用获取任务步骤信息的接口失败";
                    stepDetailInfoList = null;
                    return false;
                }
                else
                {
                    //转换结果
                    ResultModel resultModel = JsonConvert.DeserializeObject<ResultModel>(szResult);
                    // Steps are read from data as a JSON array; their order is whatever the array
                    // holds, since nothing here sorts them.
                    stepDetailInfoList = resultModel.data != null ? JsonConvert.DeserializeObject<List<StepDetailInfoModel>>(resultModel.data.ToString()) : null;
                    //消息赋值
                    Message = resultModel.message;
                    //成功返回true
                    if (resultModel.code == "20000")
                        return true;
                    else
                        return false;
                }
            }
            catch (Exception ex)
            {
                // Any exception leaves the step list null.
                textDocument.WriteFile("" + ex.ToString() + "\n");
                Message = "调用获取任务步骤信息的接口异常";
                stepDetailInfoList = null;
                return false;
            }
        }
        /// <summary>
        /// 获取小车信息
        /// </summary>
        public bool GetCarrier(string AgvID, out CarrierInfoModel carrierInfoModel, out string Message)
        {
            // The AGV ID goes into the AgvID query parameter of GetCarrierUrl verbatim; null or
            // empty IDs are rejected first with a null model.
            try
            {
                //判空
                if (AgvID == null || AgvID.Length == 0)
                {
                    Message = "参数为空";
                    carrierInfoModel = null;
                    return false;
                }
                //调用接口
                string szResult = webApiClient.SendData_Get(CConfigManager.InterfaceUrlConfig.GetCarrierUrl + "?AgvID=" + AgvID);
                // Empty reply text gives a null carrier model.
                if (szResult == null || szResult.Length == 0)
                {
                    Message = "调用获取小车信息的接口失败";
                    carrierInfoModel = null;
                    return false;
                }
                else
                {
                    //转换结果
                    ResultModel resultModel = JsonConvert.DeserializeObject<ResultModel>(szResult);
                    // A single carrier object is parsed from data; an array in data would throw
                    // here and fall to the catch.
                    carrierInfoModel = resultModel.data != null ? JsonConvert.DeserializeObject<CarrierInfoModel>(resultModel.data.ToString()) : null;
                    //消息赋值
                    Message = resultModel.message;
                    //成功返回true
                    if (resultModel.code == "20000")
                        return true;
                    else
                        return false;
                }
            }
            catch (Exception ex)
            {
                // Logged, and the carrier model is nulled.
                textDocument.WriteFile("" + ex.ToString() + "\n");
                Message = "调用获取小车信息的接口异常";
                carrierInfoModel = null;
                return false;
            }
        }
        /// <summary>
        /// 获取所有小车信息
        /// </summary>
        public bool GetAllCarrier(out List<CarrierInfoModel> carrierInfoList, out string Message)
        {
            // Unlike the other list queries, the carrier list sits inside a wrapper object in
            // data, so it is parsed in two steps.
            try
            {
                //调用接口
                string szResult = webApiClient.SendData_Get(CConfigManager.InterfaceUrlConfig.GetAllCarrierUrl);
                // A failed call returns a null list.
                if (szResult == null || szResult.Length == 0)
                {
                    Message = "调用获取所有小车信息的接口失败";
                    carrierInfoList = null;
                    return false;
                }
                else
                {
                    //转换结果
                    ResultModel resultModel = JsonConvert.DeserializeObject<ResultModel>(szResult);
                    // First step: data is parsed as a ResultCarrierModel wrapper rather than as a
                    // list directly.
                    ResultCarrierModel resultCarrierModel = resultModel.data != null ? JsonConvert.DeserializeObject<ResultCarrierModel>(resultModel.data.ToString()) : null;
                    // Second step: the list is taken from the wrapper's ResultAgvDataList; if data
                    // or the wrapper is absent the result is null, and it can also be null when
                    // the wrapper lacks that list.
                    carrierInfoList = resultCarrierModel != null ? resultCarrierModel.ResultAgvDataList : null;
                    //消息赋值
                    Message = resultModel.message;
                    //成功返回true
                    if (resultModel.code == "20000")
                        return true;
                    else
                        return false;
                }
            }
            catch (Exception ex)
            {
                // Wrapper or list parse failures end here with a null list.
                textDocument.WriteFile("" + ex.ToString() + "\n");
                Message = "调用获取所有小车信息的接口异常";
                carrierInfoList = null;
                return false;
            }
        }
        #endregion

        #region 任务模板
        /// <summary>
        /// 获取模板任务列表
        /// </summary>
        public bool GetTaskBookList(out List<TaskBookInfoModel> taskBookInfoList, out string Message)
        {
            // Fetches the task templates by GET from GetTaskBookListUrl; there are no parameters,
            // so no input is checked.
            try
            {
                //调用接口
                string szResult = webApiClient.SendData_Get(CConfigManager.InterfaceUrlConfig.GetTaskBookListUrl);
                // A failed call returns a null list.
                if (szResult == null || szResult.Length == 0)
                {
                    Message = "调用任务模板信息的接口失败";
                    taskBookInfoList = null;
                    return false;
                }
                else
                {
                    //转换结果
                    ResultModel resultModel = JsonConvert.DeserializeObject<ResultModel>(szResult);
                    // Templates are parsed from data as a list; missing data gives null.
                    taskBookInfoList = resultModel.data != null ? JsonConvert.DeserializeObject<List<TaskBookInfoModel>>(resultModel.data.ToString()) : null;
                    //消息赋值
                    Message = resultModel.message;
                    //成功返回true
                    if (resultModel.code == "20000")
                        return true;
                    else
                        return false;
                }
            }
            catch (Exception ex)
            {
                // Exceptions null the template list and are logged.
                textDocument.WriteFile("" + ex.ToString() + "\n");
                Message = "调用获取任务模板信息的接口异常";
                taskBookInfoList = null;
                return false;
            }
        }
        #endregion

        #region Pms行为码
        /// <summary>
        /// 从AGVS获取Pms行为码
        /// </summary>
        public bool GetPmsBehavior(out Dictionary<int, TaskBookBehaviorInfoModel> taskBookBehaviorInfoDictionary, out string Message)
        {
            // Reads the behavior codes the AGVs are currently running, by GET from
            // GetPmsBehaviorUrl.
            try
            {
                //调用接口
                string szResult = webApiClient.SendData_Get(CConfigManager.InterfaceUrlConfig.GetPmsBehaviorUrl);
                // A missing reply returns a null dictionary.
                if (szResult == null || szResult.Length == 0)
                {
                    Message = "调用获取所有AGV当前执行Pms行为码的接口失败";
                    taskBookBehaviorInfoDictionary = null;
                    return false;
                }
                else
                {
                    //转换结果
                    ResultModel resultModel = JsonConvert.DeserializeObject<ResultModel>(szResult);
                    // data must be a JSON object whose property names parse as integers; Json.NET
                    // converts each key to Int32, so for example {"3":{...}} becomes an entry with
                    // key 3, and a key such as "A3" throws and sends control to the catch.
                    taskBookBehaviorInfoDictionary = resultModel.data != null ? JsonConvert.DeserializeObject<Dictionary<Int32, TaskBookBehaviorInfoModel>>(resultModel.data.ToString()) : null;
                    //消息赋值
                    Message = resultModel.message;
                    //成功返回true
                    if (resultModel.code == "20000")
                        return true;
                    else
                        return false;
                }
            }
            catch (Exception ex)
            {
                // Key conversion and other failures null the dictionary here.
                textDocument.WriteFile("" + ex.ToString() + "\n");
                Message = "调用获取所有AGV当前执行Pms行为码的接口异常";
                taskBookBehaviorInfoDictionary = null;
                return false;
            }
        }
        /// <summary>
        /// 设置Pms行为完成
        /// </summary>
        public bool SetPmsBehaviorFinish(TaskBookBehaviorInfoModel taskBookBehaviorInfoModel, out string Message)
        {
            // Posts the given behavior model, usually one entry taken from GetPmsBehavior's
            // dictionary, to SetPmsBehaviorFinishUrl; null input is rejected before sending.
            try
            {
                //判空
                if (taskBookBehaviorInfoModel == null)
                {
                    Message = "参数为空";
                    return false;
                }
                //调用接口
                string szResult = webApiClient.SendData_Post(CConfigManager.InterfaceUrlConfig.SetPmsBehaviorFinishUrl, JsonConvert.SerializeObject(taskBookBehaviorInfoModel));
                // Only the envelope is checked; nothing is read back and no local state changes.
                if (szResult == null || szResult.Length == 0)
                {
                    Message = "调用设置Pms行为码完成的接口失败";
                    return false;
                }
                else
                {
                    //转换结果
                    ResultModel resultModel = JsonConvert.DeserializeObject<ResultModel>(szResult);
                    //消息赋值
                    Message = resultModel.message;
                    //成功返回true
                    if (resultModel.code == "20000")
                        return true;
                    else
                        return false;
                }
            }
            catch (Exception ex)
            {
                // The caller receives only the generic text; the detail is in the log.
                textDocument.WriteFile("" + ex.ToString() + "\n");
                Message = "调用设置Pms行为码完成的接口异常";
                return false;
            }
        }
        #endregion

        #region 添加/删除任务步骤
        /// <summary>
        /// 删除任务单中的任务步
        /// </summary>
        public bool DeleteTaskStep(StepDeleteInfoModel stepDeleteInfoModel, out string Message)
        {
            // Serializes the StepDeleteInfoModel and posts it to DeleteTaskStepUrl; which step is
            // removed is decided entirely by that model's content.
            try
            {
                //判空
                if (stepDeleteInfoModel == null)
                {
                    Message = "参数为空";
                    return false;
                }
                //调用接口
                string szResult = webApiClient.SendData_Post(CConfigManager.InterfaceUrlConfig.DeleteTaskStepUrl, JsonConvert.SerializeObject(stepDeleteInfoModel));
                // A true result needs a non-empty reply with code "20000".
                if (szResult == null || szResult.Length == 0)
                {
                    Message = "调用删除任务中的任务步的接口失败";
                    return false;
                }
                else
                {
                    //转换结果
                    ResultModel resultModel = JsonConvert.DeserializeObject<ResultModel>(szResult);
                    //消息赋值
                    Message = resultModel.message;
                    //成功返回true
                    if (resultModel.code == "20000")
                        return true;
                    else
                        return false;
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged, and false is returned.
                textDocument.WriteFile("" + ex.ToString() + "\n");
                Message = "调用删除任务中的任务步的接口异常";
                return false;
            }
        }
        #endregion

        #region AGVS中的接口
        /// <summary>
        /// 终止任务
        /// </summary>
        public bool TaskEnd(TaskTerminationInfoModel taskTerminationInfoModel, out string Message)
        {
            // Posts the TaskTerminationInfoModel as JSON to TaskEndUrl; null input stops before
            // any request.
            try
            {
                //判空
                if (taskTerminationInfoModel == null)
                {
                    Message = "参数为空";
                    return false;
                }
                //调用接口
                string szResult = webApiClient.SendData_Post(CConfigManager.InterfaceUrlConfig.TaskEndUrl, JsonConvert.SerializeObject(taskTerminationInfoModel));
                // A false result with a server message means the AGVS refused to end the task.
                if (szResult == null || szResult.Length == 0)
                {
                    Message = "调用终止任务的接口失败";
                    return false;
                }
                else
                {
                    //转换结果
                    ResultModel resultModel = JsonConvert.DeserializeObject<ResultModel>(szResult);
                    //消息赋值
                    Message = resultModel.message;
                    //成功返回true
                    if (resultModel.code == "20000")
                        return true;
                    else
                        return false;
                }
            }
            catch (Exception ex)
            {
                // A network failure and a parse failure give the same message here.
                textDocument.WriteFile("" + ex.ToString() + "\n");
                Message = "调用终止任务的接口异常";
                return false;
            }
        }
        /// <summary>
        /// 任务步跳转
        /// </summary>
        public bool TaskStepSkip(StepJumpInfoModel stepJumpInfoModel, out string Message)
        {
            // Posts the StepJumpInfoModel to TaskStepSkipUrl, and the target step is chosen by
            // that model; nothing is checked locally beyond null.
            try
            {
                //判空
                if (stepJumpInfoModel == null)
                {
                    Message = "参数为空";
                    return false;
                }
                //调用接口
                string szResult = webApiClient.SendData_Post(CConfigManager.InterfaceUrlConfig.TaskStepSkipUrl, JsonConvert.SerializeObject(stepJumpInfoModel));
                // Empty reply text gives the fixed failure text.
                if (szResult == null || szResult.Length == 0)
                {
                    Message = "调用任务步跳转的接口失败";
                    return false;
                }
                else
                {
                    //转换结果
                    ResultModel resultModel = JsonConvert.DeserializeObject<ResultModel>(szResult);
                    //消息赋值
                    Message = resultModel.message;
                    //成功返回true
                    if (resultModel.code == "20000")
                        return true;
                    else
                        return false;
                }
            }
            catch (Exception ex)
            {
                // Logged, then false.
                textDocument.WriteFile("" + ex.ToString() + "\n");
                Message = "调用任务步跳转的接口异常";
                return false;
            }
        }
        /// <summary>
        /// 追加步骤
        /// </summary>
        public bool TaskAddStep(StepAddInfoModel stepAddInfoModel, out string Message)
        {
            // Posts the StepAddInfoModel to TaskAddStepUrl; where the step is placed is set by the
            // model's content, not by this method.
            try
            {
                //判空
                if (stepAddInfoModel == null)
                {
                    Message = "参数为空";
                    return false;
                }
                //调用接口
                string szResult = webApiClient.SendData_Post(CConfigManager.InterfaceUrlConfig.TaskAddStepUrl, JsonConvert.SerializeObject(stepAddInfoModel));
                // Success still depends only on code "20000".
                if (szResult == null || szResult.Length == 0)
                {
                    Message = "调用追加任务步骤的接口失败";
                    return false;
                }
                else
                {
                    //转换结果
                    ResultModel resultModel = JsonConvert.DeserializeObject<ResultModel>(szResult);
                    //消息赋值
                    Message = resultModel.message;
                    //成功返回true
                    if (resultModel.code == "20000")
                        return true;
                    else
                        return false;
                }
            }
            catch (Exception ex)
            {
                // The exception is logged and the call reports failure.
                textDocument.WriteFile("" + ex.ToString() + "\n");
                Message = "调用追加任务步骤的接口异常";
                return false;
            }
        }
        /// <summary>
        /// 取消任务
        /// </summary>
        public bool TaskCancel(TaskCancelInfoModel taskCancelInfoModel, out string Message)
        {
            // Posts the TaskCancelInfoModel to TaskCancelUrl with the same null check and envelope
            // handling as TaskEnd.
            try
            {
                //判空
                if (taskCancelInfoModel == null)
                {
                    Message = "参数为空";
                    return false;
                }
                //调用接口
                string szResult = webApiClient.SendData_Post(CConfigManager.InterfaceUrlConfig.TaskCancelUrl, JsonConvert.SerializeObject(taskCancelInfoModel));
                // Empty reply text is a failed call.
                if (szResult == null || szResult.Length == 0)
                {
                    Message = "调用取消任务的接口失败";
                    return false;
                }
                else
                {
                    //转换结果
                    ResultModel resultModel = JsonConvert.DeserializeObject<ResultModel>(szResult);
                    //消息赋值
                    Message = resultModel.message;
                    //成功返回true
                    if (resultModel.code == "20000")
                        return true;
                    else
                        return false;
                }
            }
            catch (Exception ex)
            {
                // Exception detail goes to the log.
                textDocument.WriteFile("" + ex.ToString() + "\n");
                Message = "调用取消任务的接口异常";
                return false;
            }
        }

        /// <summary>
        /// 暂停任务
        /// </summary>
        public bool TaskPause(string TaskID, out string Message)
        {
            // The ID is posted as the body, not as a query parameter, and JsonConvert turns a
            // plain string into a quoted JSON string, so an ID of T1 is sent as "T1" including the
            // quotes.
            try
            {
                //判空
                if (TaskID == null || TaskID.Length == 0)
                {
                    // Null and empty IDs are rejected before sending.
                    Message = "参数为空";
                    return false;
                }
                //调用接口
                string szResult = webApiClient.SendData_Post(CConfigManager.InterfaceUrlConfig.TaskPauseUrl, JsonConvert.SerializeObject(TaskID));
                // As elsewhere, the server's message is returned whatever the code.
                if (szResult == null || szResult.Length == 0)
                {
                    Message = "调用暂停任务的接口失败";
                    return false;
                }
                else
                {
                    //转换结果
                    ResultModel resultModel = JsonConvert.DeserializeObject<ResultModel>(szResult);
                    //消息赋值
                    Message = resultModel.message;
                    //成功返回true
                    if (resultModel.code == "20000")
                        return true;
                    else
                        return false;
                }
            }
            catch (Exception ex)
            {
                textDocument.WriteFile("" + ex.ToString() + "\n");
                Message = "调用暂停任务的接口异常";
                return false;
            }
        }
        /// <summary>
        /// 继续执行任务
        /// </summary>
        public bool TaskResume(string TaskID, out string Message)
        {
            // Mirrors TaskPause: the ID is sent to TaskResumeUrl as a quoted JSON string body.
            try
            {
                //判空
                if (TaskID == null || TaskID.Length == 0)
                {
                    Message = "参数为空";
                    return false;
                }
                //调用接口
                string szResult = webApiClient.SendData_Post(CConfigManager.InterfaceUrlConfig.TaskResumeUrl, JsonConvert.SerializeObject(TaskID));
                // A false result with a message means the server refused to resume.
                if (szResult == null || szResult.Length == 0)
                {
                    Message = "调用继续执行任务的接口失败";
                    return false;
                }
                else
                {
                    //转换结果
                    ResultModel resultModel = JsonConvert.DeserializeObject<ResultModel>(szResult);
                    //消息赋值
                    Message = resultModel.message;
                    //成功返回true
                    if (resultModel.code == "20000")
                        return true;
                    else
                        return false;
                }
            }
            catch (Exception ex)
            {
                // Logged, then false.
                textDocument.WriteFile("" + ex.ToString() + "\n");
                Message = "调用继续执行任务的接口异常";
                return false;
            }
        }
        /// <summary>
        /// 更改续接任务
        /// </summary>
        public bool TaskChangeRely(TaskExchangeContinueInfoModel taskExchangeContinueInfoModel, out string Message)
        {
            // Posts the TaskExchangeContinueInfoModel to TaskChangeRelyUrl, following the same
            // check, send and envelope steps.
            try
            {
                //判空
                if (taskExchangeContinueInfoModel == null)
                {
                    Message = "参数为空";
                    return false;
                }
                //调用接口
                string szResult = webApiClient.SendData_Post(CConfigManager.InterfaceUrlConfig.TaskChangeRelyUrl, JsonConvert.SerializeObject(taskExchangeContinueInfoModel));
                // Empty reply text gives the fixed failure message.
                if (szResult == null || szResult.Length == 0)
                {
                    Message = "调用更改续接任务的接口失败";
                    return false;
                }
                else
                {
                    //转换结果
                    ResultModel resultModel = JsonConvert.DeserializeObject<ResultModel>(szResult);
                    //消息赋值
                    Message = resultModel.message;
                    //成功返回true
                    if (resultModel.code == "20000")
                        return true;
                    else
                        return false;
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged and reported as failure.
                textDocument.WriteFile("" + ex.ToString() + "\n");
                Message = "调用更改续接任务的接口异常";
                return false;
            }
        }
        #endregion

        #region 库位

        /// <summary>
        /// 获取库位---获取库位集合
        /// </summary>
        /// <param name="WareHouseID">仓库</param>
        /// <param name="wareHouseInfoList">库位结果集</param>
        /// <param name="Message">调用结果消息</param>
        public bool GetWarehouseListInfo(string WareHouseID, out List<WareHouseInfoModel> wareHouseInfoList, out string Message)
        {
            // Unlike the other ID queries, WareHouseID is not checked: a null ID concatenates as
            // empty text, so the request is sent with an empty warehouseId parameter.
            try
            {
                //调用接口
                string szResult = webApiClient.SendData_Get(CConfigManager.InterfaceUrlConfig.GetWarehouseListInfoUrl + "?warehouseId=" + WareHouseID);
                // A failed call returns a null list.
                if (szResult == null || szResult.Length == 0)
                {
                    Message = "调用获取库位信息的接口失败";
                    wareHouseInfoList = null;
                    return false;
                }
                else
                {
                    //转换结果
                    ResultModel resultModel = JsonConvert.DeserializeObject<ResultModel>(szResult);
                    // Storage locations are parsed from data as a list, which is null when data is
                    // missing.
                    wareHouseInfoList = resultModel.data != null ? JsonConvert.DeserializeObject<List<WareHouseInfoModel>>(resultModel.data.ToString()) : null;
                    //消息赋值
                    Message = resultModel.message;
                    //成功返回true
                    if (resultModel.code == "20000")
                        return true;
                    else
                        return false;
                }
            }
            catch (Exception ex)
            {
                // Parse and network failures null the list; unlike the other catch blocks, the out
                // list is set before Message, which makes no difference to callers.
                textDocument.WriteFile("" + ex.ToString() + "\n");
                wareHouseInfoList = null;
                Message = "调用获取库位信息的接口异常";
                return false;
            }
        }

        #endregion

        #region 自定义接口

        /// <summary>
        /// 自定义接口Post
        /// </summary>
        /// <typeparam name="TRequest">请求参数类型</typeparam>
        /// <typeparam name="TResponse">返回值类型</typeparam>
        /// <param name="RequestInfo">请求参数</param>
        /// <param name="Url">请求地址</param>
        /// <param name="Message">接口调用结果</param>
        public TResponse CustomerInterfacePost<TRequest,TResponse>(TRequest RequestInfo, string Url,out string Message) where TResponse : class, new() where TRequest : class, new()
        {
            // Generic POST that sends any request object to a caller-supplied URL and parses the
            // whole reply as TResponse, without the ResultModel envelope or the "20000" check.
            try
            {
                //判空
                if (RequestInfo == null || Url == null || Url.Length == 0)
                {
                    // Both constraints require reference types, so default(TResponse) here is
                    // null.
                    Message = "参数或地址为空";
                    return default(TResponse);
                }
                //调用接口
                string szResult = webApiClient.SendData_Post(Url, JsonConvert.SerializeObject(RequestInfo));
                // An empty reply gives null with a message that includes the URL.
                if (szResult == null || szResult.Length == 0)
                {
                    Message = "自定义Post接口调用失败，Url:" + Url;
                    return default(TResponse);
                }
                else
                {
                    //赋值
                    Message = "成功";
                    // Any non-empty reply counts as success and Message is set to the success
                    // text. A reply of literally null therefore returns null together with that
                    // text, so callers must check the returned object as well as Message.
                    return JsonConvert.DeserializeObject<TResponse>(szResult);
                }
            }
            catch (Exception ex)
            {
                // Parse failures for TResponse land here, and the URL is included in the message.
                textDocument.WriteFile("" + ex.ToString() + "\n");
                Message = "自定义Post接口调用异常，Url:" + Url;
                return default(TResponse);
            }
        }

        /// <summary>
        /// 自定义接口Get
        /// </summary>
        public TResponse CustomerInterfaceGet<TResponse>(string Url, out string Message) where TResponse : class, new()
        {
            // GET counterpart of CustomerInterfacePost; the URL is used exactly as given, so any
            // query string must already be in it.
            try
            {
                //判空
                if (Url == null || Url.Length == 0)
                {
                    // A null or empty URL returns null without sending a request.
                    Message = "地址为空";
                    return default(TResponse);
                }
                //调用接口
                string szResult = webApiClient.SendData_Get(Url);
                // An empty reply returns null, and the URL is included in the message.
                if (szResult == null || szResult.Length == 0)
                {
                    Message = "自定义Get接口调用失败，Url:" + Url;
                    return default(TResponse);
                }
                else
                {
                    //赋值
                    Message = "成功";
                    // As in the POST variant, only the reply text is checked, and no success code
                    // is looked for.
                    return JsonConvert.DeserializeObject<TResponse>(szResult); 
                }
            }
            catch (Exception ex)
            {
                // An exception returns null with a message naming the URL; the detail is written
                // to the log.
                textDocument.WriteFile("" + ex.ToString() + "\n");
                Message = "自定义Get接口调用异常，Url:" + Url;
                return default(TResponse);
            }
        }
        #endregion
    }
}
