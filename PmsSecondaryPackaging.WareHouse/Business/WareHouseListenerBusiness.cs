/*
 * Watches warehouse location rows for configured state transitions and reports them through a
 * callback. The constructor starts one background task per monitor model. Each task loops forever:
 * it polls PMS_Sys_WareHouse about once a second with the monitor's condition and keeps its own
 * snapshot of the rows it has seen, matched by LocationCode. For each known location it checks the
 * monitor's before-expression against the stored copy and its after-expression against the fresh
 * row, fires the callback when both hold, and then overwrites the stored copy. The tasks share the
 * SQL connection object, the log and the callback, but each task has its own snapshot.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using ObriTra.DataBase;
using ObriTra.DataBase.Document;
using ObriTra.DataBase.SQLServer;
using PmsSecondaryPackaging.SystemConfig.Model;
using PmsSecondaryPackaging.SystemConfig.Service;
using PmsSecondaryPackaging.WareHouse.Model;
using System.Threading;
using System.Data;
using ExpressionEvaluator;

namespace PmsSecondaryPackaging.WareHouse.Business
{
    /// <summary>
    /// 仓库监控变化的处理线程
    /// </summary>
    public class WareHouseListenerBusiness
    {
        /// <summary>
        /// 仓库监控变化的委托
        /// </summary>
        /// <param name="wareHouseModel"></param>
        /// <param name="wareHouseMonitorModel"></param>
        public delegate void WareHouseStatusUpdateDeal(WareHouseModel wareHouseModel, WareHouseMonitorModel wareHouseMonitorModel);
       
        /// <summary>
        /// 处理钩子函数
        /// </summary>
        private WareHouseStatusUpdateDeal wareHouseStatusUpdateDeal { get; set; }

        /// <summary>
        /// One connection is shared by all polling tasks, which take turns on it under a lock.
        /// </summary>
        private SQLServerExtension sqlServerExtension { get; set; } = new SQLServerExtension(CConfigManager.DataBaseUrlConfig.PMSDataBaseUrl);

        /// <summary>
        /// Any exception from a poll has its text appended here, and the polling loop carries on.
        /// </summary>
        private TextDocument textDocument { get; set; } = new TextDocument(LogNameModel.BaseDirectory, LogNameModel.WareHouseLog);

        /// <summary>
        /// A null callback is accepted; detected transitions are then dropped by the
        /// null-conditional invoke.
        /// </summary>
        public WareHouseListenerBusiness(WareHouseStatusUpdateDeal wareHouseStatusUpdateDeal, List<WareHouseMonitorModel> WareHouseMonitorList)
        {
            this.wareHouseStatusUpdateDeal = wareHouseStatusUpdateDeal;
            InitWareHouseListener(WareHouseMonitorList);
        }

        /// <summary>
        /// A null or empty monitor list starts nothing and leaves the object idle. Otherwise each
        /// monitor gets a task whose loop never returns. The tasks are not kept, so the caller is
        /// not blocked.
        /// </summary>
        private void InitWareHouseListener(List<WareHouseMonitorModel> WareHouseMonitorList)
        {
            if (WareHouseMonitorList == null || WareHouseMonitorList.Count == 0)
                return;
            foreach (WareHouseMonitorModel item in WareHouseMonitorList)
            {
                Task.Factory.StartNew(delegate
                {
                    // A C# foreach creates a fresh item variable on each iteration, so every task
                    // captures its own monitor.
                    WareHouseDetect(item);
                });
            }
        }   

        private void WareHouseDetect(WareHouseMonitorModel wareHouseMonitorModel)
        {
            // Holds the rows this task last saw. It is local, so two monitors covering the same
            // location track it separately. Rows that later drop out of the query result stay here
            // unchanged.
            List<WareHouseModel> wareHouseModelList = new List<WareHouseModel>();
            while (true)
            {
                try
                {
                    DataTable dataTable;
                    // Query and Disconnect sit in the same lock, so one task's disconnect cannot
                    // interleave with another task's query on the shared object.
                    lock (sqlServerExtension)
                    {
                        //检测仓库信息
                        dataTable = sqlServerExtension.QueryTable("PMS_Sys_WareHouse", wareHouseMonitorModel.MonitorCondition);
                        sqlServerExtension.Disconnect();
                    }
                    // A continue still passes through finally, so an empty result also waits one
                    // second before the next poll.
                    if (dataTable == null || dataTable.Rows.Count == 0)
                        continue;

                    //字典为空，则直接初始化赋值， 无需计算变化状态
                    if(wareHouseModelList == null || wareHouseModelList.Count == 0)
                    {
                        // The first non-empty poll only records a baseline, so no transition can
                        // be reported before the second poll. The table is known to be non-empty
                        // here, so ToList does not return null.
                        wareHouseModelList = WareHouseModel.ToList(dataTable);
                        continue;
                    }

                    //检查变化点
                    foreach (DataRow dataRow in dataTable.Rows)
                    {
                        WareHouseModel wareHouseModelNew = new WareHouseModel(dataRow);

                        //2-1、从本地字典中获取旧的数据
                        WareHouseModel wareHouseModelOld = wareHouseModelList.Find(t => t.LocationCode == wareHouseModelNew.LocationCode);

                        //如果始终没有仓库信息，则对本地内嵌的字典进行赋值处理
                        if (wareHouseModelOld == null)
                        {
                            // A location not seen before is stored without evaluating either
                            // expression, so its first appearance never fires the callback.
                            wareHouseModelList.Add(wareHouseModelNew);

                            continue;
                        }

                        // The before-expression sees only symbol a, the stored copy, and the
                        // after-expression sees only b, the fresh row. Both are compiled again for
                        // each row on each poll. Example: with BeforeMonitor a.Status == 2 and
                        // AfterMonitor b.Status == 1, a location stored as 2 that now reads 1
                        // fires once. Its copy is then overwritten with 1, so on the next poll
                        // a.Status == 2 is false and the callback does not fire again.
                        var registry = new TypeRegistry();
                        registry.RegisterSymbol("a",wareHouseModelOld);

                        //前阈值
                        var beforeCompiled = new CompiledExpression(wareHouseMonitorModel.BeforeMonitor) { TypeRegistry = registry };
                        // An expression that does not yield a bool throws on this cast. The catch
                        // logs it, the rest of this poll's rows are skipped, and this row's stored
                        // copy stays unchanged for the next attempt.
                        bool isBefore = (bool)beforeCompiled.Eval();

                        registry = new TypeRegistry();
                        registry.RegisterSymbol("b", wareHouseModelNew);

                        //后阈值
                        var afterCompiled = new CompiledExpression(wareHouseMonitorModel.AfterMonitor) { TypeRegistry = registry };
                        bool isAfter = (bool)afterCompiled.Eval();

                        // The callback fires only when the old state matches the before-expression
                        // and the new state matches the after-expression.
                        if (isBefore && isAfter)
                        {
                            // The callback runs on a task of its own, so polling does not wait
                            // for it.
                            Task.Factory.StartNew(() => wareHouseStatusUpdateDeal?.Invoke(wareHouseModelNew, wareHouseMonitorModel));
                        }
                        // The stored object is updated in place, not replaced, so the instance
                        // handed to the callback stays a separate object. This update runs whether
                        // or not the callback fired.
                        wareHouseModelOld.UpdateWareHouseModel(wareHouseModelNew);

                    }
                }
                catch (Exception ex)
                {
                    // Failures in the query, row parsing or expression evaluation all end up here.
                    textDocument.WriteFile(ex.ToString() + "\n");
                }
                finally
                {
                    // Runs after every pass, including continue and exceptions, so a poll starts
                    // about one second plus query time after the last.
                    Thread.Sleep(1000);
                }
            }
        }
    }
}
