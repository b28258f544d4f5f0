// Stand-in for the management server's log service: the work log and the error log are rows of
// the shared store (see ../Store.cs).
using System.Collections.Generic;
using System.Data;
using System.Linq;
using ManagementServerStandIn;

namespace WS_Log
{
    public class Log
    {
        static readonly string[] Columns = { "IID", "LID", "WorkerID", "Category", "Action", "Detail", "LogDate" };

        static DataTable WorkLog
        {
            get { return Store.Table("WorkLog", Columns); }
        }

        public string AddWorkLog(string lID, string workerID, string category, string action, string detail)
        {
            WorkLog.Rows.Add(Store.NewID(WorkLog, "IID"), lID, workerID, category, action, detail, Store.Now());
            return Store.Done;
        }

        /// <summary>
        /// The worker's name is the display name of the user whose UPN is the worker ID.
        /// </summary>
        public string GetWorkLog(int endIID, int quantity, string lID, string workerID, string category, string action, string startDate, string endDate)
        {
            IEnumerable<DataRow> rows = Page(WorkLog, endIID, quantity, startDate, endDate,
                new Dictionary<string, string> { { "LID", lID }, { "WorkerID", workerID }, { "Category", category }, { "Action", action } });
            return Store.Reply(new[] { "IID", "LID", "WorkerID", "WorkerName", "Category", "Action", "Detail", "LogDate" }, rows.Select(row => new[] {
                row["IID"].ToString(), row["LID"].ToString(), row["WorkerID"].ToString(), Store.Value(Store.Find(WS_ADUser.ADUser.Users, "UPN", row["WorkerID"].ToString()), "DisplayName"),
                row["Category"].ToString(), row["Action"].ToString(), row["Detail"].ToString(), row["LogDate"].ToString() }));
        }

        public string GetErrorLog(int endIID, int quantity, string category, string startDate, string endDate)
        {
            DataTable log = Store.Table("ErrorLog", Store.ErrorLogColumns);
            return Store.Reply(Page(log, endIID, quantity, startDate, endDate, new Dictionary<string, string> { { "Category", category } }),
                Store.ErrorLogColumns);
        }

        /// <summary>
        /// Newest first: the entries before endIID, at most quantity of them, logged within the dates (a date
        /// compares with as many characters of LogDate as it has) and equal to each filter. An empty filter or a
        /// zero endIID or quantity filters nothing.
        /// </summary>
        static IEnumerable<DataRow> Page(DataTable log, int endIID, int quantity, string startDate, string endDate, Dictionary<string, string> filters)
        {
            IEnumerable<DataRow> rows = Store.Rows(log).Reverse()
                .Where(row => endIID == 0 || int.Parse(row["IID"].ToString()) < endIID)
                .Where(row => string.IsNullOrEmpty(startDate) || string.CompareOrdinal(row["LogDate"].ToString(), startDate) >= 0)
                .Where(row => string.IsNullOrEmpty(endDate) || string.CompareOrdinal(row["LogDate"].ToString(), 0, endDate, 0, endDate.Length) <= 0)
                .Where(row => filters.All(filter => string.IsNullOrEmpty(filter.Value) || row[filter.Key].ToString() == filter.Value));
            return quantity == 0 ? rows : rows.Take(quantity);
        }
    }
}
