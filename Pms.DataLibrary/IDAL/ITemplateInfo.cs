using System.Collections.Generic;
using System.Data;
using Pms.DataLibrary.Models;

namespace Pms.DataLibrary.IDAL {

    /// <summary>
    /// 模板命令接口
    /// </summary>
    public interface ITemplateInfo {
        /// <summary>
        /// 根据模板名字判断是否存在
        /// </summary>
        /// <param name="templateName">模板名字</param>
        bool Exists( string templateName );

        /// <summary>
        /// 增加一条数据
        /// </summary>
        bool Add( TemplateInfo templateInfoModel );

        /// <summary>
        /// 更新一条数据
        /// </summary>
        bool Update( TemplateInfo model );

        /// <summary>
        /// 批量更新模板
        /// </summary>
        bool UpdateList( List<TemplateInfo> templateList );

        /// <summary>
        /// 根据ID删除模板信息
        /// </summary>
        /// <param name="ID">要删除的模板ID</param>
        bool Delete( string ID );

        /// <summary>
        /// Deletes several templates whose IDs come as one string; Delete removes one template by
        /// ID.
        /// </summary>
        bool DeleteList( string IDlist );

        /// <summary>
        /// Lookup by row ID, while Exists here checks by template name.
        /// </summary>
        TemplateInfo GetModel( string ID );


        /// <summary>
        /// Turns one DataSet row into a TemplateInfo.
        /// </summary>
        TemplateInfo DataRowToModel( DataRow row );

        /// <summary>
        /// 查询表
        /// </summary>
        DataSet GetList( string strWhere );

        /// <summary>
        /// 获得数目
        /// </summary>
        int GetRecordCount( string strWhere );
        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        DataSet GetListByPage( string strWhere, string orderby, int startIndex, int endIndex );

        /// <summary>
        /// 获取存在的模板的名字
        /// </summary>
        DataSet GetTemplateNameList();
    }
}
