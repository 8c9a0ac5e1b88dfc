using System.Collections.Generic;
using System.Data;
using Pms.DataLibrary.Models;

namespace Pms.DataLibrary.IDAL {
    /// <summary>
    /// 仓库类型信息操作接口
    /// </summary>
    public interface IWarehouseGroupInfo {
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        bool Exists( string WareHouseType );
        /// <summary>
        /// 增加一条数据
        /// </summary>
        bool Add( WarehouseGroupInfo model );

        /// <summary>
        /// 增加多条数据
        /// </summary>
        bool AddList( List<WarehouseGroupInfo> modelList );

        /// <summary>
        /// 更新一条数据
        /// </summary>
        bool Update( WarehouseGroupInfo model );


        /// <summary>
        /// 更新多条数据
        /// </summary>
        bool UpdateList( List<WarehouseGroupInfo> modellist );

        /// <summary>
        /// 更新属于同一仓库类型的GroupId
        /// </summary>
        bool UpdateBygroupId( WarehouseGroupInfo model );

        /// <summary>
        /// 删除一条数据
        /// </summary>
        bool Delete( string ID );

        /// <summary>
        /// 根据仓库类型删除
        /// </summary>
        bool DeleteByType( string WarehouseType );

        /// <summary>
        /// Lookup by row ID; Exists and DeleteByType work by warehouse type.
        /// </summary>
        WarehouseGroupInfo GetModel( string ID );

        /// <summary>
        /// Maps one DataSet row to a WarehouseGroupInfo.
        /// </summary>
        WarehouseGroupInfo DataRowToModel( DataRow row );

        /// <summary>
        /// 获得数据列表
        /// </summary>
        DataSet GetList( string strWhere );

        /// <summary>
        /// 获得数目
        /// </summary>
        int GetRecordCount( string strWhere );
    }
}
