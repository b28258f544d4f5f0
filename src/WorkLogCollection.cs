/*
 * Defines an observable list of work log entries and the entry type itself. Each entry stores a
 * log ID and seven strings, including the date, in fields set once by its constructor and read
 * only through getters.
 */
using System;
using System.Collections.ObjectModel;
using System.Web;

public class WorkLogCollection : ObservableCollection<WorkLogItem>
{
    public WorkLogCollection()
    {
        
    }
    
}

public class WorkLogItem
{
    private int _logID;
    private string _work;
    private string _workerID;
    private string _workerName;
    private string _category;
    private string _action;
    private string _detail;
    /// <summary>
    /// Date is kept as the string supplied, not parsed, so any comparison on ShowDate compares text
    /// rather than time.
    /// </summary>
    private string _date;

    public WorkLogItem(int LogID, string Work, string WorkerID, string WorkerName, string Category, string Action, string Detail, string Date)
    {
        _logID = LogID;
        _work = Work;
        _workerID = WorkerID;
        _workerName = WorkerName;
        _category = Category;
        _action = Action;
        _detail = Detail;
        _date = Date;
    }

    public int ShowLogID { get { return _logID; } }
    public string ShowWork { get { return _work; } }
    public string WorkerID { get { return _workerID; } }
    public string ShowWorkerName { get { return _workerName; } }
    public string ShowCategory { get { return _category; } }
    public string ShowAction { get { return _action; } }
    public string ShowDetail { get { return _detail; } }
    public string ShowDate { get { return _date; } }

}
