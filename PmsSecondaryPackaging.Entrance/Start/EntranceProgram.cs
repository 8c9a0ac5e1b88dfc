/*
 * Serves as the base startup object for the packaging system: its constructor runs a fixed startup
 * sequence and calls empty virtual hooks that a subclass overrides to supply settings, task books,
 * task creation and status handling. The warehouse and electronic-label managers are given
 * delegates bound to the two status hooks on this instance, so a subclass override receives their
 * updates.
 */
using ObriTra.DataBase.Document;
using PmsSecondaryPackaging.Electronic.Business;
using PmsSecondaryPackaging.Electronic.Manager;
using PmsSecondaryPackaging.Electronic.Model;
using PmsSecondaryPackaging.Interface.Service;
using PmsSecondaryPackaging.SystemConfig.Model;
using PmsSecondaryPackaging.SystemConfig.Service;
using PmsSecondaryPackaging.TaskManager.Manager;
using static PmsSecondaryPackaging.WareHouse.Business.WareHouseListenerBusiness;
using PmsSecondaryPackaging.WareHouse.Manager;
using PmsSecondaryPackaging.WareHouse.Model;
using System;

namespace PmsSecondaryPackaging.Entrance.Start
{
    /// <summary>
    /// 包装机系统入口
    /// </summary>
    public class EntranceProgram
    {
        /// <summary>
        /// 配置管理器
        /// </summary>
        CConfigManager configManager { get; set; } = new CConfigManager();
        /// <summary>
        /// 对外接口服务
        /// </summary>
        public InterfaceService interfaceService { get; set; } = new InterfaceService();
        /// <summary>
        /// 库房管理器
        /// </summary>
        WareHouseManager wareHouseManager { get; set; }
        /// <summary>
        /// 任务书管理器
        /// </summary>
        TaskBookManager taskBookManager { get; set; } = new TaskBookManager();
        /// <summary>
        /// 电子标签管理器
        /// </summary>
        ElectronicManager electronicManager { get; set; }

        /// <summary>
        /// Runs startup in order: InitSetting, InitTaskBook, the two managers, TaskFactory, then
        /// StartTaskManager. The managers read their listen flags from
        /// CConfigManager.SystemCoreConfig only after InitSetting has run, and the task manager
        /// starts only after TaskFactory has run. Because the hooks are virtual calls made from a
        /// constructor, a subclass override runs before that subclass's own constructor body.
        /// </summary>
        public EntranceProgram()
        {
            try
            {
                //初始化配置信息
                InitSetting();
                //初始化任务书
                InitTaskBook();
                //声明库房对象
                wareHouseManager = new WareHouseManager(new WareHouseStatusUpdateDeal(WareHouseStatusUpdateDeal), CConfigManager.SystemCoreConfig.IsListenterWareHouse);
                //声明电子标签对象
                electronicManager = new ElectronicManager(new ElectronicBaseBusiness.ElectronicStatusUpdateDeal(ElectronicStatusUpdateDeal), CConfigManager.SystemCoreConfig.IsListenterElectronic);
                //任务工厂
                TaskFactory();
                //启动任务
                taskBookManager.StartTaskManager();
            }
            catch (Exception ex)
            {
                // Any exception is only written to the system log and not rethrown, so the steps
                // after the failing one are skipped and the object is still returned; for example,
                // if InitSetting throws, wareHouseManager and electronicManager stay null.
                TextDocument.WriteFile(LogNameModel.BaseDirectory, LogNameModel.SystemLog, $"{ex.ToString()}\n");
            }
        }

        /// <summary>
        /// 初始化任务书
        /// </summary>
        public virtual void InitTaskBook()
        {
        }

        /// <summary>
        /// 初始化配置信息
        /// </summary>
        public virtual void InitSetting()
        {
        }

        /// <summary>
        /// 任务工厂
        /// </summary>
        public virtual void TaskFactory()
        {
        }

        /// <summary>
        /// 库房状态处理
        /// </summary>
        /// <param name="wareHouseModel"></param>
        /// <param name="wareHouseMonitorModel"></param>
        public virtual void WareHouseStatusUpdateDeal(WareHouseModel wareHouseModel, WareHouseMonitorModel wareHouseMonitorModel)
        {
        }

        /// <summary>
        /// 电子标签状态处理
        /// </summary>
        /// <param name="electronicBaseBusiness"></param> 
        /// <param name="electronicMonitorModel"></param>
        public virtual void ElectronicStatusUpdateDeal(ElectronicBaseBusiness electronicBaseBusiness, ElectronicMonitorModel electronicMonitorModel)
        {
        }
    }
}
