using System.ComponentModel;

namespace PmsSecondaryPackaging.Electronic.EnumType
{
    /// <summary>
    /// Integer values match the Direction column in the behavior table.
    /// </summary>
    public enum DirectionTypeEnum
    {
        /// <summary>
        /// Send To PLC
        /// </summary>
        [Description("Send To PLC")]
        SendToPLC = 1,
        /// <summary>
        /// Receive From PLC
        /// </summary>
        [Description("Receive From PLC")]
        ReceiveFromPLC = 2
    }
}
