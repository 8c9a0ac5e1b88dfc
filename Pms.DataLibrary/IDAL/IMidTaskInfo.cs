using System.Data;
using Pms.DataLibrary.Models;

namespace Pms.DataLibrary.IDAL {
    /// <summary>
    /// 中间任务命令接口
    /// </summary>
    public interface IMidTaskInfo {
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        bool Exists( string TaskID );
        /// <summary>
        /// 增加一条数据
        /// </summary>
        bool Add( MidTaskInfo model );
        /// <summary>
        /// 更新一条数据
        /// </summary>
        bool Update( MidTaskInfo model );
        /// <summary>
        /// 删除一条数据
        /// </summary>
        bool Delete( string ID );
        /// <summary>
        /// 删除多条数据
        /// </summary>
        bool DeleteList( string IDlist );

        /// <summary>
        /// Takes the row ID, while Exists in this interface takes a TaskID.
        /// </summary>
        MidTaskInfo GetModel( string ID );


        /// <summary>
        /// Maps one DataSet row to a MidTaskInfo.
        /// </summary>
        MidTaskInfo DataRowToModel( DataRow row );

        /// <summary>
        /// 获得数据列表
        /// </summary>
        DataSet GetList( string strWhere );

        /// <summary>
        /// 获得任务数目
        /// </summary>
        int GetRecordCount( string strWhere );
        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        DataSet GetListByPage( string strWhere, string orderby, int startIndex, int endIndex );
    }
}
