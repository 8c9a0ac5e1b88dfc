/*
 * Holds one step of a task: its numbering and link to the next step, a step type and three
 * separate state enums, a target location, behavior codes with three integer parameters, timing,
 * and bookkeeping for sending a control signal. A new instance gets a GUID ID and starts with
 * StepCanRun and EndingFlag true and every other flag false. The step is tied to its task only
 * through TaskID, and to the next step through NextStepID. NextStepID is a string while StepID is
 * an int, so any lookup between them must convert one to the other.
 */
namespace Pms.DataLibrary.Models
{
    using System;
    using System.Data.SqlClient;

    /// <summary>
    /// This step record has no doc comment of its own. StepData derives from it without adding
    /// members.
    /// </summary>
    public class StepInfo
    {
        /// <summary>
        /// A new GUID string is made for each instance. The ID setter replaces it.
        /// </summary>
        private string _id = Guid.NewGuid().ToString();
        /// <summary>
        /// StepID is this step's number and TemplateStepID is the number of the template step it
        /// comes from. Both start at 0.
        /// </summary>
        private int _stepid = 0;
        private int _templateStepid = 0;
        /// <summary>
        /// TaskID starts empty. It is the only field linking this step to its task.
        /// </summary>
        private string _taskid = "";
        /// <summary>
        /// NextStepID is stored as text and defaults to empty. A step with no successor set reads
        /// as "", not as 0.
        /// </summary>
        private string _nextstepid = "";
        /// <summary>
        /// IsLastStep starts false and EndingFlag starts true. They are independent fields, so
        /// callers must keep them consistent themselves.
        /// </summary>
        private bool _islaststep = false;
        private bool _endingflag = true;
        /// <summary>
        /// All four enum fields start at None.
        /// </summary>
        private ECarrierStepType _carriersteptype = ECarrierStepType.None;
        private ECarrierStepState _carrierstepstate = ECarrierStepState.None;
        private ESystemStepState _systemstepstate = ESystemStepState.None;
        private EUserStepState _userstepstate = EUserStepState.None;
        /// <summary>
        /// WareHouseID is text and starts empty.
        /// </summary>
        private string _warehouseid = "";
        /// <summary>
        /// The default of 0 matches the property note that 0 is not a valid station, so a new step
        /// points at no station.
        /// </summary>
        private int _stationid = 0;
        private int _vertexid = 0;
        private int _musicid = 0;
        /// <summary>
        /// AgvBehavior, PmsBehavior and Param1 to Param3 are plain ints starting at 0. This class
        /// does not interpret their values.
        /// </summary>
        private int _agvbehavior = 0;
        private int _param1 =0;
        private int _param2 =0;
        private int _param3 =0;
        private int _pmsbehavior = 0;
        /// <summary>
        /// The four timestamps have no initializer and read DateTime.MinValue until set.
        /// </summary>
        private DateTime _createtime;
        private DateTime _starttime;
        private DateTime _actualendtime;
        private DateTime _expectedendtime;
        /// <summary>
        /// Signal success starts false. Per the property note, the AGV state should only be read
        /// after a control signal has been sent successfully.
        /// </summary>
        private bool _sendsignalsuccess = false;
        /// <summary>
        /// The failure counter starts at 0 and has no upper bound or reset here.
        /// </summary>
        private int _sendsignalfailtimes = 0;
        /// <summary>
        /// The last send time starts as DateTime.MinValue. Any elapsed time measured from it before
        /// the first send will be very large.
        /// </summary>
        private DateTime _lastsendsignaltime;
        /// <summary>
        /// This is a step-level error code, 0 by default. It is separate from the task's system and
        /// user error codes.
        /// </summary>
        private int _errorCode = 0;
        /// <summary>
        /// StepCanRun defaults to true, so a new step can run unless something clears the flag.
        /// </summary>
        private bool _stepcanrun = true;
        /// <summary>
        /// AgvIsCanLeave and RemoveBinding both start false.
        /// </summary>
        private bool _agviscanLeave = false;
        private bool _removebinding = false;
        /// <summary>
        /// reserved1 to reserved7 are strings that start empty.
        /// </summary>
        private string _reserved1 = "";
        private string _reserved2 = "";
        private string _reserved3 = "";
        private string _reserved4 = "";
        private string _reserved5 = "";
        private string _reserved6 = "";
        private string _reserved7 = "";
        /// <summary>
        /// reserved8 and reserved9 are bools that start false.
        /// </summary>
        private bool _reserved8 = false;
        private bool _reserved9 = false;
        /// <summary>
        /// ID
        /// </summary>
        public string ID{get{return _id;}set{_id = value;}}
        /// <summary>
        /// Step编号
        /// </summary>
        public int StepID{get{return _stepid;}set{_stepid = value;}}
        /// <summary>
        /// 源模板Step编号
        /// </summary>
        public int TemplateStepID { get { return _templateStepid; } set { _templateStepid = value; } }
        /// <summary>
        /// 任务ID
        /// </summary>
        public string TaskID{get{return _taskid;}set{_taskid = value;}}
        /// <summary>
        /// 下一Step编号
        /// </summary>
        public string NextStepID { get { return _nextstepid; } set { _nextstepid = value; } }
        /// <summary>
        /// 是否最后一步
        /// </summary>
        public bool IsLastStep{get{return _islaststep;}set{_islaststep = value;}}
        /// <summary>
        /// 是否是结束标志
        /// </summary>
        public bool EndingFlag { get { return _endingflag; } set { _endingflag = value; } }
        /// <summary>
        /// Carrier侧的任务状态
        /// </summary>
        public ECarrierStepType CarrierStepType { get { return _carriersteptype; } set { _carriersteptype = value; } }
        /// <summary>
        /// Carrier任务状态
        /// </summary>
        public ECarrierStepState CarrierStepState { get { return _carrierstepstate; } set { _carrierstepstate = value; } }
        /// <summary>
        /// 系统Step状态
        /// </summary>
        public ESystemStepState SystemStepState { get { return _systemstepstate; } set { _systemstepstate = value; } }
        /// <summary>
        /// 用户Step状态
        /// </summary>
        public EUserStepState UserStepState { get { return _userstepstate; } set { _userstepstate = value; } }
        /// <summary>
        /// 指定WareHouseID
        /// </summary>
        public string WareHouseID { get { return _warehouseid; } set { _warehouseid = value; } }
        /// <summary>
        /// 指定StationID（0为无效）
        /// </summary>
        public int StationID{get{return _stationid;}set{_stationid = value;}}
        /// <summary>
        /// 指定VertexID
        /// </summary>
        public int VertexID{get{return _vertexid;}set{_vertexid = value;}}
        /// <summary>
        /// 音乐ID
        /// </summary>
        public int MusicID{get{return _musicid;}set{_musicid = value;}}
        /// <summary>
        /// AGV动作行为
        /// </summary>
        public int AgvBehavior{get{return _agvbehavior;}set{_agvbehavior = value;}}
        /// <summary>
        /// 参数1
        /// </summary>
        public int Param1 { get { return _param1; } set { _param1 = value; } }
        /// <summary>
        /// 参数2
        /// </summary>
        public int Param2 { get { return _param2; } set { _param2 = value; } }
        /// <summary>
        /// 参数3
        /// </summary>
        public int Param3 { get { return _param3; } set { _param3 = value; } }
        /// <summary>
        /// PMS动作行为
        /// </summary>
        public int PmsBehavior { get { return _pmsbehavior; } set { _pmsbehavior = value; } }
        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime CreateTime { get { return _createtime; } set { _createtime = value; } }
        /// <summary>
        /// 任务开始时间
        /// </summary>
        public DateTime StartTime { get { return _starttime; } set { _starttime = value; } }
        /// <summary>
        /// 任务结束时间
        /// </summary>
        public DateTime ActualEndTime{get{return _actualendtime;}set{_actualendtime = value;}}
        /// <summary>
        /// 预计结束时间
        /// </summary>
        public DateTime ExpectedEndTime{get{return _expectedendtime;}set{_expectedendtime = value;}}
        /// <summary>
        /// 发送信号成功（只有成功发送agv控制指令后才能获取agv状态）
        /// </summary>
        public bool SendSignalSuccess{get{return _sendsignalsuccess;}set{_sendsignalsuccess = value;}}
        /// <summary>
        /// 发送控制同指令失败次数
        /// </summary>
        public int SendSignalFailTimes{get{return _sendsignalfailtimes;}set{_sendsignalfailtimes = value;}}
        /// <summary>
        /// This is the time of the latest control-signal attempt and has no doc comment of its own.
        /// </summary>
        public DateTime LastSendSignalTime{get{return _lastsendsignaltime;}set{_lastsendsignaltime = value;}}
        /// <summary>
        /// This is the step's own error code and has no doc comment of its own.
        /// </summary>
        public int ErrorCode{get{return _errorCode;}set{_errorCode = value;}}
        /// <summary>
        /// Step能否运行
        /// </summary>
        public bool StepCanRun{get{return _stepcanrun;}set{_stepcanrun = value;}}
        /// <summary>
        /// AGV能否离开该点
        /// </summary>
        public bool AgvIsCanLeave{get{return _agviscanLeave;}set{_agviscanLeave = value;}}
        /// <summary>
        /// 移除容器绑定关系
        /// </summary>
        public bool RemoveBinding{get{return _removebinding;}set{_removebinding = value;}}
        /// <summary>
        /// 预留字段1
        /// </summary>
        public string reserved1 { get { return _reserved1; } set { _reserved1 = value; } }
        /// <summary>
        /// 预留字段2
        /// </summary>
        public string reserved2 { get { return _reserved2; } set { _reserved2 = value; } }
        /// <summary>
        /// 预留字段3
        /// </summary>
        public string reserved3 { get { return _reserved3; } set { _reserved3 = value; } }
        /// <summary>
        /// 预留字段4
        /// </summary>
        public string reserved4 { get { return _reserved4; } set { _reserved4 = value; } }
        /// <summary>
        /// 预留字段5
        /// </summary>
        public string reserved5 { get { return _reserved5; } set { _reserved5 = value; } }
        /// <summary>
        /// 预留字段6
        /// </summary>
        public string reserved6 { get { return _reserved6; } set { _reserved6 = value; } }
        /// <summary>
        /// 预留字段7
        /// </summary>
        public string reserved7 { get { return _reserved7; } set { _reserved7 = value; } }
        /// <summary>
        /// 预留字段8
        /// </summary>
        public bool reserved8 { get { return _reserved8; } set { _reserved8 = value; } }
        /// <summary>
        /// 预留字段9
        /// </summary>
        public bool reserved9 { get { return _reserved9; } set { _reserved9 = value; } }
    }
}
