/*
 * Defines the three-valued result code used by the database check contracts, and the factory
 * interface through which callers obtain one data-layer accessor per table or data group. Each
 * Get...Bll method returns an IDAL interface, so callers depend only on those contracts while the
 * IDataAccess implementation chooses the concrete classes.
 */
namespace Pms.DataLibrary {
    /// <summary>
    /// 数据库操作返回码
    /// </summary>
    public enum EDBReturnCode {
        /// <summary>
        /// Error, Failed and Success carry the explicit values 0, 1 and 2, so numbers cast back to
        /// this enum keep their meaning even if members are reordered.
        /// </summary>
        Error = 0,                      // 错误
        Failed = 1,                     // 失败
        Success = 2                     // 成功
    }

    /// <summary>
    /// 数据库操作类
    /// </summary>
    public interface IDataAccess {
        // 数据库帮助
        IDAL.IDBCheck GetDBCheckBll();

        /// <summary>
        /// Returns the helper that applies the connection settings described by IDBHelp.
        /// </summary>
        IDAL.IDBHelp GetDBHelpBll();
        #region 订单和任务
        /////////////////////////////////////////
        // OrderData 订单数据，包含订单和任务的数据
        IDAL.IOrderData GetOrderDataBll();
        // OrderInfo 订单表格
        IDAL.IOrderInfo GetOrderInfoBll();
        // TaskInfo 任务表格
        IDAL.ITaskInfo GetTaskInfoBll();
        // StepData 步骤数据，双缓冲记录
        IDAL.IStepInfo GetStepInfoBll();
        /////////////////////////////////////////
        // HistoryOrderData 历史订单数据
        IDAL.IHistoryOrderData GetHistoryOrderDataBll();
        // HistoryOrderInfo 历史订单表格
        IDAL.IHistoryOrderInfo GetHistoryOrderInfoBll();
        // HistoryTaskInfo 历史任务表格
        IDAL.IHistoryTaskInfo GetHistoryTaskInfoBll();
        #endregion

        #region 步骤
        /////////////////////////////////////////
        // StepInfo 历史步骤表格
        IDAL.IHistoryStepInfo GetHistoryStepInfoBll();

        /////////////////////////////////////////
        // TemplateInfo 模板表格
        /////////////////////////////////////////
        IDAL.ITemplateInfo GetTemplateInfoBll();

        /////////////////////////////////////////
        /////////////MidTaskInfo/////////////////
        IDAL.IMidTaskInfo GetMidTaskInfoBll();
        #endregion

        #region 仓库
        /////////////////////////////////////////
        // StationIDRelatedInfo 站号相关表格
        IDAL.IStationIDRelatedInfo GetStationIDRelatedInfoBll();
        /////////////////////////////////////////
        IDAL.IWarehouseInfo GetWarehouseInfoBll();
        IDAL.IOperateInfo GetOperateInfoBll();
        IDAL.ITaskBookInfo GetTaskBookInfoBll();
        IDAL.IWarehouseGroupInfo GetWarehouseGroupInfoBll();
        #endregion
    }
}
