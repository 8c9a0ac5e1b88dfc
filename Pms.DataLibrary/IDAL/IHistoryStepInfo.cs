using System.Data;
using Pms.DataLibrary.Models;

namespace Pms.DataLibrary.IDAL {
    /// <summary>
    /// 操作步骤表
    /// </summary>
    public interface IHistoryStepInfo {
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        bool Exists( string ID );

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
        /// Like the other DeleteList methods, the IDs come as one combined string.
        /// </summary>
        bool DeleteList( string IDlist );

        /// <summary>
        /// Looks up a history step by its row ID.
        /// </summary>
        StepInfo GetModel( string ID );


        /// <summary>
        /// Turns a row from GetList or GetListByPage into a StepInfo.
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
