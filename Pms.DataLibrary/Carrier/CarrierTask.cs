/*
 * Holds the mutable state of one carrier step inside a task. This state covers which task and step
 * it belongs to, what kind of step it is, its target station, vertex or music number, the three
 * separate step states, timing, and the bookkeeping for sending the signal to the carrier. Every
 * member is a private field behind a pass-through property, so the class never validates, converts
 * or keeps values consistent with each other. The field defaults here are the only rules it
 * enforces: a fresh GUID as ID, all three states at None, StepCanRun true, every other flag false
 * and every number zero. Callers own every state transition, such as marking EndingFlag and
 * counting send failures.
 */
using System;
using Pms.DataLibrary.Models;

namespace Pms.DataLibrary.Carrier {
    /// <summary>
    /// 小车任务
    /// </summary>
    public class CarrierTask {
        /// <summary>
        /// Each new instance generates its own GUID string, so tasks built without an explicit ID
        /// are distinct in practice. The ID setter can still overwrite it, and after that,
        /// uniqueness is up to the caller.
        /// </summary>
        private string _id = System.Guid.NewGuid().ToString();                      //ID
        /// <summary>
        /// StepID is an int starting at 0, while NextStepID below is a string, and the class
        /// neither converts nor compares one against the other.
        /// </summary>
        private int _stepid = 0;                                                    //StepID
        private string _taskid = "";                                                //TaskID
        /// <summary>
        /// Starts as an empty string rather than null, so comparisons on it need no null check
        /// unless a caller assigns null.
        /// </summary>
        private string _nextstepid = "";                                                    //小车序列下一步操作ID，用于步骤切换时使用
        /// <summary>
        /// IsLastStep and EndingFlag are separate flags, both false by default, and the class never
        /// derives one from the other. A step can therefore be last in its carrier sequence without
        /// ending the whole task.
        /// </summary>
        private bool _islaststep = false;                                                    //是否是小车序列的最后一步
        /// <summary>
        /// 是否是整个任务的最后一步
        /// <para>创建任务时默认为false，订单管理逻辑需要找到最后一步并将本字段设置为true</para>
        /// </summary>
        private bool _endingflag = false;

        #region 步骤执行信息
        /// <summary>
        /// Setting the step type does not clear, fill or require StationID, VertexID or MusicID.
        /// All three stay 0 until a caller assigns them, whatever the type is.
        /// </summary>
        private ECarrierStepType _carriersteptype = ECarrierStepType.None;                                   //步骤类型
        /// <summary>
        /// 小车任务状态
        /// <para>创建任务时需要设置为None，在使用时，只需要根据任务实际状态进行增加或切换，不用置空</para>
        /// </summary>
        private ECarrierStepState _carrierstepstate = ECarrierStepState.None;                                      //Carrier步骤状态
        /// <summary>
        /// 系统任务状态
        /// <para>创建任务时需要设置为None，在使用时，只需要根据任务实际状态进行增加或切换，不用置空</para>
        /// </summary>
        private ESystemStepState _systemstepstate = ESystemStepState.None;                                     //系统步骤状态
        /// <summary>
        /// 用户任务状态
        /// <para>创建任务时需要设置为None，在使用时，只需要根据任务实际状态进行增加或切换，不用置空</para>
        /// </summary>
        private EUserStepState _userstepstate = EUserStepState.None;                                         //用户步骤状态
        /// <summary>
        /// WareHouseID is a string with an empty default, unlike the int StationID, VertexID and
        /// MusicID, which use 0 as their unset value.
        /// </summary>
        private string _warehouseid = "";                                               //WareHouseID
        private int _stationid = 0;                                                  //StationID
        private int _vertexid = 0;                                                  //VertexID
        private int _musicid = 0;                                                   //MusicID
        /// <summary>
        /// AgvBehavior and PmsBehavior are plain ints defaulting to 0, and the class attaches no
        /// meaning to any particular value.
        /// </summary>
        private int _agvbehavior = 0;                                                    // AgvBehavior
        private int _pmsbehavior = 0;                                                    // PmsBehavior
        /// <summary>
        /// None of the four timestamps is initialised or nullable, so until set each holds
        /// default(DateTime), which is DateTime.MinValue, and a reader cannot tell an unset time
        /// from that value.
        /// </summary>
        private DateTime _createtime;                                                //创建时间
        private DateTime _starttime;                                                //开始执行时间
        private DateTime _actualendtime;                                               //实际完成时间
        private DateTime _expectedendtime;                                               //预投料完成时间
        /// <summary>
        /// ErrorCode is an int rather than EErrorCode, so it accepts the Carrier_ codes 50001 to
        /// 50004 and any other number alike. Its default of 0 equals EErrorCode.Default.
        /// </summary>
        private int _errorCode = 0;                                                    //错误代码
        /// <summary>
        /// StepCanRun is the only flag here that starts true, so a new step counts as runnable
        /// until a caller clears it.
        /// </summary>
        private bool _stepcanrun = true;                                                    //小车步骤是否可以执行
        /// <summary>
        /// AgvIsCanLeave, RemoveBinding and Pausing all start false and change only through their
        /// setters.
        /// </summary>
        private bool _agviscanLeave = false;                                                    //AgvIsCanLeave
        private bool _removebinding = false;
        private bool _pausing = false;
        /// <summary>
        /// Three free integer operation parameters, all 0 by default, stored exactly as given.
        /// </summary>
        private int _opParam1 = 0;
        private int _opParam2 = 0;
        private int _opParam3 = 0;

