/*
 * Declares the plain data shapes and enums this program exchanges: task books, operations,
 * templates and task steps, orders with their destinations, warehouses and warehouse groups, AGV
 * status reports with alarms, and a generic web response. There is no logic beyond field
 * initializers and one constructor, so each type's behaviour is its defaults. Objects nest by
 * reference: an order holds a list of Destination, each Destination holds a CarrierDestination,
 * and a carrier report holds ResultAgvData entries that carry Alarm lists. Some classes generate a
 * fresh GUID string as their ID when constructed, while others start with empty or null
 * identifiers.
 */
using System;
using System.Collections.Generic;

namespace Pms.Models
{
  /// <summary>
  /// Binding request whose defaults are an empty bookName, zero count and carNums, and an agvId
  /// array of length 1. A new instance therefore already reports one AGV id with value 0, not an
  /// empty or null array.
  /// </summary>
  public class RequestAGVTaskBinding
  {
    private string _bookName = "";
    private int _count = 0;
    private int _carNums = 0;
    private int[] _agvId = new int[1];
    public string bookName { get => _bookName; set => _bookName = value; }
    public int count { get => _count; set => _count = value; }
    public int carNums { get => _carNums; set => _carNums = value; }
    /// <summary>
    /// The setter stores the caller's array reference, so later changes to that array through the
    /// caller's variable are seen through agvId as well.
    /// </summary>
    public int[] agvId { get => _agvId; set => _agvId = value; }
  }

  /// <summary>
  /// Each new instance gets its own GUID string (36 characters with hyphens) as ID. Setting ID
  /// replaces that value.
  /// </summary>
  public class RequestMidTaskInfo
  {
    private string _Id = Guid.NewGuid().ToString();
    /// <summary>
    /// OrderId, TaskId, TemplateName and Parameters have no initializer and start as null, unlike
    /// the reserved strings below, which start as empty strings. Readers must handle null for these
    /// four.
    /// </summary>
    private string _orderId;
    private string _taskId;
    private string _templateName;
    /// <summary>
    /// With no initializer, Status starts as EMidTaskState.None (0) and CreateTime starts as
    /// DateTime.MinValue until assigned.
    /// </summary>
    private EMidTaskState _status;
    private string _parameters;
    private DateTime _createTime;
    private string _reserved1 = "";
    private string _reserved2 = "";
    private string _reserved3 = "";
    private string _reserved4 = "";
    private string _reserved5 = "";
    private string _reserved6 = "";
    private string _reserved7 = "";
    private string _reserved8 = "";
    private string _reserved9 = "";
    private string _reserved10 = "";

    /// <summary>
    /// 编号
    /// </summary>
    public string ID { get => _Id; set => _Id = value; }

    /// <summary>
    /// 订单编号
    /// </summary>
    public string OrderId { get => _orderId; set => _orderId = value; }

    /// <summary>
    /// 任务编号
    /// </summary>
    public string TaskId { get => _taskId; set => _taskId = value; }

    /// <summary>
    /// 模板名称
    /// </summary>
    public string TemplateName { get => _templateName; set => _templateName = value; }

    /// <summary>
    /// 执行状态
    /// </summary>
    public EMidTaskState Status { get => _status; set => _status = value; }

    /// <summary>
    /// 模板参数
    /// </summary>
    public string Parameters { get => _parameters; set => _parameters = value; }

    /// <summary>
    /// 创建时间
    /// </summary>
    public DateTime CreateTime { get => _createTime; set => _createTime = value; }

