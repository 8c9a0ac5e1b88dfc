/*
 * Step type for the order tree; it adds no members to StepInfo.
 */
using Pms.DataLibrary.Models;

namespace Pms.DataLibrary.Order
{
    public class StepData : StepInfo
    {
    }
}
