using System.Linq;
using System.Threading;
using LegatoVDI_Web.Model;
using Xunit;

// All tests share the stand-in's one store and the static caches, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Sets up what the jobs need through the controllers, under names no other test uses.
/// </summary>
static class Portal
{
    static int count;

    public static string Unique(string prefix)
    {
        return prefix + Interlocked.Increment(ref count);
    }

    public static PolicyItem AddPolicy(int clipboard, int drive, int sound = 0)
    {
        string name = Unique("policy");
        new PolicyController().AddPolicy(new PolicyStruct { PolicyName = name, Clipboard = clipboard, Drive = drive, Sound = sound, Permission = 1, Resolution = 4, Performance = 3, AutoUpdate = 1 });
        return new PolicyController().GetPolicyList().Single(p => p.ShowPolicyName == name);
    }

    public static GroupItem AddGroup(PolicyItem policy, string parentGUID = "")
    {
        string name = Unique("group");
        new GroupController().AddGroup(name, policy.ShowPolicyID.ToString(), parentGUID);
        return new GroupController().GetGroupList().Single(g => g.ShowGroupName == name);
    }

    public static string AddUser(GroupItem group, string password = "pw")
    {
        string upn = Unique("user") + "@corp.test";
        new UserController().AddUser(upn, password, "Gil", "Hong", "Hong Gil", "010-1234", group.ShowGUID.ToString());
        return upn;
    }

    public static UserItem User(string upn)
    {
        return new UserController().GetUserList().Single(u => u.ShowUpn == upn);
    }

    /// <summary>
    /// A service plan on host 1 with a new storage, template and IP pool of two addresses; answers its SPID.
    /// </summary>
    public static string AddServicePlan(string name)
    {
        new WSStorageController().Add(name, "nas", "SMB", "/srv/" + name);
        new WSTempleteController().Add(name, "nas", "SMB", "/srv/images/" + name + ".vhdx", "Windows 10", "ko-KR", 64, "RDP");
        new WSIPPoolController().Add(name, "198.51.100.10", "198.51.100.11", "255.255.255.0", "198.51.100.1", "198.51.100.2", "", 10);
        new WSServicePlanController().Add(name, "1", "", Storage(name), "", Template(name), Pool(name), "1", 2, 4096, "Public");
        return new ServicePlanController().GetServicePlanList().Single(p => p.Name == name).SPID;
    }

    public static string Storage(string name)
    {
        return new StorageController().GetStorageList().Single(s => s.ShowStorageName == name).ShowStorageID;
    }

    public static string Template(string name)
    {
        return new TempleteController().GetTemplateList().Single(t => t.ShowName == name).ShowTemplateID;
    }

    public static string Pool(string name)
    {
        return new IPPoolController().GetIPPoolList().Single(p => p.ShowName == name).ShowIPID;
    }
}