    /// <summary>
    /// The ten reserved properties are direct pass-throughs to their backing fields, each starting
    /// as an empty string.
    /// </summary>
    public string reserved1 { get => _reserved1; set => _reserved1 = value; }
    public string reserved2 { get => _reserved2; set => _reserved2 = value; }
    public string reserved3 { get => _reserved3; set => _reserved3 = value; }
    public string reserved4 { get => _reserved4; set => _reserved4 = value; }
    public string reserved5 { get => _reserved5; set => _reserved5 = value; }
    public string reserved6 { get => _reserved6; set => _reserved6 = value; }
    public string reserved7 { get => _reserved7; set => _reserved7 = value; }
    public string reserved8 { get => _reserved8; set => _reserved8 = value; }
    public string reserved9 { get => _reserved9; set => _reserved9 = value; }
    public string reserved10 { get => _reserved10; set => _reserved10 = value; }


  }
  /// <summary>
  /// _warehouseName and _variable are public fields that the Warehouse and Variable properties also
  /// wrap. A write through either the field or the property changes the same storage. Both start as
  /// null.
  /// </summary>
  public class templateInfo
  {
    //货位
    public string _warehouseName;
    public string Warehouse { get => _warehouseName; set => _warehouseName = value; }
    //参数1.2
    public string _variable = null;

    public string Variable { get => _variable; set => _variable = value; }

  }







  /// <summary>
  /// Each instance gets a fresh GUID string as ID. Name and Remark start empty, Code starts at 0,
  /// and all three flags start false.
  /// </summary>
  public class RequestOperateInfo
  {
    private string _id = Guid.NewGuid().ToString();
    private string _name = "";
    private int _code = 0;
    private bool _isedit = false;
    private bool _isdelete = false;
    private bool _isagvBehavior = false;
    private string _remark = "";
    private string _reserved1 = "";
    private string _reserved2 = "";
    private string _reserved3 = "";
    private string _reserved4 = "";
    private string _reserved5 = "";
    private string _reserved6 = "";
    private string _reserved7 = "";

    /// <summary>
    /// 编号
    /// </summary>
    public string ID { get => _id; set => _id = value; }

    /// <summary>
    /// 名称
    /// </summary>
    public string Name { get => _name; set => _name = value; }

    /// <summary>
    /// 模板编号
    /// </summary>
    public int Code { get => _code; set => _code = value; }

    /// <summary>
    /// 是否可编辑
    /// </summary>
    public bool isEdit { get => _isedit; set => _isedit = value; }


    /// <summary>
    /// 是否可删除
    /// </summary>
    public bool isDelete { get => _isdelete; set => _isdelete = value; }


    /// <summary>
    /// 是否有小车参与
    /// </summary>
    public bool isAgvBehavior { get => _isagvBehavior; set => _isagvBehavior = value; }
    /// <summary>
    /// 备注
    /// </summary>
    public string Remark { get => _remark; set => _remark = value; }

    /// <summary>
    /// Reserved strings default to empty and are plain pass-throughs.
    /// </summary>
    public string reserved1 { get => _reserved1; set => _reserved1 = value; }
    public string reserved2 { get => _reserved2; set => _reserved2 = value; }
    public string reserved3 { get => _reserved3; set => _reserved3 = value; }
    public string reserved4 { get => _reserved4; set => _reserved4 = value; }
    public string reserved5 { get => _reserved5; set => _reserved5 = value; }
    public string reserved6 { get => _reserved6; set => _reserved6 = value; }
    public string reserved7 { get => _reserved7; set => _reserved7 = value; }
  }







  /// <summary>
  /// DestinationList has no initializer, so it is null until a list is assigned. CarrierType, by
  /// contrast, starts as an empty list, and Name starts as null.
  /// </summary>
  public class RequestOrderInfo
  {
        public List<Destination> DestinationList;

        public string Name { get; set; }
        public string OrderID = "";
    public string TaskID = "";
    public List<int> CarrierType = new List<int>();
    /// <summary>
    /// AgvId defaults to 0, and OrderID and TaskID default to empty strings.
    /// </summary>
    public int AgvId = 0;
    /// <summary>
    /// Both time strings are produced from the local clock when the object is constructed, in the
    /// form yyyy-MM-dd HH:mm:ss. That form is 19 characters on a 24-hour clock with no time zone.
    /// The two are read separately, so they normally match but can differ by a second if the clock
    /// ticks between the two initializers.
    /// </summary>
    public string EarliestStartTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
    public string LatestCompletionTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
  }

