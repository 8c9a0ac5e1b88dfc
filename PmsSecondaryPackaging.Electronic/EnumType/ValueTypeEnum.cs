/*
 * Value kinds for a PLC address: a single bit or a word.
 */
using System.ComponentModel;

namespace PmsSecondaryPackaging.Electronic.EnumType
{
    public enum ValueTypeEnum
    {
        /// <summary>
        /// Bit Value
        /// </summary>
        [Description("Bit Value")]
        BitValue = 1,
        [Description("Melsec MC Binary")]
        WordValue = 2
    }
}
