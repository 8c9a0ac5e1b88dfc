/*
 * A task book step behavior that writes or checks one PLC bit. TaskBookOperator finds the current
 * step and looks up the address row whose WorkStationName equals the step's WareHouseID. It then
 * takes the address property named by the behavior row and finds the PLC connection by the row's
 * PLCName. Finally it either writes the configured bool or reads the bit and compares it. Missing
 * configuration at any point gives true, so the step passes. Only a missing step, a failed write
 * or a read that differs from the expected value gives false.
 */
using PmsSecondaryPackaging.Electronic.Business;
using PmsSecondaryPackaging.Electronic.Manager;
using PmsSecondaryPackaging.Electronic.Model;
using PmsSecondaryPackaging.Electronic.Service;
using PmsSecondaryPackaging.Interface.Model.Carrier;
using PmsSecondaryPackaging.Interface.Model.StepBook;
using PmsSecondaryPackaging.Interface.Model.TaskBook;
using PmsSecondaryPackaging.TaskManager.TaskBookBehavior;
using System.Collections.Generic;

namespace PmsSecondaryPackaging.Electronic.TaskBookBehavior
{
    public class ElectronicTaskBookBehavior : BaseTaskBookBehavior
    {
        private ElectronicBehaviorModel electronicBehaviorModel { get; set; }
        public ElectronicTaskBookBehavior(ElectronicBehaviorModel electronicBehaviorModel) : base(electronicBehaviorModel.TaskBookBehavior)
        {
            this.electronicBehaviorModel = electronicBehaviorModel;
        }

        public override bool TaskBookSetting(TaskDetailInfoModel taskDetailInfo, List<StepDetailInfoModel> taskStepInfoList, CarrierInfoModel carrierInfo)
        {
           return base.TaskBookSetting(taskDetailInfo, taskStepInfoList, carrierInfo);
        }

        public override bool TaskBookOperator(TaskDetailInfoModel taskDetailInfo, List<StepDetailInfoModel> taskStepInfoList, CarrierInfoModel carrierInfo)
        {
            // With no behavior row, the step passes.
            if (electronicBehaviorModel == null) { return true; }
            // The current step is the one whose StepId equals the task's CurrentStepID, and no
            // match fails the step.
            StepDetailInfoModel stepDetailInfo = taskStepInfoList.Find(t => t.StepId == taskDetailInfo.CurrentStepID);
            if (stepDetailInfo == null)
            {
                return false;
            }
            var ElectronicAddressModel = ElectronicAddressService.Instance.SearchElectronicAddress(stepDetailInfo.WareHouseID);
            if (ElectronicAddressModel == null)
            {
                return true;
            }
            // Reads the property named by the behavior's Address, for example "Address2". The
            // match is case-sensitive, and a name that is not a property makes GetProperty give
            // null, so GetValue throws.
            var Address = ElectronicAddressModel.GetType().GetProperty(this.electronicBehaviorModel.Address).GetValue(ElectronicAddressModel)?.ToString();
            if (Address == null || Address.Length == 0)
            {
                return true;
            }
            // Takes the first connection whose PLCName equals the address row's PLCName.
            var ElectronicBaseBusiness = ElectronicManager.ElectronicBaseBusinessList.Find(t => t.electronicBaseModel.PLCName == ElectronicAddressModel.PLCName);
            if (ElectronicBaseBusiness == null)
            {
                return true;
            }
            switch (this.electronicBehaviorModel.Direction)
            {
                case EnumType.DirectionTypeEnum.SendToPLC:
                    // False when the write fails.
                    return ElectronicBaseBusiness.WriteBool(Address, this.electronicBehaviorModel.Value);
                case EnumType.DirectionTypeEnum.ReceiveFromPLC:
                    // A failed read gives false. So when the expected Value is false, a failed
                    // read still passes.
                    return ElectronicBaseBusiness.ReadBool(Address) == this.electronicBehaviorModel.Value;
                default:
                    break;
            }
            // A direction outside the enum passes the step.
            return true;
        }

        public override bool TaskBookTermination(TaskDetailInfoModel taskDetailInfo, List<StepDetailInfoModel> taskStepInfoList, CarrierInfoModel carrierInfo)
        {
            return base.TaskBookTermination(taskDetailInfo, taskStepInfoList, carrierInfo);
        }
    }
}