  /// <summary>
  /// One entry of an order's destination list. ID, NextID and WareHouseID start null, and
  /// CarrierDestination stays null until assigned. Of the flags, only StepCanRun starts true.
  /// </summary>
  public class Destination
  {
    public string ID;
    public string NextID;
    public CarrierDestination CarrierDestination;
    public string WareHouseID;
    /// <summary>
    /// UserBehavior is an untyped int and defaults to 0.
    /// </summary>
    public int UserBehavior;
    public bool IsLastDestination = false;

    public bool StepCanRun = true;
    public bool AgvIsCanLeave = false;
    public bool RemoveBinding = false;
  }
 /// <summary>
 /// None is 0, so a CarrierDestination whose type is never set reads as None.
 /// </summary>
 public enum ECarrierStepType
  {
    None,
    MoveToStation,
    MoveToVertex,
    PlayMusic,
  }
  /// <summary>
  /// All members are value types, so a new instance has type None and every number at 0.
  /// </summary>
  public class CarrierDestination
  {
    public ECarrierStepType type;
    public int Station;
    public int AgvBehavior;
    public int vertex;
    public int MusicID;
  }


  /// <summary>
  /// Public-field request whose ints all default to 0 and whose TaskId defaults to null.
  /// </summary>
  public class RequestPmsTaskInfo
  {
    public int agvId;
    public string TaskId;
    public int PmsBehavior;
    public int StationId;
    public int VertexId;

  }








  /// <summary>
  /// Each instance gets a fresh GUID string as ID. Every other string, reserved ones included,
  /// starts empty.
  /// </summary>
  public class RequestTaskBookInfo
  {
    private string _id = Guid.NewGuid().ToString();
    private string _name = "";
    private string _taskgroup = "";
    private string _describe = "";
    private string _remark = "";
  private string _reserved1 = "";
    private string _reserved2 = "";
    private string _reserved3 = "";
    private string _reserved4 = "";
    private string _reserved5 = "";
    private string _reserved6 = "";
    private string _reserved7 = "";

    /// <summary>
    /// 编号
    /// </summary>
    public string ID { get => _id; set => _id = value; }
    /// <summary>
    /// 名称
    /// </summary>
    public string Name { get => _name; set => _name = value; }
    /// <summary>
    /// 小车执行分组
    /// </summary>
    public string Taskgroup { get => _taskgroup; set => _taskgroup = value; }
    /// <summary>
    /// 说明
    /// </summary>
    public string Describe { get => _describe; set => _describe = value; }
    /// <summary>
    /// 备注
    /// </summary>
    public string Remark { get => _remark; set => _remark = value; }

    public string reserved1 { get => _reserved1; set => _reserved1 = value; }
    public string reserved2 { get => _reserved2; set => _reserved2 = value; }
    public string reserved3 { get => _reserved3; set => _reserved3 = value; }
    public string reserved4 { get => _reserved4; set => _reserved4 = value; }
    public string reserved5 { get => _reserved5; set => _reserved5 = value; }
    public string reserved6 { get => _reserved6; set => _reserved6 = value; }
    public string reserved7 { get => _reserved7; set => _reserved7 = value; }
  }
  /// <summary>
  /// Every string here starts empty and every int starts at 0. IsAgvBehavior starts true in this
  /// class, while the matching flag in RequestUpdateStep and RequestTemplateInfo starts false.
  /// </summary>
  public class RequestTaskStep
  {
    private string _taskId = "";
    private string _parentTaskId = "";
    private int _stepId = 0;
    private bool _isReleaseAGV = false;
    private int _station = 0;
    private bool _isAGVBehavior = true;
    private int _agvBehavior = 0;
    private int _param1 = 0;
    private int _pmsBehavior = 0;
    private bool _iscancelRely = false;

