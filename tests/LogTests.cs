/*
 * Writes work-log entries and provokes a refused user change, then reads both logs back through
 * LogController filters.
 */
using System;
using System.Linq;
using Xunit;

public class LogTests
{
    [Fact]
    public void WrittenWorkIsReadBackFilteredByWorkerAndCategory()
    {
        string worker = Portal.Unique("worker");
        LogController log = new LogController();
        log.WriteWorkLog(worker, "Add", "Host", "hv-09");
        log.WriteWorkLog(worker, "Delete", "Storage", "nas-1");

        // The worker name is unique and the category filter drops the Storage entry, so exactly
        // one entry must match.
        WorkLogItem entry = log.GetWorkLog(worker, "", "Host").Single();

        Assert.Equal(new[] { "Host Add", worker, "Host", "Add", "hv-09" }, new[] { entry.ShowWork, entry.WorkerID, entry.ShowCategory, entry.ShowAction, entry.ShowDetail });
        // A date range long past excludes both entries just written.
        Assert.Empty(log.GetWorkLog(worker, "", "", "2000-01-01", "2000-12-31"));
    }

    [Fact]
    public void ARefusalIsInTheErrorLog()
    {
        Assert.Throws<Exception>(() => new UserController().ModifyPhone("ghost@corp.test", "1"));

        // Last takes the newest matching entry, because the error log is shared and keeps growing
        // across tests.
        AlertLogItem entry = new LogController().GetErrorLog("", "ADUser").Last(e => e.ShowMethodParameter == "ghost@corp.test");
        Assert.Equal(new[] { "WS_ADUser.ADUser", "ModifyPhone", "unknown User: ghost@corp.test" }, new[] { entry.ShowActionClass, entry.ShowMethodName, entry.ShowErrorMessage });
    }
}
