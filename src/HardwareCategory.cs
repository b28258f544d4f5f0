/*
 * Plain data structs, with no namespace, that hold host, network, network-group, collection and
 * requested-VM rows. Apart from the int Index in stRequiredVMItem, every field is a string,
 * including counts, sizes and dates. Any parsing or formatting of those values is left to the code
 * that fills or reads them.
 */
using System;
using System.Web;
using LegatoVDI_Web.Model;

/// <summary>
/// Numeric-looking fields such as CpuCore, TotalMemory and the disk sizes are strings, so comparing
/// or summing them needs an explicit parse first.
/// </summary>
public struct stHostItem
{
    public string HostID;
    public string HostName;
    public string Group;
    public string IP;
    public string State;
    public string StateDetail;
    public string CreateDate;
    public string ModifyDate;
    public string UpdateDate;
    public string CpuCore;
    public string CpuPerformance;
    public string TotalMemory;
    public string UsingMemory;
    public string MainDiskTotalSize;
    public string MainDiskUsingSize;
    public string PerformanceUpdateDate;
    public string DiskPerformanceUpdateDate;
    public string NetworkUplink;
    public string NetworkDownlink;
}

public struct stNetworkItem
{
    public string HSID;
    public string HostName;
    public string NetworkName;
    public string Type;
    public string Description;
    public string CreateDate;
    public string ModifyDate;
}

public struct stNetworkGroup
{
    public string HostGroup;
    public string NetworkName;
    public string Type;
    public string HostCount;
}

public struct stCollectionItem
{
    public string CollectionID;
    public string CollectionName;
    public string Type;
    public string Size;
    public string CreateDate;
    public string UpdateDate;
}

/// <summary>
/// Has the same fields, in the same order, as stDeletedVM in LegatoVDI_Web.Model, but the two are
/// separate types and cannot be assigned to each other.
/// </summary>
public struct stRequiredVMItem
{
    public int Index;
    public string VMName;
    public string UPN;
    public string RequestMember;
    public string SPID;
    public string State;
    public string StateDetail;
    public string CreateDate;
    public string UpdateDate;
}
