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
}
