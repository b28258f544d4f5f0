/*
 * Exercises the WS controllers that add, rename, regroup and delete IP pools, storage, templates
 * and service plans. Each change is checked through the matching list controller or through a Get
 * that returns a DataTable. Every resource takes a name from Portal.Unique, so tests never collide
 * on names. The service-plan tests build on Portal.AddServicePlan, which ties host 1 to a new
 * storage, template and two-address pool. The last tests fix the RDP settings and the message
 * returned for a refused lookup.
 */
using System;
using System.Data;
using System.Linq;
using LegatoVDI_Web.Model;
using Xunit;

public class ResourceTests
{
    [Fact]
    public void IPPoolsAreAddedListedRenamedAndDeleted()
    {
        string name = Portal.Unique("pool");
        WSIPPoolController pools = new WSIPPoolController();
        pools.Add(name, "203.0.113.1", "203.0.113.9", "255.255.255.0", "203.0.113.254", "203.0.113.253", "", 20);
        IPPoolItem pool = new IPPoolController().GetIPPoolList().Single(p => p.ShowName == name);
        // The VLAN, passed as the int 20, is listed as the string "20".
        Assert.Equal(new[] { "203.0.113.1", "203.0.113.9", "20" }, new[] { pool.ShowIPStart, pool.ShowIPEnd, pool.ShowVLAN });

        pools.ModifyName(pool.ShowIPID, name + "-b");
        // Get reads a single pool by ID, so row 0 is the renamed pool.
        Assert.Equal(name + "-b", pools.Get(pool.ShowIPID).Rows[0]["Name"]);

        pools.Delete(pool.ShowIPID);
        Assert.DoesNotContain(new IPPoolController().GetIPPoolList(), p => p.ShowIPID == pool.ShowIPID);
    }

    [Fact]
    public void AnIPPoolsAddressesAreThoseUsedByDesktopsAndTheRest()
    {
        string name = Portal.Unique("pool");
        WSIPPoolController pools = new WSIPPoolController();
        pools.Add(name, "192.0.2.100", "192.0.2.102", "255.255.255.0", "192.0.2.1", "", "", 0);
        string id = Portal.Pool(name);

        Func<DataTable, string[]> addresses = table => table.Rows.Cast<DataRow>().Select(r => r["IP"].ToString()).ToArray();
        // Worked range: .100 to .102 inclusive gives three addresses; .101 is the one in use, so
        // the unused list holds the other two.
        Assert.Equal(new[] { "192.0.2.100", "192.0.2.101", "192.0.2.102" }, addresses(pools.IPList(id)));
        Assert.Equal(new[] { "192.0.2.101" }, addresses(pools.IPUsingList(id)));
        Assert.Equal(new[] { "192.0.2.100", "192.0.2.102" }, addresses(pools.IPNotUseList(id)));
    }

    [Fact]
    public void StorageIsAddedRenamedGroupedAndDeleted()
    {
        string name = Portal.Unique("nas");
        string group = Portal.Unique("tier");
        WSStorageController storage = new WSStorageController();
        storage.Add(name, "nas", "SMB", "/srv/" + name);
        string id = Portal.Storage(name);

        storage.ModifyName(id, name + "-b");
        storage.ModifyGroup(id, group);
        Assert.Equal(name + "-b", storage.GetStorage(id).Rows[0]["Name"]);
        // The storage keeps its original path after the rename, and the listing for the new group
        // must contain this storage alone.
        Assert.Equal(new[] { name + "-b /srv/" + name + " SMB" }, storage.ListOfGroup(group).Rows.Cast<DataRow>().Select(r => r["Name"] + " " + r["Path"] + " " + r["Type"]));
        Assert.Contains(new StorageController().GetGroupList(), g => g.ShowGroupName == group);

        storage.ModifyGroupName(group, group + "-b");
        // Renaming the group carries the storage along under the new group name.
        Assert.Equal(group + "-b", new StorageController().GetStorageList().Single(s => s.ShowStorageID == id).ShowStorageGroup);

        storage.Delete(id);
        Assert.DoesNotContain(new StorageController().GetStorageList(), s => s.ShowStorageID == id);
    }

