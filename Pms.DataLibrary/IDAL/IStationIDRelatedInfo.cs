using System.Data;
using Pms.DataLibrary.Models;

namespace Pms.DataLibrary.IDAL {
    /// <summary>
    /// 站号相关接口
    /// </summary>
    public interface IStationIDRelatedInfo {
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        bool Exists( string ID );
        /// <summary>
        /// 增加一条数据
        /// </summary>
        bool Add( StationIDRelatedInfo model );
        /// <summary>
        /// 更新一条数据
        /// </summary>
        bool Update( StationIDRelatedInfo model );
        /// <summary>
        /// 删除一条数据
        /// </summary>
        bool Delete( string ID );

        /// <summary>
        /// Lookup by the record's row ID.
        /// </summary>
        StationIDRelatedInfo GetModel( string ID );


        /// <summary>
        /// Maps one DataSet row to a StationIDRelatedInfo.
        /// </summary>
        StationIDRelatedInfo DataRowToModel( DataRow row );

        /// <summary>
        /// 获得数据列表
        /// </summary>
        DataSet GetList( string strWhere );

        /// <summary>
        /// 获得数目
        /// </summary>
        int GetRecordCount( string strWhere );
        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        DataSet GetListByPage( string strWhere, string orderby, int startIndex, int endIndex );
    }
}
