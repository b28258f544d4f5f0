/*
 * Drives HostController reads and WSHostController changes against a shared host store, then
 * checks what the lists show afterwards. The read tests fix the host, group, collection,
 * standby-host and network figures that the other tests depend on, such as Seoul holding hv-01 and
 * hv-02. Each test that changes data uses its own host or group (4, 8, Annex, 10) or a name from
 * Portal.Unique, so one test's edits do not disturb another test's expected lists.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using Xunit;

public class HostTests
{
    [Fact]
    public void HostsAreListedWithTheirFigures()
    {
        // Single fails the test if host ID "1" is missing or listed twice; CPU cores and memory
        // come back as strings.
        HostItem host = new HostController().GetHostList().Single(h => h.ShowHostID == "1");

        Assert.Equal(new[] { "hv-01", "Seoul", "192.0.2.11", "Running", "16", "128" }, new[] { host.ShowHostName, host.ShowGroupName, host.ShowIP, host.ShowState, host.CpuCore, host.TotalMemory });
    }

    [Fact]
    public void HostsOfAGroupAreOnlyThatGroups()
    {
        Assert.Equal(new[] { "hv-01", "hv-02" }, new HostController().GetHostList("Seoul").Select(h => h.ShowHostName));
    }

    [Fact]
    public void BothHostGroupListsGiveTheSameIDsAndNames()
    {
        HostController hosts = new HostController();
        HostGroupItem seoul = hosts.GetGroupList().Single(g => g.ShowGroupName == "Seoul");

        // Joining ID and name on each row compares both lists in order, so a group that differs in
        // either field or in position fails the test.
        Assert.Equal(hosts.GetGroupList().Select(g => g.ShowGroupID + g.ShowGroupName), hosts.GetHostGroupList().Select(g => g.ShowGroupID + g.ShowGroupName));
        // The static WideModel.HostGroupCollection must give the same ID for Seoul as the
        // controller does.
        Assert.Equal(seoul.ShowGroupID, WideModel.HostGroupCollection.Single(g => g.ShowGroupName == "Seoul").ShowGroupID);
    }

    [Fact]
    public void CollectionsAreListed()
    {
        CollectionInfoItem collection = new HostController().GetCollectionList().Single();

        Assert.Equal(new[] { "1", "Office", "Pooled", "20" }, new[] { collection.CollectionID, collection.CollectionName, collection.Type, collection.Size });
    }

    [Fact]
    public void StandbyHostsAreTheRealHostsNotRegistered()
    {
        StanbyHostCollection real = new HostController().GetStanbyHostList();

        // Host 1 appears among the standby hosts as Registered, while host 6 is present but marked
        // Unregistered.
        Assert.Equal("Registered", real.Single(h => h.ShowHostID == "1").ShowComparation);
        Assert.Equal(new[] { "hv-06", "192.0.2.16", "Unregistered" }, real.Where(h => h.ShowHostID == "6").Select(h => new[] { h.ShowHostName, h.ShowIP, h.ShowComparation }).Single());
    }

    [Fact]
    public void NetworksOfAHostAreListedWithItsName()
    {
        NetworkCollection networks = new HostController().GetNetworkList("2");

        Assert.Equal(new[] { "hv-02 Public External", "hv-02 Backup Internal" }, networks.Select(n => n.HostName + " " + n.NetworkName + " " + n.Type));
    }

    [Fact]
    public void NetworksOfAHostGroupCountItsHostsOnEach()
    {
        NetworkGroupCollection networks = new HostController().GetNetworkGroupList("Seoul");

        // Worked count: Seoul holds hv-01 and hv-02, and hv-02 has both networks, so Public
        // External counts 2 while Backup Internal counts 1, meaning only hv-02 has the backup
        // network.
        Assert.Equal(new[] { "Seoul Public External 2", "Seoul Backup Internal 1" }, networks.Select(n => n.HostGroup + " " + n.NetworkName + " " + n.Type + " " + n.HostCount));
    }

    [Fact]
    public void AddedHostIsTheRealHostWithItsNameAndAddress()
    {
        new WSHostController().Add("4");

        // The name and address come from the existing host 4, not from anything passed to Add.
        DataRow host = new WSHostController().GetHost("4").Rows[0];
        Assert.Equal(new[] { "hv-04", "192.0.2.14" }, new[] { host["Name"], host["IPAddress"] });
        Assert.Contains(new HostController().GetHostList(), h => h.ShowHostID == "4");
    }

    [Fact]
    public void MovedHostIsListedInItsNewGroup()
    {
        // A fresh group name shows that ModifyGroup accepts a group that was not created
        // beforehand, and hv-08 is then its only host.
        string group = Portal.Unique("rack");

        new WSHostController().ModifyGroup("8", group);

        Assert.Equal(new[] { "hv-08" }, new HostController().GetHostList(group).Select(h => h.ShowHostName));
    }

    [Fact]
    public void RenamedGroupKeepsItsIDAndHosts()
    {
        string id = new HostController().GetGroupList().Single(g => g.ShowGroupName == "Annex").ShowGroupID;

        new WSHostController().ModifyGroupName("Annex", "Annex-2");

        Assert.Equal(id, new HostController().GetGroupList().Single(g => g.ShowGroupName == "Annex-2").ShowGroupID);
        Assert.Equal(new[] { "hv-09" }, new HostController().GetHostList("Annex-2").Select(h => h.ShowHostName));
        // After the rename the old name is unknown, and the refusal reaches the caller as a plain
        // Exception carrying that message.
        Assert.Equal("unknown HostGroup: Annex", Assert.Throws<Exception>(() => new HostController().GetHostList("Annex")).Message);
    }

    [Fact]
    public void DeletedHostIsNoLongerListed()
    {
        new WSHostController().Delete("10");

        Assert.DoesNotContain(new HostController().GetHostList(), h => h.ShowHostID == "10");
    }

    [Fact]
    public void AFolderIsReadAsItsEntries()
    {
        // A uniquely named temp folder holds one subfolder and one empty file, so the listing has
        // exactly two rows.
        string folder = Path.Combine(Path.GetTempPath(), Portal.Unique("folder"));
        Directory.CreateDirectory(Path.Combine(folder, "images"));
        File.WriteAllText(Path.Combine(folder, "win10.vhdx"), "");

        DataTable entries = new WSHostController().GetFileSystem("hv-01", folder);

        // Entries are expected directory first, and each row gives its Name and a Type of
        // Directory or File.
        Assert.Equal(new[] { "images Directory", "win10.vhdx File" }, entries.Rows.Cast<DataRow>().Select(r => r["Name"] + " " + r["Type"]));
    }
}
