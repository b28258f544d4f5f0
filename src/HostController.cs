/*
 * Reads host-side data from WSHostController as DataTables and maps each row, column by column,
 * into the model items the pages show: collections, host groups, hosts, standby hosts, networks
 * and network groups. Every list method follows the same path. It fetches a table, fills a struct
 * or locals from named columns with ToString(), wraps the values in an item, adds that item to a
 * new collection and returns the collection. No state is kept between calls apart from the shared
 * WSHostController instance. WideModel caches several of these results.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Data;

/// <summary>
/// HostController의 요약 설명
/// </summary>
public class HostController : IHostController
{
    private WSHostController hostController = new WSHostController();

	public HostController()
	{
        
	}
    public void AddHost()
    { 
        
    }

    public void ModifyHost()
    {
        
    }

    public void DeleteHost()
    {
        
    }

    public CollectionInfoCollection GetCollectionList()
    {
        DataTable DT;
        CollectionInfoCollection collectionInfoCollection = new CollectionInfoCollection();

        DT = hostController.CollectionList();

        // Declared without new and filled field by field, which C# allows only for a struct whose
        // fields are all assigned before use. A field added to the struct must also be set in this
        // loop, or the constructor call will not compile.
        stCollectionItem collectionItem;

        CollectionInfoItem item;
        // An empty table gives an empty collection, not null.
        foreach (DataRow RW in DT.Rows)
        {
            // The same variable is reused, and every row overwrites all of its fields before the
            // item is built.
            collectionItem.CollectionID = RW["CLID"].ToString();
            collectionItem.CollectionName = RW["Name"].ToString();
            collectionItem.Type = RW["Type"].ToString();
            collectionItem.Size = RW["Size"].ToString();
            collectionItem.CreateDate = RW["CreateDate"].ToString();
            collectionItem.UpdateDate = RW["UpdateDate"].ToString();

            item = new CollectionInfoItem(collectionItem);
            collectionInfoCollection.Add(item);
        }

        return collectionInfoCollection;
    }

    /// <summary>
    /// Group ID comes from the GHID column here, as in GetHostGroupList.
    /// </summary>
    public HostGroupCollection GetGroupList()
    {
        DataTable DT;       
        HostGroupCollection hostGroupCollection = new HostGroupCollection();

        DT = hostController.GroupList();

        string HostGroupID, HostGroupName;

        HostGroupItem item;
        foreach (DataRow RW in DT.Rows)
        {
            HostGroupID = RW["GHID"].ToString();
            HostGroupName = RW["Group"].ToString();

            item = new HostGroupItem(HostGroupID, HostGroupName);
            hostGroupCollection.Add(item);
        }

        return hostGroupCollection;
    }

    public HostCollection GetHostList(string Group = "")
    {
        DataTable DT;
        HostCollection collection = new HostCollection();

        // The empty default selects the full host list. Any other value, including whitespace,
        // asks for that one group.
        if (Group == "")
        {
            DT = hostController.List();
        }
        else
        {
            DT = hostController.ListOfGroup(Group);
        }

        stHostItem item;
        HostItem Hitem;

        foreach (DataRow RW in DT.Rows)
        {
            item.HostID = RW["HSID"].ToString();
            item.HostName = RW["Name"].ToString();
            item.Group = RW["Group"].ToString();
            item.IP = RW["IPAddress"].ToString();
            item.State = RW["State"].ToString();
            item.StateDetail = RW["StateDetail"].ToString();
            item.CpuCore = RW["CPUCore"].ToString();
            item.CpuPerformance = RW["CPUPerformance"].ToString();
            item.TotalMemory = RW["TotalMemory"].ToString();
            item.UsingMemory = RW["UsingMemory"].ToString();
            item.MainDiskTotalSize = RW["MainDiskTotalSize"].ToString();
            // The MainDiskUsingSize field is filled from the MainDiskUsingSpace column; the two
            // names differ.
            item.MainDiskUsingSize = RW["MainDiskUsingSpace"].ToString();
            item.NetworkUplink = RW["NetworkUplink"].ToString();
            item.NetworkDownlink = RW["NetworkDownlink"].ToString();
            item.CreateDate = RW["CreateDate"].ToString();
            item.ModifyDate = RW["ModifyDate"].ToString();
            item.UpdateDate = RW["UpdateDate"].ToString();
            item.PerformanceUpdateDate = RW["PerformanceUpdateDate"].ToString();
            item.DiskPerformanceUpdateDate = RW["DiskPerformanceUpdateDate"].ToString();

            Hitem = new HostItem(item);

            collection.Add(Hitem);
        }

        return collection;
    }

    public StanbyHostCollection GetStanbyHostList()
    {
        DataTable DT;
        StanbyHostCollection collection = new StanbyHostCollection();

        // Each row pairs a stored host ID with the RealHost, RealIP and Comparation values from
        // this comparison call, and all of them are kept as text.
        DT = hostController.CompareWithReal();
        
        string HostID;
        string RealHost;
        string RealIP;
        string Comparation;

        StanbyHostItem item;
        foreach (DataRow RW in DT.Rows)
        {
            HostID = RW["HSID"].ToString();
            RealHost = RW["RealHost"].ToString();
            RealIP = RW["RealIP"].ToString();
            Comparation = RW["Comparation"].ToString();

            item = new StanbyHostItem(HostID, RealHost, RealIP, Comparation);
            collection.Add(item);
        }

        return collection;
    }


    /// <summary>
    /// Same GroupList call as GetGroupList, with the ID read from the GHID column.
    /// </summary>
    public HostGroupCollection GetHostGroupList()
    {
        DataTable DT;
        HostGroupCollection collection = new HostGroupCollection();

        DT = hostController.GroupList();

        string HostGroupID, HostGroupName;

        HostGroupItem item;
        foreach (DataRow RW in DT.Rows)
        {
            HostGroupID = RW["GHID"].ToString();
            HostGroupName = RW["Group"].ToString();


            item = new HostGroupItem(HostGroupID, HostGroupName);
            collection.Add(item);
        }

       return collection;
    }

    public NetworkCollection GetNetworkList(string HostID="")
    {
        DataTable DT;
        NetworkCollection collection = new NetworkCollection();

        // Unlike GetHostList, the empty default goes straight to the remote call instead of
        // choosing a different method.
        DT = hostController.GetNetworkList(HostID);

        stNetworkItem item;

        NetworkItem networkItem;

        foreach (DataRow RW in DT.Rows)
        {
            item.HSID = RW["HSID"].ToString();
            item.HostName = RW["HostName"].ToString();
            item.NetworkName = RW["NetworkName"].ToString();
            item.Type = RW["Type"].ToString();
            item.Description = RW["Description"].ToString();
            item.CreateDate = RW["CreateDate"].ToString();
            item.ModifyDate = RW["ModifyDate"].ToString();

            networkItem = new NetworkItem(item);

            collection.Add(networkItem);
        }

        return collection;
    }

    public NetworkGroupCollection GetNetworkGroupList(string GroupName = "")
    {
        DataTable DT;
        NetworkGroupCollection collection = new NetworkGroupCollection();

        // GroupName, empty by default, is passed to the remote call unchanged.
        DT = hostController.GetNetworkGroupList(GroupName);

        stNetworkGroup item;

        NetworkGroupItem networkGroupItem;

        foreach (DataRow RW in DT.Rows)
        {
            item.HostGroup = RW["HostGroup"].ToString();
            item.NetworkName = RW["NetworkName"].ToString();
            item.Type = RW["Type"].ToString();
            // HostCount stays a string; no numeric conversion happens here.
            item.HostCount = RW["HostCount"].ToString();

            networkGroupItem = new NetworkGroupItem(item);

            collection.Add(networkGroupItem);
        }

        return collection;
    }
}
