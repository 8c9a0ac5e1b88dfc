/*
 * Sets up the PLC layer at startup. It registers the communication library's authorization, then
 * builds one ElectronicBaseBusiness for each PLC row, passing it the monitor rows with the same
 * PLCName. After that it creates an ElectronicTaskBookBehavior for each behavior row. The business
 * list and the log document are static, so ElectronicBaseBusiness and ElectronicTaskBookBehavior
 * reach them without holding a manager.
 */
using HslCommunication;
using ObriTra.DataBase.Document;
using PmsSecondaryPackaging.Electronic.Business;
using PmsSecondaryPackaging.Electronic.Service;
using PmsSecondaryPackaging.SystemConfig.Model;
using System.Collections.Generic;

namespace PmsSecondaryPackaging.Electronic.Manager
{
    public class ElectronicManager
    {
        /// <summary>
        /// Static, so building a second ElectronicManager adds a second set of connections to this
        /// same list.
        /// </summary>
        public static List<ElectronicBaseBusiness> ElectronicBaseBusinessList { get; set; } = new List<ElectronicBaseBusiness>();
        public static TextDocument textDocument { get; set; } = new TextDocument(LogNameModel.BaseDirectory, LogNameModel.ElectronicLog);
        public ElectronicManager(ElectronicBaseBusiness.ElectronicStatusUpdateDeal electronicStatusUpdateDeal, bool IsListenter)
        {
            HslAuthorization();
            InitElectronicBaseBusiness(electronicStatusUpdateDeal, IsListenter);
            InitElectronicTaskBookBehavior();
        }
        private void InitElectronicBaseBusiness(ElectronicBaseBusiness.ElectronicStatusUpdateDeal electronicStatusUpdateDeal, bool IsListenter)
        {
            var MonitorList = ElectronicMonitorService.Instance.SearchElectronicMonitor();
            var BaseList = ElectronicBaseService.Instance.SearchElectronicBase();
            // With no PLC rows, no business objects are made and no polling starts.
            if(BaseList == null || BaseList.Count == 0) { return; }
            foreach (var item in BaseList)
            {
                // If no monitors loaded, this is null and the business object gets a null list.
                var MonitorListSearch = MonitorList?.FindAll(t => t.PLCName == item.PLCName);
                ElectronicBaseBusinessList.Add(new ElectronicBaseBusiness(item, MonitorListSearch, electronicStatusUpdateDeal, IsListenter));
            }
        }
        private void InitElectronicTaskBookBehavior()
        {
            var BehaviorList = ElectronicBehaviorService.Instance.SearchElectronicBehavior();
            if (BehaviorList == null || BehaviorList.Count == 0) { return; }
            foreach (var item in BehaviorList)
            {
                new TaskBookBehavior.ElectronicTaskBookBehavior(item);
            }
        }
        private void HslAuthorization()
        {
            var isSuccess = Authorization.SetAuthorizationCode("YOUR-HSL-AUTHORIZATION-CODE");
            // A failed authorization is only logged, and startup goes on.
            if (!isSuccess)
            {
                textDocument.WriteFile("PLC通讯授权失败\n");
            }
        }
    }
}
