/*
 * Order record plus its list of tasks, which is null until assigned.
 */
using System.Collections.Generic;
using Pms.DataLibrary.Models;

namespace Pms.DataLibrary.Order
{
    public class OrderData : OrderInfo
    {
        public List<TaskData> TaskList { get; set; }
    }
}
