/*
 * Describes one task-book entry: a GUID ID, name, group, description and remark, plus seven
 * reserved strings. Every string except the ID starts empty. The properties copy values in and out
 * with no checks.
 */
namespace Pms.DataLibrary.Models
{
    using System;
    using System.Data.SqlClient;

    /// <summary>
    /// 任务簿
    /// </summary>
    public class TaskBookInfo
    {
        /// <summary>
        /// A new GUID string is made for each instance. The ID setter replaces it.
        /// </summary>
        private string _id = Guid.NewGuid().ToString();
        private string _name = "";
        /// <summary>
        /// The group is free text and empty by default. Nothing here restricts its values.
        /// </summary>
        private string _taskgroup = "";
        /// <summary>
        /// Describe and Remark are separate text fields, and both start empty.
        /// </summary>
        private string _describe = "";
        private string _remark = "";
        /// <summary>
        /// The seven reserved strings start empty. This class does not interpret them.
        /// </summary>
        private string _reserved1 = "";
        private string _reserved2 = "";
        private string _reserved3 = "";
        private string _reserved4 = "";
        private string _reserved5 = "";
        private string _reserved6 = "";
        private string _reserved7 = "";
         /// <summary>
        /// ID
        /// </summary>
        public string ID
        {
            get { return _id; }
            set { _id = value; }
        }
        /// <summary>
        /// 名称
        /// </summary>
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }
        /// <summary>
        /// 任务分组
        /// </summary>
        public string Taskgroup
        {
            get { return _taskgroup; }
            set { _taskgroup = value; }
        }
        /// <summary>
        /// 详细描述
        /// </summary>
        public string Describe
        {
            get { return _describe; }
            set { _describe = value; }
        }
        /// <summary>
        /// 备注
        /// </summary>
        public string Remark
        {
            get { return _remark; }
            set { _remark = value; }
        }
        /// <summary>
        /// 预留字段1
        /// </summary>
        public string reserved1
        {
            get { return _reserved1; }
            set { _reserved1 = value; }
        }
        /// <summary>
        /// 预留字段2
        /// </summary>
        public string reserved2
        {
            get { return _reserved2; }
            set { _reserved2 = value; }
        }
        /// <summary>
        /// 预留字段3
        /// </summary>
        public string reserved3
        {
            get { return _reserved3; }
            set { _reserved3 = value; }
        }
        /// <summary>
        /// 预留字段4
        /// </summary>
        public string reserved4
        {
            get { return _reserved4; }
            set { _reserved4 = value; }
        }
        /// <summary>
        /// 预留字段5
        /// </summary>
        public string reserved5
        {
            get { return _reserved5; }
            set { _reserved5 = value; }
        }
        /// <summary>
        /// 预留字段6
        /// </summary>
        public string reserved6
        {
            get { return _reserved6; }
            set { _reserved6 = value; }
        }
        /// <summary>
        /// 预留字段7
        /// </summary>
        public string reserved7
        {
            get { return _reserved7; }
            set { _reserved7 = value; }
        }
    }
}
