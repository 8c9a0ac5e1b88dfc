/*
 * Wires the warehouse module together. Building a manager always creates the task-book register
 * through the field initialiser. When IsListenter is true, it also loads the monitor rows and
 * starts a listener that reports transitions to the given callback.
 */
using System.Collections.Generic;
using PmsSecondaryPackaging.WareHouse.Business;
using PmsSecondaryPackaging.WareHouse.Model;
using PmsSecondaryPackaging.WareHouse.TaskBookBehavior;
using PmsSecondaryPackaging.WareHouse.Service;

namespace PmsSecondaryPackaging.WareHouse.Manager
{
    public class WareHouseManager
    {/// <summary>
     /// 监控
     /// </summary>
        private WareHouseListenerBusiness wareHouseListenerBusiness { get; set; }

        private TaskBookRegister taskBookRegister { get; set; } = new TaskBookRegister();

        public WareHouseManager(WareHouseListenerBusiness.WareHouseStatusUpdateDeal wareHouseStatusUpdateDeal, bool IsListenter)
        {
            if (IsListenter)
            {
                // An empty monitor table gives null here, and the listener then starts no tasks.
                List<WareHouseMonitorModel> wareHouseMonitorList = WareHouseMonitorService.Instance.SearchWareHouseMonitor();
                wareHouseListenerBusiness = new WareHouseListenerBusiness(wareHouseStatusUpdateDeal, wareHouseMonitorList);
            }
        }
    }
}
