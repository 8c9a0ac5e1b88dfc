/*
 * Represents one order record: identity, state, carrier state, control flags, two
 * error-code/message pairs, and planned and actual timestamps. A new instance gets a fresh GUID in
 * ID. OrderID is the separate identifier used for exchange and starts empty, so do not mix the two
 * up. State and CarrierState start at None, and every DateTime field starts as DateTime.MinValue
 * because none of them has an initializer. Properties write their fields directly, so keeping
 * flags such as CanCancel and CancelRequest consistent is up to the callers.
 */
namespace Pms.DataLibrary.Models
{
    using System;

    /// <summary>
    /// 订单表
    /// </summary>
    public class OrderInfo
    {
        /// <summary>
        /// A new GUID string is made for each instance. Assigning ID replaces it.
        /// </summary>
        private string _id = Guid.NewGuid().ToString();
        /// <summary>
        /// OrderID and CurrentTaskID start empty, not null. An empty CurrentTaskID means no task
        /// has been recorded as running.
        /// </summary>
        private string _orderid = "";
        private string _currenttaskid = "";
        private string _name = "";
        /// <summary>
        /// Both enum fields are set to None explicitly, so a fresh order has no state until a
        /// caller moves it on.
        /// </summary>
        private EOrderState _state = EOrderState.None;
        private string _ordertype = "";
        private EOrderCarrierState _carrierstate = EOrderCarrierState.None;
        /// <summary>
        /// The four flags start false: no exception, not cancellable, no cancel requested, not
        /// paused.
        /// </summary>
        private bool _isexception = false;
        private bool _cancancel = false;
        private bool _cancelrequest = false;
        private bool _pausing = false;
        /// <summary>
        /// Priority defaults to 0. A larger number means higher priority, so a new order ranks
        /// below any order with a positive priority.
        /// </summary>
        private int _priority = 0;
        /// <summary>
        /// Error codes start at 0 with empty messages. System errors and user errors are kept in
        /// separate pairs, so setting one pair does not overwrite the other.
        /// </summary>
        private int _systemerrorcode = 0;
        private string _systemerrormessage = "";
        private int _usererrorcode = 0;
        private string _usererrormessage = "";
        /// <summary>
        /// None of the six timestamps has an initializer, so each reads DateTime.MinValue until
        /// set. Comparing a field with default(DateTime) shows whether it was ever assigned.
        /// </summary>
        private DateTime _createtime;
        private DateTime _starttime;
        private DateTime _actualendtime;
        private DateTime _expectedendtime;
        private DateTime _earlieststarttime;
        private DateTime _latestcompletiontime;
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
        /// reserved8 and reserved9 are bools that start false, unlike the string slots with the
        /// same names in MidTaskInfo and StationIDRelatedInfo.
        /// </summary>
        private bool _reserved8 = false;
        private bool _reserved9 = false;

        /// <summary>
        /// This constructor adds nothing. All defaults come from the field initializers above,
        /// which run before its body.
        /// </summary>
        public OrderInfo()
        {

        }
        /// <summary>
        /// ID
        /// </summary>
        public string ID{ get { return _id; } set { _id = value; } }
        /// <summary>
        /// 交互订单ID（用于交互的唯一ID）
        /// </summary>
        public string OrderID { get { return _orderid; } set { _orderid = value; } }
        /// <summary>
        /// 当前任务ID（正在执行的任务ID）
        /// </summary>
        public string CurrentTaskID{get{return _currenttaskid;}set{_currenttaskid = value;}}
        /// <summary>
        /// 名称
        /// </summary>
        public string Name{get{return _name;}set{_name = value;}}
        /// <summary>
        /// 状态
        /// </summary>
        public EOrderState State { get { return _state; } set { _state = value; } }
        /// <summary>
        /// 订单类型
        /// </summary>
        public string OrderType{get{return _ordertype;}set{_ordertype = value;}}
        /// <summary>
        /// 订单所绑定Carrier状态
        /// </summary>
        public EOrderCarrierState CarrierState { get { return _carrierstate; } set { _carrierstate = value; } }
        /// <summary>
        /// 是否发生异常
        /// </summary>
        public bool IsException{get{return _isexception;}set{_isexception = value;}}
        /// <summary>
        /// 该任务是否能撤销
        /// </summary>
        public bool CanCancel { get { return _cancancel; } set { _cancancel = value; } }
        /// <summary>
        /// 是否申请了撤销该订单(该订单是否在取消当中)
        /// </summary>
        public bool CancelRequest { get { return _cancelrequest; } set { _cancelrequest = value; } }
        /// <summary>
        /// 暂停中
        /// </summary>
        public bool Pausing{get{return _pausing;}set{_pausing = value;}}
        /// <summary>
        /// 优先权（数值越大优先级越大）必须为整数
        /// </summary>
        public int Priority { get { return _priority; } set { _priority = value; } }
        /// <summary>
        /// 系统错误码
        /// </summary>
        public int SystemErrorCode { get { return _systemerrorcode; } set { _systemerrorcode = value; } }
        /// <summary>
        /// 系统错误信息
        /// </summary>
        public string SystemErrorMessage{get{return _systemerrormessage;}set{_systemerrormessage = value;}}
        /// <summary>
        /// 自定义错误码
        /// </summary>
        public int UserErrorCode { get { return _usererrorcode; } set { _usererrorcode = value; } }
        /// <summary>
        /// 自定义错误信息
        /// </summary>
        public string UserErrorMessage{get{return _usererrormessage;}set{_usererrormessage = value;}}
        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime CreateTime{get{return _createtime;}set{_createtime = value;}}
        /// <summary>
        /// 任务开始时间
        /// </summary>
        public DateTime StartTime{get{return _starttime;}set{_starttime = value;}}
        /// <summary>
        /// 任务结束的实际时间
        /// </summary>
        public DateTime ActualEndTime{get{return _actualendtime;}set{_actualendtime = value;}}
        /// <summary>
        /// 预计结束时间
        /// </summary>
        public DateTime ExpectedEndTime{get{return _expectedendtime;}set{_expectedendtime = value;}}
        /// <summary>
        /// 可开始的最初时间
        /// </summary>
        public DateTime EarliestStartTime{get{return _earlieststarttime;}set{_earlieststarttime= value;}}
        /// <summary>
        /// 必须结束的最后期限
        /// </summary>
        public DateTime LatestCompletionTime { get { return _latestcompletiontime; } set { _latestcompletiontime = value; } }
        /// <summary>
        /// 预留字段1（用于传递小车搬运信息，eg：BINGDing:起始点->目的地）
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
