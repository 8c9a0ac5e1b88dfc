using System.Collections.Generic;
using System.Data;
using Pms.DataLibrary.Models;

namespace Pms.DataLibrary.IDAL {
    /// <summary>
    /// 任务本接口
    /// </summary>
    public interface ITaskBookInfo {

        /// <summary>
        /// 根据任务本名字判断是否存在
        /// </summary>
        bool Exists( string Name );

        /// <summary>
        /// 增加一条数据
        /// </summary>
        bool Add( TaskBookInfo taskBookInfoModel );

        /// <summary>
        /// 更新任务本任务组
        /// </summary>
        bool UpdateTaskgroup( TaskBookInfo model );


        /// <summary>
        /// 移除任务组
        /// </summary>
        bool RemoveTaskgroup( TaskBookInfo model, List<TemplateInfo> templateList );


        /// <summary>
        /// 解散任务组，相应任务组的所有组内交易号都会被改变
        /// </summary>
        bool DissolveTaskgroup( List<TaskBookInfo> taskbookList, List<TemplateInfo> templateList );

        /// <summary>
        /// 批量更新TaskBook的任务组名
        /// </summary>
        bool UpdateTaskgroupName( List<TaskBookInfo> taskbookList );

        /// <summary>
        /// 根据ID删除任务本
        /// </summary>
        bool Delete( string ID );

        /// <summary>
        /// 根据任务组名删除对应任务本项
        /// </summary>
        bool DeleteTaskgroupName( string Name, List<TemplateInfo> templateList );

        /// <summary>
        /// Lookup by row ID; GetModelByName and Exists work by name instead.
        /// </summary>
        TaskBookInfo GetModel( string ID );

        /// <summary>
        /// Finds a task book entry by name, the same key Exists checks.
        /// </summary>
        TaskBookInfo GetModelByName( string Name );

        /// <summary>
        /// Maps one DataSet row to a TaskBookInfo.
        /// </summary>
        TaskBookInfo DataRowToModel( DataRow row );

        /// <summary>
        /// 查询表
        /// </summary>
        DataSet GetList( string strWhere );

        /// <summary>
        /// 查询任务本中得任务组名
        /// </summary>
        DataSet GetgroupNameList( string strWhere );

        /// <summary>
        /// 原子操作 -- 更新操作信息和模板
        /// </summary>
        bool UpdateBoth( TaskBookInfo model, List<TemplateInfo> tempmodelList );

        /// <summary>
        /// 原子操作 -- 根据模板名字删除任务本信息和任务指令表数据
        /// </summary>
        bool DeleteBoth( TaskBookInfo model, List<TemplateInfo> tempmodelList );


    }
}
