using System.Data;
using Pms.DataLibrary.Models;

namespace Pms.DataLibrary.IDAL {
    /// <summary>
    /// 历史订单命令操作接口
    /// </summary>
    public interface IHistoryOrderInfo {
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        bool Exists( string ID );
        /// <summary>
        /// 添加一条数据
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
        /// Takes the IDs as one string, not as a list, so the caller builds the separated list
        /// itself.
        /// </summary>
        bool DeleteList( string IDlist );

        /// <summary>
        /// Looks up by the row ID, not the order number; a caller holding an order number must use
        /// a different lookup.
        /// </summary>
        OrderInfo GetModel( string ID );

        /// <summary>
        /// Maps one row of a DataSet from GetList or GetListByPage back into an OrderInfo.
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