    public string TaskID { get => _taskId; set => _taskId = value; }
    public string ParentTaskID { get => _parentTaskId; set => _parentTaskId = value; }
    public int StepID { get => _stepId; set => _stepId = value; }
    public bool IsReleaseAGV { get => _isReleaseAGV; set => _isReleaseAGV = value; }
    public int Station { get => _station; set => _station = value; }
    public bool IsAgvBehavior { get => _isAGVBehavior; set => _isAGVBehavior = value; }
    public int AgvBehavior { get => _agvBehavior; set => _agvBehavior = value; }
    public int Param1 { get => _param1; set => _param1 = value; }
    public int PmsBehavior { get => _pmsBehavior; set => _pmsBehavior = value; }
    /// <summary>
    /// IsCancelRely starts false, as does IsReleaseAGV.
    /// </summary>
    public bool IsCancelRely { get => _iscancelRely; set => _iscancelRely = value; }
  }





  /// <summary>
  /// Each instance gets a fresh GUID string as ID. StepId starts at 1, not 0 as in RequestTaskStep.
  /// </summary>
  public class RequestTemplateInfo
  {
    private string _id = Guid.NewGuid().ToString();
    private int _stepId = 1;
    private string _templateName = "";
    private string _subtemplateName = "";
    private string _strName = "";
    private string _opName = "";
    private string _variable = "";
    private string _remark = "";
    /// <summary>
    /// The flag starts false, and OpCode, Station, Vertex, ParamSource and Param1 through Param3
    /// all start at 0.
    /// </summary>
    private bool _isagvBehavior = false;
    private int _opcode = 0;
    private int _station = 0;
    private int _vertex = 0;
    private int _paramsource = 0;
    private int _param1 = 0;
    private int _param2 = 0;
    private int _param3 = 0;
    private string _warehouseId = "";
    /// <summary>
    /// CreateTime has no initializer and reads as DateTime.MinValue until assigned.
    /// </summary>
    private DateTime _createTime;

    private string _reserved1 = "";
    private string _reserved2 = "";
    private string _reserved3 = "";
    private string _reserved4 = "";
    private string _reserved5 = "";
    private string _reserved6 = "";
    private string _reserved7 = "";
    private string _reserved8 = "";
    private string _reserved9 = "";
    private string _reserved10 = "";
    /// <summary>
    /// 编号
    /// </summary>
    public string ID { get => _id; set => _id = value; }

    /// <summary>
    /// 步骤编号
    /// </summary>
    public int StepId { get => _stepId; set => _stepId = value; }

    /// <summary>
    /// 任务名称
    /// </summary>
    public string TemplateName { get => _templateName; set => _templateName = value; }

    /// <summary>
    /// 子任务名称
    /// </summary>
    public string SubtemplateName { get => _subtemplateName; set => _subtemplateName = value; }

    /// <summary>
    /// 步骤描述
    /// </summary>
    public string StrName { get => _strName; set => _strName = value; }
    /// <summary>
    /// 任务描述
    /// </summary>
    public string OpName { get => _opName; set => _opName = value; }

    /// <summary>
    /// 变量
    /// </summary>
    public string Variable { get => _variable; set => _variable = value; }


    /// <summary>
    /// 是否有小车参与
    /// </summary>
    public bool isAgvBehavior { get => _isagvBehavior; set => _isagvBehavior = value; }

    /// <summary>
    /// 作业类型
    /// </summary>
    public int OpCode { get => _opcode; set => _opcode = value; }
    /// <summary>
    /// 站点编号
    /// </summary>
    public int Station { get => _station; set => _station = value; }

    /// <summary>
    /// 顶点编号
    /// </summary>
    public int Vertex { get => _vertex; set => _vertex = value; }

    /// <summary>
    /// 参数来源
    /// </summary>
    public int ParamSource { get => _paramsource; set => _paramsource = value; }
    /// <summary>
    /// AGV操作
    /// </summary>
    public int Param1 { get => _param1; set => _param1 = value; }
    /// <summary>
    /// 参数2
    /// </summary>
    public int Param2 { get => _param2; set => _param2 = value; }

    /// <summary>
    /// 参数3
    /// </summary>
    public int Param3 { get => _param3; set => _param3 = value; }

