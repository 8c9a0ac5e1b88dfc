/*
 * Task record plus its list of steps, which is null until assigned.
 */
using System.Collections.Generic;
using Pms.DataLibrary.Models;

namespace Pms.DataLibrary.Order
{
    public class TaskData : TaskInfo
    {
        public List<StepData> StepList { get; set; }
    }
}
