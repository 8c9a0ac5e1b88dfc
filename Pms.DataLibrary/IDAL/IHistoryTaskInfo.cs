using System.Data;
using Pms.DataLibrary.Models;

namespace Pms.DataLibrary.IDAL {

    /// <summary>
    /// 历史任务命令表
    /// </summary>
    public interface IHistoryTaskInfo {
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        bool Exists( string ID );

        /// <summary>
        /// 增加一条数据
        /// </summary>
        bool Add( TaskInfo model );
        /// <summary>
        /// 更新一条数据
        /// </summary>
        bool Update( TaskInfo model );

        /// <summary>
        /// 删除一条数据
        /// </summary>
        bool Delete( string ID );
        /// <summary>
        /// Several IDs are passed as one string, formatted by the caller.
        /// </summary>
        bool DeleteList( string IDlist );

        TaskInfo GetModel( string ID );

        /// <summary>
        /// Looks up by task number, not row ID; GetModel is the row ID lookup.
        /// </summary>
        TaskInfo GetModelByTaskID( string TaskID );

        TaskInfo DataRowToModel( DataRow row );

        /// <summary>
        /// 获得数据列表
        /// </summary>
        DataSet GetList( string strWhere );
        /// <summary>
        /// Returns long here, whereas most of the other count methods return int.
        /// </summary>
        long GetRecordCount( string strWhere );
        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        DataSet GetListByPage( string strWhere, string orderby, int startIndex, int endIndex );
    }
}
