/*
 * Adds, modifies and deletes policies through PolicyController and checks how the listed
 * PolicyItem labels the stored codes. Portal.AddPolicy fixes permission 1, resolution 4,
 * performance 3 and auto-update 1, which is where the expected internal access, 1024 x 768, the
 * two performance names and 사용함 come from. The last test fixes how PolicyModel caches its list.
 */
using System;
using System.Linq;
using LegatoVDI_Web.Model;
using Xunit;

public class PolicyTests
{
    [Fact]
    public void AddedPolicyIsListedWithEveryValue()
    {
        PolicyItem policy = Portal.AddPolicy(2, 3, 1);

        Assert.Equal(new[] { "업로드 허용", "업로드/다운로드 허용", "사용안함", "내부접속", "1024 x 768", "Show Wallpaper ,Enable Full Window Drag", "사용함" },
            new[] { policy.ShowPolicyClipBoard, policy.ShowPolicyDrive, policy.ShowSound, policy.ShowPermission, policy.ShowResolution, policy.ShowPerformanceString, policy.ShowAutoUpdate });
    }

    [Fact]
    public void ModifiedPolicyIsListedWithItsNewNameAndValues()
    {
        PolicyItem policy = Portal.AddPolicy(0, 0);
        string name = Portal.Unique("renamed");

        // Codes 1024 and 2048 give the two priority labels (parent policy first, client setting
        // first), resolution 32 gives 1920 x 1080, and permission 2 gives external access.
        new PolicyController().ModifyPolicy(policy.ShowPolicyID.ToString(), new PolicyStruct { PolicyName = name, Clipboard = 1024, Drive = 2048, Resolution = 32, Permission = 2 });

        PolicyItem modified = new PolicyController().GetPolicyList().Single(p => p.ShowPolicyID == policy.ShowPolicyID);
        Assert.Equal(new[] { name, "상위정책우선", "클라이언트설정우선", "1920 x 1080", "외부접속" },
            new[] { modified.ShowPolicyName, modified.ShowPolicyClipBoard, modified.ShowPolicyDrive, modified.ShowResolution, modified.ShowPermission });
    }

    [Fact]
    public void DeletedPolicyIsNoLongerListedButOneInUseIsKept()
    {
        PolicyItem unused = Portal.AddPolicy(0, 0);
        PolicyItem used = Portal.AddPolicy(0, 0);
        Portal.AddGroup(used);

        new PolicyController().DeletePolicy(unused.ShowPolicyID);
        // Once a group refers to a policy, deleting that policy is refused with an Exception and
        // the policy stays listed.
        Assert.Throws<Exception>(() => new PolicyController().DeletePolicy(used.ShowPolicyID));

        PolicyCollection policies = new PolicyController().GetPolicyList();
        Assert.DoesNotContain(policies, p => p.ShowPolicyID == unused.ShowPolicyID);
        Assert.Contains(policies, p => p.ShowPolicyID == used.ShowPolicyID);
    }

    [Fact]
    public void PolicyModelLoadsOnFirstReadAndIsReplacedByEveryListRead()
    {
        // Clearing the static field makes the next read load the list again; the second read must
        // return that same instance.
        PolicyModel.pCollection = null;
        PolicyCollection loaded = PolicyModel.pCollection;
        Assert.Same(loaded, PolicyModel.pCollection);

        PolicyItem added = Portal.AddPolicy(0, 0);

        // The earlier instance does not gain the new policy, so a list read swaps in a new
        // collection rather than adding to the old one.
        Assert.DoesNotContain(loaded, p => p.ShowPolicyID == added.ShowPolicyID);
        Assert.Contains(PolicyModel.pmCollection(), p => p.ShowPolicyID == added.ShowPolicyID);
    }
}