    [Fact]
    public void TemplatesAreAddedRenamedAndDeleted()
    {
        string name = Portal.Unique("image");
        WSTempleteController templates = new WSTempleteController();
        templates.Add(name, "nas", "SMB", @"\\nas\images\win10.vhdx", "Windows 10", "ko-KR", 64, "RDP");
        VMTempateItem template = new TempleteController().GetTemplateList().Single(t => t.ShowName == name);
        // The full path splits at the last backslash into the folder and the file name.
        Assert.Equal(new[] { @"\\nas\images", "win10.vhdx", "Windows 10" }, new[] { template.ShowPath, template.ShowFileName, template.ShowOS });

        templates.ModifyName(template.ShowTemplateID, name + "-b");
        Assert.Equal(name + "-b", templates.Get(template.ShowTemplateID).Rows[0]["Name"]);

        templates.Delete(template.ShowTemplateID);
        Assert.DoesNotContain(new TempleteController().GetTemplateList(), t => t.ShowTemplateID == template.ShowTemplateID);
    }

    [Fact]
    public void ServicePlansShowTheNamesOfWhatTheyUse()
    {
        string name = Portal.Unique("plan");
        string id = Portal.AddServicePlan(name);
        // Clearing these caches keeps the name lookup from relying on lists read before this
        // plan's storage, template and pool were added.
        WideModel.StorageCollection = null;
        WideModel.TemplateCollection = null;
        WideModel.IPpoolCollection = null;

        ServicePlanItem plan = new ServicePlanController().GetServicePlanList().Single(p => p.SPID == id);

        // The expected values trace back to AddServicePlan: host 1 is hv-01, collection 1 is
        // Office Pooled, and 2 cores with 4096 memory were passed in.
        Assert.Equal(new[] { "hv-01", name, name, name, "Office", "Pooled", "2", "4096" },
            new[] { plan.ShowHostName, plan.ShowStorageName, plan.ShowTemplateName, plan.ShowIPPoolName, plan.CollectionName, plan.CollectionType, plan.CPUCore, plan.Memory });
    }

    [Fact]
    public void ServicePlansAreChangedAndDeleted()
    {
        string id = Portal.AddServicePlan(Portal.Unique("plan"));
        string other = Portal.Unique("plan");
        Portal.AddServicePlan(other);
        WSServicePlanController plans = new WSServicePlanController();
        string group = new HostController().GetGroupList().Single(g => g.ShowGroupName == "Seoul").ShowGroupID;

        // The new name ends in -b, so it cannot clash with the other plan, which keeps its own
        // name.
        plans.ModifyName(id, other + "-b");
        plans.ModifyHost(id, "2", group);
        plans.ModifyStorage(id, Portal.Storage(other), "");
        plans.ModifyVMTemplate(id, Portal.Template(other));
        plans.ModifyIPPool(id, Portal.Pool(other));
        plans.ModifyCollection(id, "1");
        plans.ModifyInterface(id, 4, 8192, "Backup");
        // Its result is unused; the call only has to succeed on the changed plan.
        plans.Get(id);

        ServicePlanItem plan = new ServicePlanController().GetServicePlanList().Single(p => p.SPID == id);
        // Host 2 in group Seoul and the other plan's storage, template and pool IDs replace the
        // originals; CPU, memory and NIC come from ModifyInterface.
        Assert.Equal(new[] { other + "-b", "2", "Seoul", Portal.Storage(other), Portal.Template(other), Portal.Pool(other), "4", "8192", "Backup" },
            new[] { plan.Name, plan.HSID, plan.ShowHostGroupName, plan.STID, plan.VTID, plan.IPID, plan.CPUCore, plan.Memory, plan.NICName });

        plans.Delete(id);
        Assert.DoesNotContain(new ServicePlanController().GetServicePlanList(), p => p.SPID == id);
    }

    [Fact]
    public void RdpSettingsAreReadAsGiven()
    {
        DataTable settings = new LegatoVDI_Web.Controller.RDPSettingController().GetAllRdpSettings();

        Assert.Equal(new[] { "RedirectClipboard=1", "AudioMode=0" }, settings.Rows.Cast<DataRow>().Select(r => r["Name"] + "=" + r["Value"]));
    }

    [Fact]
    public void AnUnknownIDComesBackAsTheServersMessage()
    {
        // An unknown ID surfaces as a plain Exception whose message names the kind of item and the
        // ID.
        Assert.Equal("unknown ServicePlan: 999", Assert.Throws<Exception>(() => new WSServicePlanController().Get("999")).Message);
    }
}
