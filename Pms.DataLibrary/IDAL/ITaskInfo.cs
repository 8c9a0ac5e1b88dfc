using System.Data;
using Pms.DataLibrary.Models;

namespace Pms.DataLibrary.IDAL {

    /// <summary>
    /// 任务命令接口
    /// </summary>
    public interface ITaskInfo {
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        bool Exists( string ID );
        /// <summary>
        /// Existence test against a condition string the caller writes, not against a fixed key.
        /// </summary>
        bool ExistsWhere( string strwhere );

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
        /// The IDs come as one combined string.
        /// </summary>
        bool DeleteList( string IDlist );


        /// <summary>
        /// Lookup by row ID.
        /// </summary>
        TaskInfo GetModel( string ID );


        /// <summary>
        /// Lookup by task number rather than row ID.
        /// </summary>
        TaskInfo GetModelByTaskId( string taskID );

        /// <summary>
        /// Maps one DataSet row to a TaskInfo.
        /// </summary>
        TaskInfo DataRowToModel( DataRow row );

        /// <summary>
        /// 获得数据列表
        /// </summary>
        DataSet GetList( string strWhere );

        /// <summary>
        /// Returns long, unlike the int counts in most of the other interfaces.
        /// </summary>
        long GetRecordCount( string strWhere );
        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        DataSet GetListByPage( string strWhere, string orderby, int startIndex, int endIndex );
    }
}
