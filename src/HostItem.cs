/*
 * Wraps one stHostItem record for display: every property returns one of its fields unchanged,
 * covering identity, state, dates, capacity and usage figures, and network links. All values are
 * strings, so no parsing or unit conversion happens here.
 */
using System.Web;

public class HostItem
{
    /// <summary>
    /// Set only by the constructor; no property writes back to it.
    /// </summary>
    private stHostItem _hostItem;

    public HostItem(stHostItem HostItem)
    {
        _hostItem = HostItem;
    }

    public string ShowHostID
    {
        get { return _hostItem.HostID; }
    }

    public string ShowGroupName
    {
        get { return _hostItem.Group; }
    }

    public string ShowHostName
    {
        get { return _hostItem.HostName; }
    }

    public string ShowIP
    {
        get { return _hostItem.IP; }
    }

    public string ShowState
    {
        get { return _hostItem.State; }
    }

    public string ShowStateDetail
    {
        get { return _hostItem.StateDetail; }
    }

    public string ShowCreateDate
    {
        get { return _hostItem.CreateDate; }
    }

    public string ShowModifyDate
    {
        get { return _hostItem.ModifyDate; }
    }

    public string ShowUpdateDate
    {
        get { return _hostItem.UpdateDate; }
    }

    /// <summary>
    /// Capacity and usage values stay strings, so comparing or summing them needs parsing by the
    /// caller.
    /// </summary>
    public string CpuCore { get { return _hostItem.CpuCore; } }
    public string CpuPerformance { get { return _hostItem.CpuPerformance; } }
    public string TotalMemory { get { return _hostItem.TotalMemory; } }
    public string UsingMemory { get { return _hostItem.UsingMemory; } }
    public string MainDiskTotalSize { get { return _hostItem.MainDiskTotalSize; } }
    public string MainDiskUsingSize { get { return _hostItem.MainDiskUsingSize; } }
    public string PerformanceUpdateDate { get { return _hostItem.PerformanceUpdateDate; } }
    public string DiskPerformanceUpdateDate { get { return _hostItem.DiskPerformanceUpdateDate; } }

    public string NetworkUplink { get { return _hostItem.NetworkUplink; } }
    public string NetworkDownlink { get { return _hostItem.NetworkDownlink; } }

}