        /// <summary>
        /// 发送信令成功标记
        /// <para>创建任务时需要设置为false，在弹出任务队列后设置为false，发送小车指令后根据情况设置为true或false</para>
        /// </summary>
        private bool _sendsignalsuccess = false;                                        //发送信令成功
        /// <summary>
        /// 发送信令失败次数记数器
        /// <para>创建任务时不用关心该变量，其会根据情况进行切换，发送失败+1，不用时置0</para>
        /// </summary>
        private int _sendsignalfailtimes = 0;                                                    //发送信令失败次数
        /// <summary>
        /// Like the other timestamps, this starts at DateTime.MinValue, so an elapsed-time check
        /// against it before the first send sees a very large gap.
        /// </summary>
        private DateTime _lastsendsignaltime;                                                //上次发送信令时间
        #endregion

        #region Properties

        /// <summary>
        /// ID
        /// </summary>
        public string ID {
            get { return _id; }
            set { _id = value; }
        }
        /// <summary>
        /// StepID
        /// </summary>
        public int StepID {
            get { return _stepid; }
            set { _stepid = value; }
        }
        /// <summary>
        /// TaskID
        /// </summary>
        public string TaskID {
            get { return _taskid; }
            set { _taskid = value; }
        }
        /// <summary>
        /// 小车序列下一步操作ID
        /// </summary>
        public string NextStepID {
            get { return _nextstepid; }
            set { _nextstepid = value; }
        }
        /// <summary>
        /// 是否是小车序列的最后一步
        /// </summary>
        public bool IsLastStep {
            get { return _islaststep; }
            set { _islaststep = value; }
        }
        /// <summary>
        /// 是否是整个任务的最后一步
        /// </summary>
        public bool EndingFlag {
            get { return _endingflag; }
            set { _endingflag = value; }
        }
        /// <summary>
        /// 步骤类型
        /// </summary>
        public ECarrierStepType CarrierStepType {
            get { return _carriersteptype; }
            set { _carriersteptype = value; }
        }
        /// <summary>
        /// Carrier步骤状态
        /// </summary>
        public ECarrierStepState CarrierStepState {
            // The setter accepts any ECarrierStepState, including Carrier_OperateExpection at
            // 65535, and does not check that a new state follows the numeric order 1 to 7.
            get { return _carrierstepstate; }
            set { _carrierstepstate = value; }
        }
        /// <summary>
        /// 系统步骤状态
        /// </summary>
        public ESystemStepState SystemStepState {
            get { return _systemstepstate; }
            set { _systemstepstate = value; }
        }
        /// <summary>
        /// 用户步骤状态
        /// </summary>
        public EUserStepState UserStepState {
            get { return _userstepstate; }
            set { _userstepstate = value; }
        }
        /// <summary>
        /// WareHouseID
        /// </summary>
        public string WareHouseID {
            get { return _warehouseid; }
            set { _warehouseid = value; }
        }
        /// <summary>
        /// StationID
        /// </summary>
        public int StationID {
            get { return _stationid; }
            set { _stationid = value; }
        }
        /// <summary>
        /// VertexID
        /// </summary>
        public int VertexID {
            get { return _vertexid; }
            set { _vertexid = value; }
        }
        /// <summary>
        /// MusicID
        /// </summary>
        public int MusicID {
            get { return _musicid; }
            set { _musicid = value; }
        }
        /// <summary>
        /// AgvBehavior
        /// </summary>
        public int AgvBehavior {
            get { return _agvbehavior; }
            set { _agvbehavior = value; }
        }
        /// <summary>
        /// PmsBehavior
        /// </summary>
        public int PmsBehavior {
            get { return _pmsbehavior; }
            set { _pmsbehavior = value; }
        }
        /// <summary>
        /// CreateTime
        /// </summary>
        public DateTime CreateTime {
            get { return _createtime; }
            set { _createtime = value; }
        }
        /// <summary>
        /// StartTime
        /// </summary>
        public DateTime StartTime {
            get { return _starttime; }
            set { _starttime = value; }
        }
        /// <summary>
        /// ActualEndTime
        /// </summary>
        public DateTime ActualEndTime {
            get { return _actualendtime; }
            set { _actualendtime = value; }
        }
        /// <summary>
        /// ExpectedEndTime
        /// </summary>
        public DateTime ExpectedEndTime {
            get { return _expectedendtime; }
            set { _expectedendtime = value; }
        }
        /// <summary>
        /// SendSignalSuccess
        /// </summary>
        public bool SendSignalSuccess {
            get { return _sendsignalsuccess; }
            set { _sendsignalsuccess = value; }
        }
        /// <summary>
        /// SendSignalFailTimes
        /// </summary>
        public int SendSignalFailTimes {
            get { return _sendsignalfailtimes; }
            // The setter stores any int, including negative values, and applies no upper limit to
            // the failure count.
            set { _sendsignalfailtimes = value; }
        }
        /// <summary>
        /// LastSendSignalTime
        /// </summary>
        public DateTime LastSendSignalTime {
            get { return _lastsendsignaltime; }
            set { _lastsendsignaltime = value; }
        }
        /// <summary>
        /// 错误代码
        /// </summary>
        public int ErrorCode {
            get { return _errorCode; }
            set { _errorCode = value; }
        }
        /// <summary>
        /// 小车步骤是否可执行
        /// </summary>
        public bool StepCanRun {
            get { return _stepcanrun; }
            set { _stepcanrun = value; }
        }
        /// <summary>
        /// AgvIsCanLeave
        /// </summary>
        public bool AgvIsCanLeave {
            get { return _agviscanLeave; }
            set { _agviscanLeave = value; }
        }

        /// <summary>
        /// A plain flag, false by default, and setting it has no side effect inside this class.
        /// </summary>
        public bool RemoveBinding {
            get { return _removebinding; }
            set { _removebinding = value; }
        }

        public bool Pausing {
            get { return _pausing; }
            set { _pausing = value; }
        }


        /// <summary>
        /// OpParam1 to OpParam3 carry no range check, so zero, negative and large values are all
        /// kept unchanged.
        /// </summary>
        public int OpParam1 {
            get { return _opParam1; }
            set { _opParam1 = value; }
        }

        public int OpParam2 {
            get { return _opParam2; }
            set { _opParam2 = value; }
        }

        public int OpParam3 {
            get { return _opParam3; }
            set { _opParam3 = value; }
        }

        #endregion Properties
    }
}