    /// <summary>
    /// 货位编号
    /// </summary>
    public string WarehouseId { get => _warehouseId; set => _warehouseId = value; }
    /// <summary>
    /// 备注
    /// </summary>
    public string Remark { get => _remark; set => _remark = value; }

    /// <summary>
    /// 创建时间
    /// </summary>
    public DateTime CreateTime { get => _createTime; set => _createTime = value; }
    /// <summary>
    /// The ten reserved strings start empty and are plain pass-throughs.
    /// </summary>
    public string reserved1 { get => _reserved1; set => _reserved1 = value; }
    public string reserved2 { get => _reserved2; set => _reserved2 = value; }
    public string reserved3 { get => _reserved3; set => _reserved3 = value; }
    public string reserved4 { get => _reserved4; set => _reserved4 = value; }
    public string reserved5 { get => _reserved5; set => _reserved5 = value; }
    public string reserved6 { get => _reserved6; set => _reserved6 = value; }
    public string reserved7 { get => _reserved7; set => _reserved7 = value; }
    public string reserved8 { get => _reserved8; set => _reserved8 = value; }
    public string reserved9 { get => _reserved9; set => _reserved9 = value; }
    public string reserved10 { get => _reserved10; set => _reserved10 = value; }
  }
  /// <summary>
  /// Step update carried as public fields. Strings start empty, numbers start at 0, and
  /// IsAgvBehavior starts false.
  /// </summary>
  public class RequestUpdateStep
  {
    public string TaskId = "";
    public int StepId = 0;
    public string WarehouseId = "";
    public int AgvBehavior = 0;
    public int Param1 = 0;
    public int Param2 = 0;
    public int Param3 = 0;
    public int PmsBehavior = 0;
    public bool IsAgvBehavior = false;
  }






  /// <summary>
  /// Each instance gets a fresh GUID string as ID. The three params start at 0 and every string
  /// starts empty.
  /// </summary>
  public class RequestWarehouseGroupInfo
  {
    private string _id = Guid.NewGuid().ToString();
    private string _warehousetype = "";
    private string _operationname = "";
    private int _param1 = 0;
    private int _param2 = 0;
    private int _param3 = 0;
    private string _groupid = "";
    private string _remark = "";
    private string _reserved1 = "";
    private string _reserved2 = "";
    private string _reserved3 = "";
    private string _reserved4 = "";
    private string _reserved5 = "";
    private string _reserved6 = "";
    private string _reserved7 = "";

    /// <summary>
    /// 编号
    /// </summary>
    public string ID { get => _id; set => _id = value; }
    /// <summary>
    /// 货位类型
    /// </summary>
    public string WareHouseType { get => _warehousetype; set => _warehousetype = value; }

    /// <summary>
    /// 操作类型
    /// </summary>
    public string OperationName { get => _operationname; set => _operationname = value; }

    /// <summary>
    /// 参数1
    /// </summary>
    public int Param1 { get => _param1; set => _param1 = value; }
    /// <summary>
    /// 参数2
    /// </summary>
    public int Param2 { get => _param2; set => _param2 = value; }
    /// <summary>
    /// 参数3
    /// </summary>
    public int Param3 { get => _param3; set => _param3 = value; }
    /// <summary>
    /// 组编号
    /// </summary>
    public string GroupId { get => _groupid; set => _groupid = value; }
    /// <summary>
    /// 备注
    /// </summary>
    public string Remark { get => _remark; set => _remark = value; }
    /// <summary>
    /// The reserved strings start empty and are plain pass-throughs.
    /// </summary>
    public string reserved1 { get => _reserved1; set => _reserved1 = value; }
    public string reserved2 { get => _reserved2; set => _reserved2 = value; }
    public string reserved3 { get => _reserved3; set => _reserved3 = value; }
    public string reserved4 { get => _reserved4; set => _reserved4 = value; }
    public string reserved5 { get => _reserved5; set => _reserved5 = value; }
    public string reserved6 { get => _reserved6; set => _reserved6 = value; }
    public string reserved7 { get => _reserved7; set => _reserved7 = value; }
  }
  /// <summary>
  /// Unlike the group and template classes, no ID is generated here. WareHouseID starts as an empty
  /// string, so the identity must be assigned.
  /// </summary>
  public class RequestWarehouseInfo
  {
    private string _warehouseid = "";
    private string _warehousename = "";
    private string _warehousestatus = "";

