using System.Collections.Generic;
using System.Data;
using Pms.DataLibrary.Models;

namespace Pms.DataLibrary.IDAL {
    /// <summary>
    /// 操作信息接口
    /// </summary>
    public interface IOperateInfo {
        /// <summary>
        /// 根据Id判断是否存在 
        /// </summary>
        bool Exists( string Id );

        /// <summary>
        /// 增加一条数据
        /// </summary>
        bool Add( OperateInfo operateInfoModel );

        /// <summary>
        /// 原子操作 -- 更新操作信息和模板，缺的模板从小往上填充，多的从最后面往上删除直到符合数量
        /// </summary>
        bool UpdateBoth( OperateInfo model, List<TemplateInfo> templateList );

        /// <summary>
        /// 原子操作 -- 根据操作信息和模板名字删除两个表的相应数据
        /// </summary>
        /// <param name="ID">操作名ID</param>
        /// <param name="templateList">pms指令表数组，没有则为null</param>
        /// <param name="operateName">模板名字（用作清除模板的步骤数判断）</param>
        bool DeleteBoth( string ID, List<TemplateInfo> templateList, string operateName );

        /// <summary>
        /// Lookup by the operate record's ID.
        /// </summary>
        OperateInfo GetModel( string ID );

        /// <summary>
        /// Lookup by operation name rather than ID, for callers that only have the name.
        /// </summary>
        OperateInfo GetModelByName( string Name );
        /// <summary>
        /// Maps one DataSet row to an OperateInfo.
        /// </summary>
        OperateInfo DataRowToModel( DataRow row );

        /// <summary>
        /// 获得数据列表
        /// </summary>
        DataSet GetList( string strWhere );

    }
}
