/*
 * Reads and writes the PMS_Sys_TaskBook table, one row per task, step, carrier and behaviour code,
 * each with a finished flag. It disconnects after every call. The manager uses it to decide
 * whether a code still needs queuing, while workers use it to mark codes finished and to clear
 * rows by task or by carrier.
 */
using PmsSecondaryPackaging.SystemConfig.Service;
using PmsSecondaryPackaging.TaskManager.Model;
using System.Data;
using System.Data.SqlClient;

namespace PmsSecondaryPackaging.TaskManager.Service
{
    public class TaskBookRecordService
    {
        /// <summary>
        /// Each service instance holds its own connection object to the PMS database.
        /// </summary>
        private ObriTra.DataBase.SQLServer.SQLServerExtension sqlServerExtension { get; set; } = new ObriTra.DataBase.SQLServer.SQLServerExtension(CConfigManager.DataBaseUrlConfig.PMSDataBaseUrl);
        public TaskBookRecordService()
        {
        }

        /// <summary>
        /// 查询任务是否完成
        /// </summary>
        /// <returns></returns>
        public bool SearchTaskBookIsFinish(string TaskID, int StepId, int Carrier, int PmsBehavior)
        {
            // The task id goes to the database as a parameter; the integer fields are formatted
            // straight into the filter.
            DataTable dataTable = sqlServerExtension.QueryTable("PMS_Sys_TaskBook", $"where TaskID = @TaskID and StepId = {StepId} and Carrier = {Carrier} and PmsBehavior = {PmsBehavior}", new SqlParameter("@TaskID", TaskID));
            // No row yet means the code has never been seen. A new unfinished row is inserted with
            // the current time and false is returned, so the caller goes on to queue the code.
            if (dataTable == null || dataTable.Rows.Count == 0)
            {
                sqlServerExtension.AddRecord("PMS_Sys_TaskBook", $"@TaskID,{StepId},{Carrier},{PmsBehavior},0,'{System.DateTime.Now.ToString()}','0'", new SqlParameter("@TaskID", TaskID));
                sqlServerExtension.Disconnect();
                return false;
            }
            // If several rows match, only the first one decides the result.
            TaskBookRecordModel model = new TaskBookRecordModel(dataTable.Rows[0]);
            sqlServerExtension.Disconnect();
            return model.IsFinished;
        }

        /// <summary>
        /// 设置任务完成
        /// </summary>
        public void SetTaskBookFinish(string TaskID, int StepID, int Carrier, int PmsBehavior)
        {
            // Only rows matching all four keys are marked finished; if none exist, nothing
            // changes.
            sqlServerExtension.UpdateRecord("PMS_Sys_TaskBook", $"IsFinished = 1,EndTime = '{System.DateTime.Now.ToString()}'", $"where TaskID = @TaskID and StepID = {StepID} and Carrier = {Carrier} and PmsBehavior = {PmsBehavior}", new SqlParameter("@TaskID", TaskID));
            sqlServerExtension.Disconnect();
        }

        /// <summary>
        /// 删除任务
        /// </summary>
        public void DeleteTaskBook(string TaskID)
        {
            // Removes the task's rows for every step, carrier and code at once.
            sqlServerExtension.DeleteRecord("PMS_Sys_TaskBook", "where TaskID = @TaskID", new SqlParameter("@TaskID", TaskID));
            sqlServerExtension.Disconnect();
        }
        /// <summary>
        /// 删除任务
        /// </summary>
        public void DeleteTaskBook(int Carrier)
        {
            // Clears every row for one carrier, whatever the task.
            sqlServerExtension.DeleteRecord("PMS_Sys_TaskBook", $"where Carrier = '{Carrier}'");
            sqlServerExtension.Disconnect();
        }
    }
}
