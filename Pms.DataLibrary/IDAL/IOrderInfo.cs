using System.Data;
using Pms.DataLibrary.Models;

namespace Pms.DataLibrary.IDAL {
    /// <summary>
    /// 订单命令操作接口
    /// </summary>
    public interface IOrderInfo {
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        bool Exists( string orderID );
        /// <summary>
        /// 增加一条数据
        /// </summary>
        bool Add( OrderInfo model );

        /// <summary>
        /// 更新一条数据
        /// </summary>
        bool Update( OrderInfo model );
        /// <summary>
        /// 删除一条数据
        /// </summary>
        bool Delete( string ID );

        /// <summary>
        /// The IDs to delete are passed as one caller-formatted string.
        /// </summary>
        bool DeleteList( string IDlist );


        /// <summary>
        /// Looks up by row ID; GetModelByOrderID takes the order number.
        /// </summary>
        OrderInfo GetModel( string ID );

        /// <summary>
        /// The order-number lookup, matching Exists, which also takes an orderID.
        /// </summary>
        OrderInfo GetModelByOrderID( string orderID );

        /// <summary>
        /// Turns one DataSet row into an OrderInfo.
        /// </summary>
        OrderInfo DataRowToModel( DataRow row );

        /// <summary>
        /// 获得数据列表
        /// </summary>
        DataSet GetList( string strWhere );

        /// <summary>
        /// 获得订单数目
        /// </summary>
        int GetRecordCount( string strWhere );
        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        DataSet GetListByPage( string strWhere, string orderby, int startIndex, int endIndex );
    }
}
