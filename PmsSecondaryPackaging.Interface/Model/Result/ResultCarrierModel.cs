using PmsSecondaryPackaging.Interface.Model.Carrier;
using System.Collections.Generic;

namespace PmsSecondaryPackaging.Interface.Model.Result
{
    /// <summary>
    /// 装备列表返回值模型
    /// </summary>
    public class ResultCarrierModel
    {
        /// <summary>
        /// 装备列表
        /// </summary>
        public List<CarrierInfoModel> ResultAgvDataList { get; set; }
    }
}
