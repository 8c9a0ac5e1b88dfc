using System.ComponentModel;

namespace PmsSecondaryPackaging.Electronic.EnumType
{
    /// <summary>
    /// Integer values match the ProtocolType column. Each maps to one Hsl client class in
    /// ProtocolTypeChoise.
    /// </summary>
    public enum ProtocolTypeEnum
    {
        /// <summary>
        /// ModBusTcp
        /// </summary>
        [Description("ModBusTcp")]
        ModBusTcp = 1,
        /// <summary>
        /// Melsec MC Binary
        /// </summary>
        [Description("Melsec MC Binary")]
        MelsecMC = 2,
        /// <summary>
        /// Siemens S7
        /// </summary>
        [Description("Siemens S7")]
        SiemensS7 = 3,
        /// <summary>
        /// FinsTcp
        /// </summary>
        [Description("FinsTcp")]
        FinsTcp = 4,
        /// <summary>
        /// InovanceH5UTcp
        /// </summary>
        [Description("InovanceH5UTcp")]
        InovanceH5UTcp = 5,
    }
}
