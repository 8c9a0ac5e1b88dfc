using System.Data;
using Pms.DataLibrary.Models;

namespace Pms.DataLibrary.IDAL {
    /// <summary>
    /// 步骤命令接口
    /// </summary>
    public interface IStepInfo {
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        bool Exists( string ID );
        /// <summary>
        /// 按照指定条件判断是否存在记录
        /// </summary>
        bool ExistsByTaskID( string TaskID, int StepID );
        /// <summary>
        /// 增加一条数据
        /// </summary>
        bool Add( StepInfo model );
        /// <summary>
        /// 更新一条数据
        /// </summary>
        bool Update( StepInfo model );
        /// <summary>
        /// 删除一条数据
        /// </summary>
        bool Delete( string ID );

        /// <summary>
        /// Deletes every step that matches a condition string written by the caller; a broad
        /// condition removes many rows at once.
        /// </summary>
        bool DeleteWhere( string strWhere );

        /// <summary>
        /// The IDs come as one combined string.
        /// </summary>
        bool DeleteList( string IDlist );

        /// <summary>
        /// Lookup by step row ID; ExistsByTaskID checks by task and step number instead.
        /// </summary>
        StepInfo GetModel( string ID );

        /// <summary>
        /// Turns one DataSet row into a StepInfo.
        /// </summary>
        StepInfo DataRowToModel( DataRow row );

        /// <summary>
        /// 获得数据列表
        /// </summary>
        DataSet GetList( string strWhere );

        /// <summary>
        /// 获得步骤数目
        /// </summary>
        int GetRecordCount( string strWhere );
        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        DataSet GetListByPage( string strWhere, string orderby, int startIndex, int endIndex );
    }
}
