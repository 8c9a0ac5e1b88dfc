using System.Collections.Generic;
using Pms.DataLibrary.Order;

namespace Pms.DataLibrary.IDAL {
    /// <summary>
    /// 订单管理接口
    /// </summary>
    public interface IHistoryOrderData {
        /// <summary>
        /// 保存历史订单
        /// </summary>
        bool SaveHisOrder( OrderData data );
        /// <summary>
        /// 保存历史订单命令
        /// </summary>
        bool SaveHisOrderInfo( OrderData data );
        /// <summary>
        /// 保存历史订单任务
        /// </summary>
        bool SaveHisTask( TaskData taskData );

        /// <summary>
        /// 获取历史订单
        /// </summary>
        bool GetOrder( string OrderID, out OrderData data );
        /// <summary>
        /// 获取历史订单任务
        /// </summary>
        bool GetTask( string TaskID, out TaskData data );
        /// <summary>
        /// 获取多个订单的历史数据
        /// </summary>
        bool GetOrderList( string strWhere, string strWhere1, out long count, out List<OrderData> dataList );
        /// <summary>
        /// 获取多个任务的历史数据
        /// </summary>
        bool GetHistortTaskList( string strWhere, string strWhere1, string strWhere2, out long count, out List<TaskData> dataList );
    }

}