    private string _groupid = "";

    /// <summary>
    /// StationID and the three relation station ids all start at 0.
    /// </summary>
    private int _stationid = 0;
    private int _relationstationid1 = 0;
    private int _relationstationid2 = 0;
    private int _relationstationid3 = 0;
    private string _regionid = "";
    private string _materialid = "";
    /// <summary>
    /// UpdateTime is nullable and starts null, so an unset time is distinct from DateTime.MinValue.
    /// </summary>
    private DateTime? _updatetime = null;
    private string _reserved1 = "";
    private string _reserved2 = "";
    private string _reserved3 = "";
    private string _reserved4 = "";
    private string _reserved5 = "";
    private string _reserved6 = "";
    private string _reserved7 = "";
    private string _reserved8 = "";
    private string _reserved9 = "";
    private string _reserved10 = "";
    private string _warehousetype = "";
    /// <summary>
    /// WareHouseID has no summary but is the identifier string for the record.
    /// </summary>
    public string WareHouseID { get => _warehouseid; set => _warehouseid = value; }

    /// <summary>
    /// 名称
    /// </summary>
    public string WareHouseName { get => _warehousename; set => _warehousename = value; }
    /// <summary>
    /// 状态
    /// </summary>
    public string WareHouseStatus { get => _warehousestatus; set => _warehousestatus = value; }

    public string GroupId { get => _groupid; set => _groupid = value; }
    /// <summary>
    /// 站点编号
    /// </summary>
    public int StationID { get => _stationid; set => _stationid = value; }
    /// <summary>
    /// 关系站点1
    /// </summary>
    public int RelationStationID1 { get => _relationstationid1; set => _relationstationid1 = value; }
    /// <summary>
    /// 关系站点2
    /// </summary>
    public int RelationStationID2 { get => _relationstationid2; set => _relationstationid2 = value; }
    /// <summary>
    /// 关系站点3
    /// </summary>
    public int RelationStationID3 { get => _relationstationid3; set => _relationstationid3 = value; }
    /// <summary>
    /// 所属区域
    /// </summary>
    public string RegionID { get => _regionid; set => _regionid = value; }
    /// <summary>
    /// 放置物料
    /// </summary>
    public string MaterialID { get => _materialid; set => _materialid = value; }

    public DateTime? UpdateTime { get => _updatetime; set => _updatetime = value; }

    /// <summary>
    /// The ten reserved strings start empty and are plain pass-throughs.
    /// </summary>
    public string reserved1 { get => _reserved1; set => _reserved1 = value; }
    public string reserved2 { get => _reserved2; set => _reserved2 = value; }
    public string reserved3 { get => _reserved3; set => _reserved3 = value; }
    public string reserved4 { get => _reserved4; set => _reserved4 = value; }
    public string reserved5 { get => _reserved5; set => _reserved5 = value; }
    public string reserved6 { get => _reserved6; set => _reserved6 = value; }
    public string reserved7 { get => _reserved7; set => _reserved7 = value; }
    public string reserved8 { get => _reserved8; set => _reserved8 = value; }
    public string reserved9 { get => _reserved9; set => _reserved9 = value; }
    public string reserved10 { get => _reserved10; set => _reserved10 = value; }

    /// <summary>
    /// WarehouseType here is spelled with a lowercase h, while RequestWarehouseGroupInfo spells the
    /// matching member WareHouseType. Any mapping by name must use each class's own spelling.
    /// </summary>
    public string WarehouseType { get => _warehousetype; set => _warehousetype = value; }
  }

  /// <summary>
  /// Result envelope made only of public fields with no initializers. A new instance has resCode 0,
  /// and BizCode, resData, resMsg and ResTime are null.
  /// </summary>
  public class Result
  {
    public string BizCode;
    public int resCode;
    public string resData;
    public string resMsg;
    public string ResTime;
  }

