using System.Collections.Generic;
using System.Data;
using Pms.DataLibrary.Models;

namespace Pms.DataLibrary.IDAL {
    /// <summary>
    /// 仓库操作接口
    /// </summary>
    public interface IWarehouseInfo {
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        bool Exists( string warehouseID );

        /// <summary>
        /// Takes a single WarehouseInfo despite the parameter name.
        /// </summary>
        bool Add( WarehouseInfo modelList );
        /// <summary>
        /// 更新一条数据
        /// </summary>
        bool Update( WarehouseInfo model );


        /// <summary>
        /// 原子操作 -- 根据仓库删除两个表的相应数据
        /// </summary>
        bool DeleteBoth( string warehouseID, List<TemplateInfo> templateList );

        /// <summary>
        /// Lookup by warehouse ID.
        /// </summary>
        WarehouseInfo GetModel( string WareHouseID );

        /// <summary>
        /// Finds the warehouse by its station number.
        /// </summary>
        WarehouseInfo GetModelByStation( int StationID );

        /// <summary>
        /// Maps one DataSet row to a WarehouseInfo.
        /// </summary>
        WarehouseInfo DataRowToModel( DataRow row );

        /// <summary>
        /// 获得数据列表
        /// </summary>
        DataSet GetList( string strWhere );

        /// <summary>
        /// 获得仓库数目
        /// </summary>
        int GetRecordCount( string strWhere );
        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        DataSet GetListByPage( string strWhere, string orderby, int startIndex, int endIndex );
    }
}
