/*
 * Describes one operation entry: a GUID-string ID, a name, an integer code, three yes/no flags, a
 * remark and seven reserved strings. Every field has an initializer, so a new instance has no null
 * strings, a code of 0 and all flags false. The properties pass values straight through with no
 * validation, so this class does not make Code or Name unique.
 */
namespace Pms.DataLibrary.Models
{
    using Newtonsoft.Json;
    using System;
    using System.Data.SqlClient;

    /// <summary>
    /// 操作功能
    /// </summary>
    public class OperateInfo
    {
        /// <summary>
        /// Each instance gets a new GUID string. The ID setter replaces it.
        /// </summary>
        private string _id = Guid.NewGuid().ToString();
        private string _name = "";
        /// <summary>
        /// Code defaults to 0. A new instance therefore cannot be told apart from one whose code
        /// was set to 0 on purpose.
        /// </summary>
        private int _code = 0;
        /// <summary>
        /// All three flags start false. Until they are set, a new operation is not editable, not
        /// deletable and not marked as AGV behavior.
        /// </summary>
        private bool _isedit = false;
        private bool _isdelete = false;
        private bool _isagvBehavior = false;
        /// <summary>
        /// Remark starts empty, not null.
        /// </summary>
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
        /// 操作名称
        /// </summary>
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }
        /// <summary>
        /// 操作编号
        /// </summary>
        public int Code
        {
            get { return _code; }
            set { _code = value; }
        }
        /// <summary>
        /// 是否可编辑
        /// </summary>
        public bool isEdit
        {
            get { return _isedit; }
            set { _isedit = value; }
        }
        /// <summary>
        /// 是否可删除
        /// </summary>
        public bool isDelete
        {
            get { return _isdelete; }
            set { _isdelete = value; }
        }
        /// <summary>
        /// 是否属于AGV行为
        /// </summary>
        public bool isAgvBehavior
        {
            get { return _isagvBehavior; }
            set { _isagvBehavior = value; }
        }
        /// <summary>
        /// 操作备注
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
