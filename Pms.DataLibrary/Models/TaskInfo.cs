/*
 * Holds one task record: its identities, owning order, state, current step, dependency links,
 * carrier and token data, control flags, error pairs, six timestamps and the bound AGV number. ID
 * is a fresh GUID for each instance, while TaskID (the identifier used for exchange) and OrderID
 * start empty and are set by callers. Each of the two dependencies holds a single task ID stored
 * as a string. One means waiting for the other task to end; the other means waiting for it to
 * start. Every flag starts false, numbers start at 0, CarrierType starts at "0", both enums start
 * at None, and the timestamps start at DateTime.MinValue.
 */
namespace Pms.DataLibrary.Models
{
    using System;
    using System.Data.SqlClient;

    /// <summary>
    /// 任务表
    /// </summary>
    public class TaskInfo
    {
        /// <summary>
        /// A new GUID string is made for each instance. The ID setter replaces it.
        /// </summary>
        private string _id = Guid.NewGuid().ToString();
        /// <summary>
        /// TaskID is the exchange identifier and is separate from the internal ID above. It starts
        /// empty.
        /// </summary>
        private string _taskid = "";
        /// <summary>
        /// ParentTaskID and OrderID link this task upward by string. An empty value means no link
        /// is set.
        /// </summary>
        private string _parentTaskId = "";
        private string _orderid = "";
        private string _name = "";
        /// <summary>
        /// The task state is set to None explicitly, so a fresh task has no state until a caller
        /// moves it on.
        /// </summary>
        private ETaskState _taskstate = ETaskState.None;
        /// <summary>
        /// TaskBook holds the task's instructions as text. AllWarehouse holds several warehouse IDs
        /// in one string, written as in "1","2", so callers must split and parse it.
        /// </summary>
        private string _taskBook = "";
        private string _allWarehouse = "";
        /// <summary>
        /// CurrentStepID is an int, like StepInfo.StepID, and stays 0 until a step is chosen.
        /// </summary>
        private int _currentstepid = 0;
        /// <summary>
        /// IsException and IsLastOrder both start false.
        /// </summary>
        private bool _isexception = false;
        private bool _islastorder = false;
        /// <summary>
        /// Each dependency field holds only one task ID. Empty means there is no dependency of that
        /// kind.
        /// </summary>
        private string _depenciestaskidend = "";
        private string _depenciestaskidstart = "";
        /// <summary>
        /// Carrier is a number, but CarrierType is a string that defaults to "0".
        /// </summary>
        private int _carrier = 0;
        private string _carriertype = "0";
        /// <summary>
        /// Token starts at 0.
        /// </summary>
        private int _token = 0;
        /// <summary>
        /// HasCarrier and IsCarrierLoading start false, so a new task has no carrier bound or
        /// loading.
        /// </summary>
        private bool _hascarrier = false;
        private bool _iscarrierloading=false;
        /// <summary>
        /// This enum type, ETaskCarrierState, differs from the EOrderCarrierState used on orders.
        /// It starts at None.
        /// </summary>
        private ETaskCarrierState _carrierstate= ETaskCarrierState.None;
        /// <summary>
        /// Priority defaults to 0, and a larger number means higher priority.
        /// </summary>
        private int _priority = 0;
        /// <summary>
        /// Pause, cancel-request and can-cancel all start false. Nothing in this class links them
        /// to each other.
        /// </summary>
        private bool _pausing = false;
        private bool _cancelrequest = false;
        private bool _cancancel = false;
        /// <summary>
        /// The system error pair and the user error pair start at 0 and empty. They are kept apart,
        /// so one pair does not overwrite the other.
        /// </summary>
        private int _systemerrorcode = 0;
        private string _systemerrormessage = "";
        private int _usererrorcode = 0;
        private string _usererrormessage = "";
        /// <summary>
        /// The six timestamps have no initializer and read DateTime.MinValue until set.
        /// </summary>
        private DateTime _createtime;
        private DateTime _starttime;
        private DateTime _actualendtime;
        private DateTime _expectedendtime;
        private DateTime _earlieststarttime;
        private DateTime _latestcompletiontime;
        /// <summary>
        /// BindingAGVNumber defaults to 0.
        /// </summary>
        private int _bindingagvnumber = 0;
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
        /// 用户任务ID（用于交互的唯一ID）
        /// </summary>
        public string TaskID{get{return _taskid;}set{_taskid = value;}}
        /// <summary>
        /// 父任务ID
        /// </summary>
        public string ParentTaskID { get { return _parentTaskId; } set { _parentTaskId = value; } }
        /// <summary>
        /// 订单ID
        /// </summary>
        public string OrderID{get{return _orderid;}set{_orderid = value;}}
        /// <summary>
        /// 任务名称
        /// </summary>
        public string Name{get{return _name;}set{_name = value;}}
        /// <summary>
        /// 状态
        /// </summary>
        public ETaskState TaskState { get { return _taskstate; } set { _taskstate = value; } }
        /// <summary>
        /// 任务指令
        /// </summary>
        public string TaskBook { get { return _taskBook; } set { _taskBook = value; } }
        /// <summary>
        /// 该任务所带的全部仓位,以string数组的方式输入,eg : "1","2"
        /// </summary>
        public string AllWarehouse { get { return _allWarehouse; } set { _allWarehouse = value; } }
        /// <summary>
        /// 当前任务执行的步骤ID(根据该步骤决定小车转向)
        /// </summary>
        public int CurrentStepID{get{return _currentstepid;}set{_currentstepid = value;}}
        /// <summary>
        /// 是否发生异常
        /// </summary>
        public bool IsException{get{return _isexception;}set{_isexception = value;}}
        /// <summary>
        /// This flag has no doc comment of its own and starts false.
        /// </summary>
        public bool IsLastOrder{get{return _islastorder;}set{_islastorder = value;}}
        /// <summary>
        /// 依赖于任务ID且必须要等该任务完成之后才能运行（只可设置一个父任务）
        /// </summary>
        public string DepenciesTaskIDEnd{get{return _depenciestaskidend;}set{_depenciestaskidend = value;}}
        /// <summary>
        /// 依赖于任务ID且必须要等该任务开始运行之后才能运行（只可设置一个父任务）
        /// </summary>
        public string DepenciesTaskIDStart{get{return _depenciestaskidstart;}set{_depenciestaskidstart = value;}}
        /// <summary>
        /// carrier编号
        /// </summary>
        public int Carrier{get{return _carrier;}set{_carrier = value;}}
        /// <summary>
        /// Carrrier类型
        /// </summary>
        public string CarrierType{get{return _carriertype;}set{_carriertype = value;}}
        /// <summary>
        /// 申请/令牌编号
        /// </summary>
        public int Token { get { return _token; } set { _token = value; } }
        /// <summary>
        /// 是否已经绑定Carrier
        /// </summary>
        public bool HasCarrier{get{return _hascarrier;}set{_hascarrier = value;}}
        /// <summary>
        /// Carrier正在重载中（用于小车识别Carrier）
        /// </summary>
        public bool IsCarrierLoading{get{return _iscarrierloading;}set{_iscarrierloading = value;}}
        /// <summary>
        /// Carrier状态
        /// </summary>
        public ETaskCarrierState CarrierState { get { return _carrierstate; } set { _carrierstate = value; } }
        /// <summary>
        /// 优先权（数值越大优先级越大）必须为整数
        /// </summary>
        public int Priority { get { return _priority; } set { _priority = value; } }
        /// <summary>
        /// 暂停中
        /// </summary>
        public bool Pausing { get { return _pausing; } set { _pausing = value; } }
        /// <summary>
        /// 申请取消本任务
        /// </summary>
        public bool CancelRequest { get { return _cancelrequest; } set { _cancelrequest = value; } }
        /// <summary>
        /// 是否可撤销当前任务
        /// </summary>
        public bool CanCancel { get { return _cancancel; } set { _cancancel = value; } }
        /// <summary>
        /// 系统自定义错误码
        /// </summary>
        public int SystemErrorCode { get { return _systemerrorcode; } set { _systemerrorcode = value; } }
        /// <summary>
        /// 系统自定义错误信息
        /// </summary>
        public string SystemErrorMessage { get { return _systemerrormessage; } set { _systemerrormessage = value; } }
        /// <summary>
        /// 用户自定义错误码（该变量仅供用户调试使用）
        /// </summary>
        public int UserErrorCode { get { return _usererrorcode; } set { _usererrorcode = value; } }
        /// <summary>
        /// 用户自定义错误信息（该变量仅供用户调试使用）
        /// </summary>
        public string UserErrorMessage { get { return _usererrormessage; } set { _usererrormessage = value; } }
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
        /// 任务结束预计时间
        /// </summary>
        public DateTime ExpectedEndTime{get{return _expectedendtime;}set{_expectedendtime = value;}}
        /// <summary>
        /// 任务可开始的最初时间
        /// </summary>
        public DateTime EarliestStartTime{get{return _earlieststarttime;}set{_earlieststarttime = value;}}
        /// <summary>
        /// 任务必须完成的最后时间
        /// </summary>
        public DateTime LatestCompletionTime{get{return _latestcompletiontime;}set{_latestcompletiontime = value;}}
        /// <summary>
        /// 绑定任务的AGV编号（用于判断哪台AGV在执行该任务）
        /// </summary>
        public int BindingAGVNumber { get { return _bindingagvnumber; } set { _bindingagvnumber = value; } }
        /// <summary>
        /// 预留字段1（用于传递小车搬运信息，eg：BINGDing:起始点->目的地）
        /// </summary>
        public string reserved1 { get { return _reserved1; } set { _reserved1 = value; } }
        /// <summary>
        /// 预留字段2（用于传递小车搬运信息，eg：BINGDing:起始点->目的地）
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
