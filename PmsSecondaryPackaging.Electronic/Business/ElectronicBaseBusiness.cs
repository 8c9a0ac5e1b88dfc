/*
 * Wraps the connection to one PLC. The constructor picks a HslCommunication device client from the
 * configured protocol and tries to connect once. If IsListenter is set, it also starts a
 * background loop that polls the monitored bit addresses and calls the status-update delegate when
 * a rising or falling edge is seen. The public read and write methods and the poll loop all lock
 * the same client, so requests to one PLC go out one at a time. A failed request is logged and
 * gives false or 0.
 */
using HslCommunication.Core.Net;
using HslCommunication.ModBus;
using HslCommunication.Profinet.Inovance;
using HslCommunication.Profinet.Melsec;
using HslCommunication.Profinet.Omron;
using HslCommunication.Profinet.Siemens;
using PmsSecondaryPackaging.Electronic.EnumType;
using PmsSecondaryPackaging.Electronic.Manager;
using PmsSecondaryPackaging.Electronic.Model;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace PmsSecondaryPackaging.Electronic.Business
{
    public class ElectronicBaseBusiness
    {
        /// <summary>
        /// Called once for each detected edge, on a task of its own, so it can run at the same time
        /// as other calls and as the poll loop.
        /// </summary>
        private ElectronicStatusUpdateDeal electronicStatusUpdateDeal;
        public delegate void ElectronicStatusUpdateDeal(ElectronicBaseBusiness electronicBaseBusiness, ElectronicMonitorModel electronicMonitorModel);
        /// <summary>
        /// Public because ElectronicTaskBookBehavior finds the right instance by comparing its
        /// PLCName.
        /// </summary>
        public ElectronicBaseModel electronicBaseModel { get; set; }
        /// <summary>
        /// Also used as the lock object for every read and write through this instance.
        /// </summary>
        private HslCommunication.Core.Net.NetworkDeviceBase ReadWriteNet { get; set; }
        /// <summary>
        /// Holds only the monitors whose PLCName matches this PLC. It is null when the manager
        /// loaded no monitors, which the poll loop allows through its null-conditional call.
        /// </summary>
        private List<ElectronicMonitorModel> ElectronicMonitorList { get; set; }
        public ElectronicBaseBusiness(ElectronicBaseModel electronicBaseModel, List<ElectronicMonitorModel> ElectronicMonitorList, ElectronicStatusUpdateDeal electronicStatusUpdateDeal, bool IsListenter)
        {
            this.electronicBaseModel = electronicBaseModel;
            this.ElectronicMonitorList = ElectronicMonitorList;
            this.electronicStatusUpdateDeal = electronicStatusUpdateDeal;
            // Must come first, because ProtocolTypeChoice is the only place ReadWriteNet is
            // assigned.
            ProtocolTypeChoice(electronicBaseModel.IpAddress, electronicBaseModel.Port, electronicBaseModel.ProtocolType);
            // A failed connect is only logged. The object is still built, and later reads and
            // writes still go through the same client.
            if (!ReadWriteNet.ConnectServer().IsSuccess)
            {
                ElectronicManager.textDocument.WriteFile($"PMS尝试连接PLC失败，Ip：{electronicBaseModel.IpAddress}，Port：{electronicBaseModel.Port}");
            }
            if (IsListenter)
            {
                // The loop never exits, so this task lasts as long as the process.
                Task.Factory.StartNew(ElectronicDetect);
            }
        }

        /// <summary>
        /// 读取上位机bool地址所指的值，返回Bool
        /// </summary>
        public bool ReadBool(string Address)
        {
            lock(ReadWriteNet)
            {
                var readResult = ReadWriteNet.ReadBool(Address);
                if (readResult.IsSuccess)
                {
                    return readResult.Content;
                }
                ElectronicManager.textDocument.WriteFile($"PMS读取PLC位地址失败，Ip：{electronicBaseModel.IpAddress}，Port：{electronicBaseModel.Port}，地址：{Address}");
                // False is returned both for a bit that is off and for a failed read. Only the log
                // tells the two apart.
                return false;
            }
        }

        /// <summary>
        /// 读取上位机字地址所指的值，返回ushort
        /// </summary>
        public ushort ReadUshort(string Address)
        {
            lock (ReadWriteNet)
            {
                var readResult = ReadWriteNet.ReadUInt16(Address);
                if (readResult.IsSuccess)
                {
                    return readResult.Content;
                }
                ElectronicManager.textDocument.WriteFile($"PMS读取PLC字地址失败，Ip：{electronicBaseModel.IpAddress}，Port：{electronicBaseModel.Port}，地址：{Address}");
                // 0 is returned on failure and cannot be told apart from a real 0 read from the
                // PLC.
                return 0;
            }
        }

        /// <summary>
        /// 向上位机的Bool地址写入Bool，上位机地址可为相对地址
        /// </summary>
        public bool WriteBool(string Address, bool Value)
        {
            lock (ReadWriteNet)
            {
                var writeResult = ReadWriteNet.Write(Address, Value);
                if (!writeResult.IsSuccess)
                {
                    ElectronicManager.textDocument.WriteFile($"PMS写入PLC位地址失败，Ip：{electronicBaseModel.IpAddress}，Port：{electronicBaseModel.Port}，地址：{Address}，值：{Value}");
                    return false;
                }
                // True only when the library reports that the write succeeded.
                return true;
            }
        }
        /// <summary>
        /// 向上位机的字地址写入ushort，上位机地址可为相对地址
        /// </summary>
        public bool WriteUshort(string Address, ushort Value)
        {
            lock (ReadWriteNet)
            {
                var writeResult = ReadWriteNet.Write(Address, Value);
                if (!writeResult.IsSuccess)
                {
                    ElectronicManager.textDocument.WriteFile($"PMS写入PLC字地址失败，Ip：{electronicBaseModel.IpAddress}，Port：{electronicBaseModel.Port}，地址：{Address}，值：{Value}");
                    return false;
                }
                return true;
            }
        }
        /// <summary>
        /// Maps the protocol value from the database to a client. For example, ProtocolType 3
        /// builds a SiemensS7Net for an S1200 and sets its Port afterward, because that constructor
        /// takes only the IP.
        /// </summary>
        private void ProtocolTypeChoice(string Ip, int Port, ProtocolTypeEnum ProtocolType)
        {
            switch (ProtocolType)
            {
                case ProtocolTypeEnum.ModBusTcp:

                    ReadWriteNet = new ModbusTcpNet(Ip, Port);
                    break;
                case ProtocolTypeEnum.MelsecMC:

                    ReadWriteNet = new MelsecMcNet(Ip, Port);
                    break;
                case ProtocolTypeEnum.SiemensS7:

                    ReadWriteNet = new SiemensS7Net(SiemensPLCS.S1200, Ip) { Port = Port };
                    break;
                case ProtocolTypeEnum.FinsTcp:

                    ReadWriteNet = new OmronFinsNet(Ip, Port);
                    break;
                case ProtocolTypeEnum.InovanceH5UTcp:

                    ReadWriteNet = new InovanceH5UTcp(Ip,Port);
                    break;
            }
        }
        /// <summary>
        /// Polls the monitors and reports edges by comparing each new read with the value stored in
        /// the monitor.
        /// </summary>
        private void ElectronicDetect()
        {
            while (true)
            {
                try
                {
                    // Every monitor is read once per pass, with a 1 s sleep after each pass. A
                    // failed read is logged and skips the item, which keeps its last value.
                    this.ElectronicMonitorList?.ForEach(item =>
                    {
                        HslCommunication.OperateResult<bool> readResult;
                        // The lock covers only this single read, so writes from task behaviors can
                        // slip in between the reads of one pass.
                        lock (ReadWriteNet)
                        {
                            readResult = ReadWriteNet.ReadBool(item.Address);
                        }
                        if (!readResult.IsSuccess)
                        {
                            ElectronicManager.textDocument.WriteFile($"PMS读取PLC位地址失败，Ip：{electronicBaseModel.IpAddress}，Port：{electronicBaseModel.Port}，地址：{item.Address}");
                            return;
                        }
                        bool Value = readResult.Content;
                        // Example: a stored false and a read true fires RisingEdge, and a stored
                        // true and a read false fires FallingEdge. Value starts false, so a
                        // rising-edge bit that is already on fires on the first pass.
                        // SpecificValue falls to default and never fires, but its value is still
                        // recorded.
                        switch (item.MonitorType)
                        {
                            case MonitorTypeEnum.RisingEdge:
                                if (!item.Value && Value)
                                {
                                    // The handler runs on a task of its own, so a slow handler
                                    // does not hold up polling.
                                    Task.Factory.StartNew(() => this.electronicStatusUpdateDeal(this, item));
                                }
                                break;
                            case MonitorTypeEnum.FallingEdge:
                                if (item.Value && !Value)
                                {
                                    Task.Factory.StartNew(() => this.electronicStatusUpdateDeal(this, item));
                                }
                                break;
                            default:
                                break;
                        }
                        // The next pass compares against this read. The handler gets this same
                        // object, so by the time it runs, Value may already hold this read.
                        item.Value = Value;
                    });
                }
                catch (Exception ex)
                {
                    // An exception ends the pass early. Monitors not yet reached are read again in
                    // the next pass.
                    ElectronicManager.textDocument.WriteFile(ex.ToString() + "\n");
                }
                finally
                {
                    // In finally so that a failing pass still waits one second instead of retrying
                    // at once.
                    Thread.Sleep(1000);
                }
            }
        }
    }
}
