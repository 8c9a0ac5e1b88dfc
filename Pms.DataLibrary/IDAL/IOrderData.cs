using System.Collections.Generic;
using Pms.DataLibrary.Order;

namespace Pms.DataLibrary.IDAL {
    /// <summary>
    /// 订单管理接口
    /// </summary>
    public interface IOrderData {
        /// <summary>
        /// 保存订单
        /// </summary>
        bool SaveOrder( OrderData data );

        /// <summary>
        /// 保存订单任务
        /// </summary>
        bool SaveTask( TaskData taskData );

        /// <summary>
        /// 获取订单
        /// </summary>
        bool GetOrder( string OrderID, out OrderData data );

        /// <summary>
        /// 获取订单任务
        /// </summary>
        bool GetTask( string TaskID, out TaskData data );

        /// <summary>
        /// 获取订单任务
        /// </summary>
        bool GetTaskByParentTaskID( string TaskID, out TaskData data );

        /// <summary>
        /// 获取订单任务
        /// </summary>
        bool GetTaskList( string strWhere, out List<TaskData> data );

        /// <summary>
        /// 获取多个订单
        /// </summary>
        bool GetOrderList( string strWhere, out List<OrderData> dataList );
    }
}
