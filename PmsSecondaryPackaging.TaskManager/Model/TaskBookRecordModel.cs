/*
 * Maps rows of the task record table into read-only records, each describing one behaviour code
 * run on one task step by one carrier. It can map a single row or a whole table.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace PmsSecondaryPackaging.TaskManager.Model
{
    public class TaskBookRecordModel
    {
        /// <summary>
        /// 任务Id
        /// </summary>
        public string TaskID { get; private set; }
        public int StepID { get; private set; }
        public int Carrier { get; private set; }
        public int PmsBehavior { get; private set; }
        public bool IsFinished { get; private set; }
        public string StartTime { get; private set; }
        public string EndTime { get; private set; }

        public TaskBookRecordModel()
        {
        }

        /// <summary>
        /// Column names must match the table. The integer columns go through Convert.ToInt32, so a
        /// null in any of them throws instead of giving 0.
        /// </summary>
        public TaskBookRecordModel(DataRow dataRow)
        {
            TaskID = dataRow["TaskID"]?.ToString();
            StepID = Convert.ToInt32(dataRow["StepID"]);
            Carrier = Convert.ToInt32(dataRow["Carrier"]);
            PmsBehavior = Convert.ToInt32(dataRow["PmsBehavior"]);
            // Only a stored value of 1 counts as finished; 0 or any other number reads as false.
            IsFinished = Convert.ToInt32(dataRow["IsFinished"]) == 1;
            StartTime = dataRow["StartTime"]?.ToString();
            EndTime = dataRow["EndTime"]?.ToString();
        }

        public static List<TaskBookRecordModel> ToList(DataTable dataTable)
        {
            // An empty or missing table yields null rather than an empty list, so callers must
            // check for null.
            if (dataTable == null || dataTable.Rows.Count == 0)
            {
                return null;
            }
            else
            {
                List<TaskBookRecordModel> taskBookRecordModelList = new List<TaskBookRecordModel>();
                foreach (DataRow dataRow in dataTable.Rows)
                {
                    taskBookRecordModelList.Add(new TaskBookRecordModel(dataRow));
                }
                return taskBookRecordModelList;
            }
        }
    }
}
