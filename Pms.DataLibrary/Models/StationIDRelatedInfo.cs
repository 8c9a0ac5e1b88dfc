/*
 * Maps one station number to up to three related station numbers, each paired with a vertex
 * number, and adds a remark and ten reserved strings. The class is marked Serializable, so
 * serializers that honor SerializableAttribute include every private field shown. All integers
 * start at 0 and all strings start empty. Nothing checks that the three pairs are filled in order
 * or that their values are distinct.
 */
namespace Pms.DataLibrary.Models
{
    using System;
    using System.Data.SqlClient;

    /// <summary>
    /// 点位ID与小车地图ID关联
    /// </summary>
    [Serializable]
    public class StationIDRelatedInfo
    {
        /// <summary>
        /// StationID defaults to 0. This class gives 0 no special meaning.
        /// </summary>
        private int _stationid = 0;
        /// <summary>
        /// Each RelatedStationIDn goes with the RelatedVertexn of the same number. A pair that is
        /// not used stays at 0 and 0.
        /// </summary>
        private int _relatedstationid1 =  0;
        private int _relatedvertex1=  0;
        private int _relatedstationid2=  0;
        private int _relatedvertex2=  0;
        private int _relatedstationid3=  0;
        private int _relatedvertex3=  0;
        /// <summary>
        /// Remark starts empty, not null.
        /// </summary>
        private string _remark = "";
        /// <summary>
        /// The ten reserved strings start empty. This class does not interpret them.
        /// </summary>
        private string _reserved1 = "";
        private string _reserved2 = "";
        private string _reserved3 = "";
        private string _reserved4 = "";
        private string _reserved5 = "";
        private string _reserved6 = "";
        private string _reserved7 = "";
        private string _reserved8 ="";
        private string _reserved9 = "";
        private string _reserved10 = "";
        /// <summary>
        /// PMS点位ID
        /// </summary>
        public int StationID { get { return _stationid; } set { _stationid = value; } }
        /// <summary>
        /// AGV点位ID
        /// </summary>
        public int RelatedStationID1{get{return _relatedstationid1;}set{_relatedstationid1 = value;}}
        /// <summary>
        /// 该点第2个车体坐标
        /// </summary>
        public int RelatedVertex1{get{return _relatedvertex1;}set{_relatedvertex1 = value;}}
        /// <summary>
        /// This is the second related station number, paired with RelatedVertex2. It starts at 0.
        /// </summary>
        public int RelatedStationID2 { get { return _relatedstationid2; } set { _relatedstationid2 = value; } }
        /// <summary>
        /// 该点第3个车体坐标
        /// </summary>
        public int RelatedVertex2 { get { return _relatedvertex2; } set { _relatedvertex2 = value; } }
        /// <summary>
        /// This is the third related station number, paired with RelatedVertex3. It starts at 0.
        /// </summary>
        public int RelatedStationID3 { get { return _relatedstationid3; } set { _relatedstationid3 = value; } }
        /// <summary>
        /// 该点第4个车体坐标
        /// </summary>
        public int RelatedVertex3 { get { return _relatedvertex3; } set { _relatedvertex3 = value; } }
        /// <summary>
        /// 备注
        /// </summary>
        public string Remark { get { return _remark; } set { _remark = value; } }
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
        public string reserved8 { get { return _reserved8; } set { _reserved8 = value; } }
        /// <summary>
        /// 预留字段9
        /// </summary>
        public string reserved9 { get { return _reserved9; } set { _reserved9 = value; } }
        /// <summary>
        /// 预留字段10
        /// </summary>
        public string reserved10 { get { return _reserved10; } set { _reserved10 = value; } }
    }
}
