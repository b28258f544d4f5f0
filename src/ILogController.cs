/*
 * Contract that writes one work-log entry and reads work logs or error logs filtered by action,
 * category and an optional day range.
 */
using System;
using System.Web;
using LegatoVDI_Web.Model;

public interface ILogController
{
	void WriteWorkLog(string WorkerID, string Action, string WorkCategory, string Detail);
    /// <summary>
    /// StartDay and EndDay are strings defaulting to "", and those defaults are compiled into each
    /// calling site.
    /// </summary>
    WorkLogCollection GetWorkLog(string User, string Action, string WorkCategory, string StartDay = "", string EndDay = "");
    AlertLogCollection GetErrorLog(string Action, string WorkCategory, string StartDay = "", string EndDay = "");
}
