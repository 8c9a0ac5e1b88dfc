/*
 * Describes one warehouse type record. It holds a generated ID, the type name, the last operation
 * name with three integer parameters, the group the type maps to, a remark and seven spare
 * strings. It is marked [Serializable], so .NET serialization can write its fields.
 * IWarehouseGroupInfo adds, updates and deletes these objects singly, in lists, by type or by
 * group.
 */
using System;
namespace Pms.DataLibrary.Models {
    /// <summary>
    /// 仓库类型信息
    /// </summary>
    [Serializable]
    public class WarehouseGroupInfo {
        #region Member variables
        /// <summary>
        /// ID is a fresh GUID string per instance, while IWarehouseGroupInfo.Exists and
        /// DeleteByType take the warehouse type. Nothing in this class stops two instances with
        /// different IDs from sharing one type.
        /// </summary>
        private string _id = System.Guid.NewGuid().ToString();            //ID
        private string _warehousetype = "";         //仓库类型
        /// <summary>
        /// Holds an operation name as free text, starting empty, with no link to any operation
        /// record enforced here.
        /// </summary>
        private string _operationname = "";         //最后操作名
        /// <summary>
        /// Param1 to Param3 default to 0 and are stored as given, with no range check.
        /// </summary>
        private int _param1 = 0;                    //参数1
        private int _param2 = 0;                    //参数2
        private int _param3 = 0;                    //参数3
        /// <summary>
        /// GroupId is a string, the same type as WarehouseInfo.GroupId, and starts empty until a
        /// group is assigned.
        /// </summary>
        private string _groupid = "";               //仓库类型对应的仓库组
        private string _remark = "";               //备注
        /// <summary>
        /// Only seven reserved strings exist here, against ten in WarehouseInfo and TemplateInfo.
        /// All start empty, and the class uses none of them.
        /// </summary>
        private string _reserved1 = "";             //预留字段1
        private string _reserved2 = "";             //预留字段2
        private string _reserved3 = "";             //预留字段3
        private string _reserved4 = "";             //预留字段4
        private string _reserved5 = "";             //预留字段5
        private string _reserved6 = "";             //预留字段6
        private string _reserved7 = "";             //预留字段7
        #endregion Member variables

        #region Properties

        /// <summary>
        /// ID
        /// </summary>
        public string ID {
            get { return _id; }
            set { _id = value; }
        }
        /// <summary>
        /// WareHouseType
        /// </summary>
        public string WareHouseType {
            get { return _warehousetype; }
            set { _warehousetype = value; }
        }
        /// <summary>
        /// OperationName
        /// </summary>
        public string OperationName {
            get { return _operationname; }
            set { _operationname = value; }
        }
        /// <summary>
        /// Param1
        /// </summary>
        public int Param1 {
            get { return _param1; }
            set { _param1 = value; }
        }
        /// <summary>
        /// Param2
        /// </summary>
        public int Param2 {
            get { return _param2; }
            set { _param2 = value; }
        }
        /// <summary>
        /// Param3
        /// </summary>
        public int Param3 {
            get { return _param3; }
            set { _param3 = value; }
        }
        /// <summary>
        /// GroupId
        /// </summary>
        public string GroupId {
            get { return _groupid; }
            set { _groupid = value; }
        }
        /// <summary>
        /// 备注
        /// </summary>
        public string Remark {
            get { return _remark; }
            set { _remark = value; }
        }

        /// <summary>
        /// reserved1
        /// </summary>
        public string reserved1 {
            get { return _reserved1; }
            set { _reserved1 = value; }
        }
        /// <summary>
        /// reserved2
        /// </summary>
        public string reserved2 {
            get { return _reserved2; }
            set { _reserved2 = value; }
        }
        /// <summary>
        /// reserved3
        /// </summary>
        public string reserved3 {
            get { return _reserved3; }
            set { _reserved3 = value; }
        }
        /// <summary>
        /// reserved4
        /// </summary>
        public string reserved4 {
            get { return _reserved4; }
            set { _reserved4 = value; }
        }
        /// <summary>
        /// reserved5
        /// </summary>
        public string reserved5 {
            get { return _reserved5; }
            set { _reserved5 = value; }
        }
        /// <summary>
        /// reserved6
        /// </summary>
        public string reserved6 {
            get { return _reserved6; }
            set { _reserved6 = value; }
        }
        /// <summary>
        /// reserved7
        /// </summary>
        public string reserved7 {
            get { return _reserved7; }
            set { _reserved7 = value; }
        }

        #endregion Properties

    }
}
