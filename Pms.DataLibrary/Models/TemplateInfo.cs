/*
 * Carries one step of a named template as a flat set of values. These are its template and
 * subtemplate names, step number, operation name and code, target station and vertex, parameter
 * source, three integer parameters, warehouse, remark, creation time and ten spare strings. The
 * class is a pure data holder whose properties store and return their fields unchanged.
 * ITemplateInfo, IOperateInfo, ITaskBookInfo and IWarehouseInfo pass single instances or lists of
 * these objects to the data layer. The field defaults here are therefore what a freshly built step
 * carries before any of those calls fill it.
 */
using System;
namespace Pms.DataLibrary.Models {
    /// <summary>
    /// TemplateInfo:实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    public class TemplateInfo {
        /// <summary>
        /// Each instance gets its own GUID string as ID, independent of the template name it
        /// belongs to.
        /// </summary>
        private string _id = System.Guid.NewGuid().ToString();
        /// <summary>
        /// StepId starts at 1, not 0 as CarrierTask.StepID does, so a new template step already
        /// numbers itself as step 1.
        /// </summary>
        private int _stepId = 1;
        private string _templateName = "";
        private string _subtemplateName = "";
        private string _strName = "";
        /// <summary>
        /// OpName is free text with an empty default, and the class does not check it against the
        /// EOpName codes or any operation record.
        /// </summary>
        private string _opName = "";
        private string _variable = "";
        private string _remark = "";
        /// <summary>
        /// isAgvBehavior defaults to false, and toggling it does not clear OpCode, Station or
        /// Vertex, so both kinds of values can be present at once.
        /// </summary>
        private bool _isagvBehavior = false;
        private int _opcode = 0;
        private int _station = 0;
        private int _vertex = 0;
        /// <summary>
        /// ParamSource defaults to 0, which is neither of the two values 1 and 2 listed on its
        /// property. A caller must set it explicitly before the parameter source can be told apart.
        /// </summary>
        private int _paramsource = 0;
        /// <summary>
        /// Param1 to Param3 default to 0 and are stored without any range check, whatever
        /// ParamSource says.
        /// </summary>
        private int _param1 = 0;
        private int _param2 = 0;
        private int _param3 = 0;
        /// <summary>
        /// WarehouseId is a string with an empty default, the same type as the warehouse IDs in
        /// WarehouseInfo and CarrierTask.
        /// </summary>
        private string _warehouseId = "";//新增仓库ID
        /// <summary>
        /// CreateTime has no initialiser and is not nullable, so it reads DateTime.MinValue until
        /// assigned, unlike WarehouseInfo.UpdateTime, which can be null.
        /// </summary>
        private DateTime _createTime;

        /// <summary>
        /// The ten reserved strings start empty rather than null, and nothing in the class reads
        /// them.
        /// </summary>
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
        /// ID
        /// </summary>
        public string ID {
            set { _id = value; }
            get { return _id; }
        }
        /// <summary>
        /// 步骤ID
        /// </summary>
        public int StepId {
            set { _stepId = value; }
            get { return _stepId; }
        }
        /// <summary>
        /// 模板名
        /// </summary>
        public string TemplateName {
            set { _templateName = value; }
            get { return _templateName; }
        }
        /// <summary>
        /// 子模板名
        /// </summary>
        public string SubtemplateName {
            set { _subtemplateName = value; }
            get { return _subtemplateName; }
        }
        /// <summary>
        /// 步骤名
        /// </summary>
        public string StrName {
            set { _strName = value; }
            get { return _strName; }
        }
        /// <summary>
        /// 操作名
        /// </summary>
        public string OpName {
            set { _opName = value; }
            get { return _opName; }
        }
        /// <summary>
        /// 模板变量（任务参数绑定）
        /// </summary>
        public string Variable {
            set { _variable = value; }
            get { return _variable; }
        }
        /// <summary>
        /// 是否Agv动作（AGV动作直接传，非Agv动作需查询OperateInfo表，将其OpCode、Station、Vertex等参数传入）
        /// </summary>
        public bool isAgvBehavior {
            set { _isagvBehavior = value; }
            get { return _isagvBehavior; }
        }
        /// <summary>
        /// OpCode
        /// </summary>
        public int OpCode {
            set { _opcode = value; }
            get { return _opcode; }
        }
        /// <summary>
        /// Station 
        /// </summary>
        public int Station {
            set { _station = value; }
            get { return _station; }
        }
        /// <summary>
        /// Vertex
        /// </summary>
        public int Vertex {
            set { _vertex = value; }
            get { return _vertex; }
        }
        /// <summary>
        /// 参数来源(1-模板参数；2-任务参数)
        /// </summary>
        public int ParamSource {
            set { _paramsource = value; }
            get { return _paramsource; }
        }
        /// <summary>
        /// 操作参数1
        /// </summary>
        public int Param1 {
            set { _param1 = value; }
            get { return _param1; }
        }
        /// <summary>
        /// 操作参数2
        /// </summary>
        public int Param2 {
            set { _param2 = value; }
            get { return _param2; }
        }
        /// <summary>
        /// 操作参数3
        /// </summary>
        public int Param3 {
            set { _param3 = value; }
            get { return _param3; }
        }
        /// <summary>
        /// 仓库ID
        /// </summary>
        public string WarehouseId {
            set { _warehouseId = value; }
            get { return _warehouseId; }
        }
        /// <summary>
        /// 备注
        /// </summary>
        public string Remark {
            set { _remark = value; }
            get { return _remark; }
        }

        public DateTime CreateTime {
            set { _createTime = value; }
            get { return _createTime; }
        }

        /// <summary>
        /// 预留字段1
        /// </summary>
        public string reserved1 {
            set { _reserved1 = value; }
            get { return _reserved1; }
        }
        /// <summary>
        /// 预留字段2
        /// </summary>
        public string reserved2 {
            set { _reserved2 = value; }
            get { return _reserved2; }
        }
        /// <summary>
        /// 预留字段3
        /// </summary>
        public string reserved3 {
            set { _reserved3 = value; }
            get { return _reserved3; }
        }
        /// <summary>
        /// 预留字段4
        /// </summary>
        public string reserved4 {
            set { _reserved4 = value; }
            get { return _reserved4; }
        }
        /// <summary>
        /// 预留字段5
        /// </summary>
        public string reserved5 {
            set { _reserved5 = value; }
            get { return _reserved5; }
        }
        /// <summary>
        /// 预留字段6
        /// </summary>
        public string reserved6 {
            set { _reserved6 = value; }
            get { return _reserved6; }
        }
        /// <summary>
        /// 预留字段7
        /// </summary>
        public string reserved7 {
            set { _reserved7 = value; }
            get { return _reserved7; }
        }
        /// <summary>
        /// 预留字段8
        /// </summary>
        public string reserved8 {
            set { _reserved8 = value; }
            get { return _reserved8; }
        }
        /// <summary>
        /// 预留字段9
        /// </summary>
        public string reserved9 {
            set { _reserved9 = value; }
            get { return _reserved9; }
        }
        /// <summary>
        /// 预留字段10
        /// </summary>
        public string reserved10 {
            set { _reserved10 = value; }
            get { return _reserved10; }
        }
    }
}
