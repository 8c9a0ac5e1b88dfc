/*
 * Holds one transfer-task record as a mutable object with a default for each field. Each property
 * reads or writes its field directly and does no checks. A new instance gets a fresh GUID string
 * as its ID, so two instances have different IDs unless a caller assigns one. OrderId is the only
 * string field with no initializer, so it starts as null; the other strings start empty, and
 * AgvType starts as "0".
 */
namespace Pms.DataLibrary.Models
{
    using System;
    using System.Data.SqlClient;

    /// <summary>
    /// 中转任务表
    /// </summary>
    public class MidTaskInfo
    {
        /// <summary>
        /// The GUID is made once per instance, when the field initializer runs. Assigning ID
        /// replaces it.
        /// </summary>
        private string _Id = Guid.NewGuid().ToString();
        /// <summary>
        /// There is no initializer, so OrderId stays null until it is set. Code that compares,
        /// trims or concatenates it must allow for null.
        /// </summary>
        private string _orderId;
        private string _taskId = "";
        private string _parenttaskId = "" ;
        private string _templateName = "";
        /// <summary>
        /// No default is given, so Status starts at the zero value of EMidTaskState. The setter
        /// also accepts numbers that are not defined in the enum.
        /// </summary>
        private EMidTaskState _status;
        private string _parameters = "";
        private int _priority = 0;
        /// <summary>
        /// Priority and AgvId both start at 0.
        /// </summary>
        private int _agvId =  0;
        /// <summary>
        /// AgvType is stored as text, not as a number, and defaults to the string "0" rather than
        /// to empty.
        /// </summary>
        private string _agvtype = "0";
        /// <summary>
        /// If nothing assigns it, CreateTime stays DateTime.MinValue (the default of DateTime), not
        /// the time the object was built.
        /// </summary>
        private DateTime _createTime;
        /// <summary>
        /// The ten reserved strings start empty. This class gives them no meaning.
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


        public string ID
        {
            get { return _Id; }
            set { _Id = value; }
        }
        public string OrderId
        {
            get { return _orderId; }
            set { _orderId = value; }
        }
        public string TaskId
        {
            get { return _taskId; }
            set { _taskId = value; }
        }
        public string ParentTaskId
        {
            get { return _parenttaskId; }
            set { _parenttaskId = value; }
        }
        public string TemplateName
        {
            get { return _templateName; }
            set { _templateName = value; }
        }
        public EMidTaskState Status
        {
            get { return _status; }
            set { _status = value; }
        }
        public string Parameters
        {
            get { return _parameters; }
            set { _parameters = value; }
        }
        public int Priority
        {
            get { return _priority; }
            set { _priority = value; }
        }
        public int AgvId
        {
            get { return _agvId; }
            set { _agvId = value; }
        }
        public string AgvType
        {
            get { return _agvtype; }
            set { _agvtype = value; }
        }
        public DateTime CreateTime
        {
            get { return _createTime; }
            set { _createTime = value; }
        }
        public string reserved1
        {
            get { return _reserved1; }
            set { _reserved1 = value; }
        }
        public string reserved2
        {
            get { return _reserved2; }
            set { _reserved2 = value; }
        }
        public string reserved3
        {
            get { return _reserved3; }
            set { _reserved3 = value; }
        }
        public string reserved4
        {
            get { return _reserved4; }
            set { _reserved4 = value; }
        }
        public string reserved5
        {
            get { return _reserved5; }
            set { _reserved5 = value; }
        }
        public string reserved6
        {
            get { return _reserved6; }
            set { _reserved6 = value; }
        }
        public string reserved7
        {
            get { return _reserved7; }
            set { _reserved7 = value; }
        }
        public string reserved8
        {
            get { return _reserved8; }
            set { _reserved8 = value; }
        }
        public string reserved9
        {
            get { return _reserved9; }
            set { _reserved9 = value; }
        }
        public string reserved10
        {
            get { return _reserved10; }
            set { _reserved10 = value; }
        }
    }
}
