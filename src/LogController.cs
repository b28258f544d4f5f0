/*
 * Writes and reads work and error logs through ADLogController and converts the returned
 * DataTables into a WorkLogCollection or an AlertLogCollection. Each read fetches the table, maps
 * each row's named columns into an item and returns the filled collection. Any failure is rethrown
 * to the caller, so no partial collection is returned.
 */
using System;
using System.Web;
using System.Data;
using LegatoVDI_Web.Controller.WS_Controller;

/// <summary>
/// LogController의 요약 설명
/// </summary>
public class LogController : ILogController
{
    private ADLogController controller = new ADLogController();

    public LogController()
    {
        
    }
    public void WriteWorkLog(string WorkerID, string Action, string WorkCategory, string Detail)
    {
        try
        {
            // The first argument joins category and action with a space, so WorkCategory "Group"
            // and Action "Add" give "Group Add". Category and action are also passed separately.
            controller.AddWorkLog(WorkCategory + " " + Action, WorkerID, WorkCategory, Action, Detail);
        }
        catch (Exception ex)
        {
            throw ex;
        }
        
    }
    public WorkLogCollection GetWorkLog(string User, string Action, string WorkCategory, string StartDay = "", string EndDay = "")
    {
        DataTable DT;
        WorkLogCollection collection = new WorkLogCollection();
        try
        {
            // The two leading zeros and the empty string are fixed, so only the user, category,
            // action and date filters vary. Empty date defaults are passed through unchanged.
            DT = controller.GetWorkLog(0, 0, "", User, WorkCategory, Action, StartDay, EndDay);


            int IID;
            string LID;
            string WorkerID;
            string WorkerName;
            string Category;
            string Action_Inner;
            string Detail;
            string LogDate;

            WorkLogItem item;
            foreach (DataRow RW in DT.Rows)
            {
                // A non-numeric or empty IID cell makes Convert.ToInt32 throw FormatException,
                // which the catch rethrows, ending the whole list.
                IID = Convert.ToInt32(RW["IID"].ToString());
                LID = RW["LID"].ToString();
                WorkerID = RW["WorkerID"].ToString();
                WorkerName = RW["WorkerName"].ToString();
                Category = RW["Category"].ToString();
                Action_Inner = RW["Action"].ToString();
                Detail = RW["Detail"].ToString();
                LogDate = RW["LogDate"].ToString();

                item = new WorkLogItem(IID, LID, WorkerID, WorkerName, Category, Action_Inner, Detail, LogDate);
                collection.Add(item);
            }



        }
        catch (Exception ex)
        {
            throw ex;
        }
        return collection;
    }
    public AlertLogCollection GetErrorLog(string Action, string WorkCategory, string StartDay = "", string EndDay = "")
    {
        DataTable DT;
        AlertLogCollection collection = new AlertLogCollection();
        try
        {
            // The two leading zeros are fixed; the category and date strings are passed as given.
            DT = controller.GetErrorLog(0, 0, WorkCategory, StartDay, EndDay);


            int LogID;
            string Category;
            string ActionClass;
            string MethodName;
            string MethodParameter;
            string ErrorMessage;
            string Date;

            AlertLogItem item;
            foreach (DataRow RW in DT.Rows)
            {
                // The IID column becomes the item's LogID, and LogDate becomes its Date.
                LogID = Convert.ToInt32(RW["IID"].ToString());
                Category = RW["Category"].ToString();
                ActionClass = RW["ActionClass"].ToString();
                MethodName = RW["MethodName"].ToString();
                MethodParameter = RW["MethodParameter"].ToString();
                ErrorMessage = RW["ErrorMessage"].ToString();
                Date = RW["LogDate"].ToString();

                item = new AlertLogItem(LogID, Category, ActionClass, MethodName, MethodParameter, ErrorMessage, Date);
                collection.Add(item);
            }



        }
        catch (Exception ex)
        {
            throw ex;
        }
        return collection;
    }
}