  /// <summary>
  /// The list starts empty rather than null, so adding entries needs no prior allocation.
  /// </summary>
  public class ResultCarrierInfo
  {
    public List<ResultAgvData> ResultAgvDataList = new List<ResultAgvData>();
  }
  /// <summary>
  /// Per-AGV report. MaterialIDList and AlarmList have no initializer and are null until assigned,
  /// unlike the initialized list in ResultCarrierInfo.
  /// </summary>
  public class ResultAgvData
  {
    public int AgvID;
    /// <summary>
    /// Status is held as an int, while the note lists its states by name.
    /// </summary>
    public int Status;//MOVING	小车移动中	LOADING	装车中	UNLOADING	卸车中	WORKING	作业中
    public string OrderID;
    /// <summary>
    /// The movement coordinates are float, whereas GraphOffset below is double.
    /// </summary>
    public float MovementX;
    public float MovementY;
    public bool TrafficBlocked;
    /// <summary>
    /// BatteryLevel, GraphVertex, GraphEdge and CarrierType default to 0, and TrafficBlocked and
    /// Online default to false.
    /// </summary>
    public int BatteryLevel;
    public int GraphVertex;
    public int GraphEdge;
    public double GraphOffset;
    public bool Online;
    public int CarrierType;
    public List<String> MaterialIDList;
    public List<Alarm> AlarmList;

  }
  /// <summary>
  /// All alarm numbers default to 0, and startTime defaults to DateTime.MinValue until assigned.
  /// </summary>
  public class Alarm
  {
    public int alarmId;//告警编号,定义参考web系统告警模块
    public int alarmLevel;//告警级别
    public int alarmParam1;
    public int alarmParam2;
    public int alarmParam3;
    public int alarmParam4;
    public int alarmParam5;
    public int alarmParam6;//	告警6
    public System.DateTime startTime;//	开始时间

  }

  /// <summary>
  /// Members take their positions as values: None 0, Add 1, Start 2, Finish 3, Exception 4,
  /// Cancelled 5.
  /// </summary>
  public enum EOrderState
  {
    None,
    Add,
    Start,
    Finish,
    Exception,
    Cancelled
  }
  /// <summary>
  /// Values are None 0, Add 1, Exception 2 and Cancel 3. A RequestMidTaskInfo whose Status is never
  /// set reads as None.
  /// </summary>
  public enum EMidTaskState
  {
    None,
    Add,//添加任务
    Exception,//执行小车定义的动作失败,定义的动作为取消
    Cancel,//取消
  }
  /// <summary>
  /// Generic web reply. The constructor sets code to ResponseCode.Default (9999), so a reply never
  /// filled in is distinguishable from Success (20000). data and message start null.
  /// </summary>
  public class WebMgrResponse
  {
    public WebMgrResponse()
    {
      this.code = (int)ResponseCode.Default;
    }


    public int code { get; set; }
    /// <summary>
    /// data is typed as Object, so any payload can be attached and consumers must cast it.
    /// </summary>
    public Object data { get; set; }
    public string message { get; set; }
  }
  /// <summary>
  /// The success and failure codes sit in one block, 20000 to 20003, and Default (9999) lies
  /// outside that block.
  /// </summary>
  public enum ResponseCode
  {
    Default = 9999,
    Success = 20000,
    AddFailed = 20001,
    UpdateFailed = 20002,
    DeleteFailed = 20003
  }
  /// <summary>
  /// Numbering starts at 1, so an ETemplate variable left at its default holds 0, which matches no
  /// named member.
  /// </summary>
  public enum ETemplate
  {
    Move = 1,
    Operate = 2,
    Play = 3,
    Wait = 4
  }
  /// <summary>
  /// Successed is 0, so an EResultCode left at its default, or an int 0 cast to this type, equals
  /// Successed.
  /// </summary>
  public enum EResultCode
  {
    Successed = 0,
    Failed = 1,
    ParameterError = 2
  }
}
