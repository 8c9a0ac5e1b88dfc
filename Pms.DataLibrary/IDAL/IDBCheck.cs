namespace Pms.DataLibrary.IDAL {
    /// <summary>
    /// 数据库表枚举命名
    /// </summary>
    public enum ETableNames {
        /// <summary>
        /// The numeric values are explicit, so reordering members does not shift the codes if they
        /// are stored or passed as ints.
        /// </summary>
        OrderInfo = 0,                  // 订单表格
        TaskInfo = 1,                   // 任务表格
        StepInfo = 2,                   // 步骤表格
        HistoryOrderInfo = 3,            // 历史订单表格
        HistoryTaskInfo = 4,            // 历史任务表格
        HistoryStepInfo = 5,            // 历史步骤表格
        TemplateInfo = 6,               // 模板表格
        /// <summary>
        /// Its own comment marks this table as not enabled yet, but it still has a code and can be
        /// passed to TableExist or CreateTable.
        /// </summary>
        MidTaskInfo = 7,                // 自动任务表格(暂不启用)

        StationIDRelatedInfo = 8,       // 站号相关表格
        WarehouseInfo = 9,              // 仓库表格
        OperateInfo = 10,               // 操作表格
        TaskBookInfo = 11,              // 任务本表格
        WarehouseGroupInfo = 12         // 仓库类型信息
    }

    /// <summary>
    /// 数据库检测接口
    /// </summary>
    public interface IDBCheck {
        /// <summary>
        /// 判断数据库是否存在
        /// </summary>
        EDBReturnCode DataBaseExist( string DataBaseName );
        /// <summary>
        /// 创建数据库
        /// </summary>
        EDBReturnCode CreateDataBaase( string DataBaseName );
        /// <summary>
        /// 判断数据表是否存在
        /// </summary>
        EDBReturnCode TableExist( ETableNames TableName );
        /// <summary>
        /// 创建数据表
        /// </summary>
        EDBReturnCode CreateTable( ETableNames TableName );
    }
}
