/*
 * Contract for listing hosts, collections, host groups, networks and network groups, along with
 * host add, modify and delete operations that take no arguments.
 */
using System;

public interface IHostController
{
    void AddHost();
    void ModifyHost();
    void DeleteHost();
    /// <summary>
    /// The default "" is compiled into each caller, so changing it later needs those callers to be
    /// recompiled.
    /// </summary>
    HostCollection GetHostList(string Group = "");
    CollectionInfoCollection GetCollectionList();
    HostGroupCollection GetGroupList();
    NetworkCollection GetNetworkList(String HostName = "");
    NetworkGroupCollection GetNetworkGroupList(String GroupName = "");
}
