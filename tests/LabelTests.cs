/*
 * Checks the text labels that PolicyItem, UserItem and GroupItem show for policy codes, and the
 * StringToInt converters that turn labels back into codes. Round trips cover every label in each
 * PolicyString choice list. The other tests fix what unlisted codes, unknown text and performance
 * bit flags turn into.
 */
using System.Linq;
using LegatoVDI_Web.Model;
using Xunit;

public class LabelTests
{
    /// <summary>
    /// Builds a user whose only meaningful input is the policy; the other arguments are fixed
    /// filler.
    /// </summary>
    static UserItem User(PolicyStruct policy)
    {
        return new UserItem(1, "u", "n", "f", "l", 0, "g", policy, "p", 0);
    }

    [Fact]
    public void EveryChoiceLabelConvertsToTheCodeThatShowsIt()
    {
        // Each label must survive the trip from label to code and back to label, so a converter
        // and a display that disagree on any code fail here.
        Assert.All(PolicyString.ResolutionPolicy.Cast<string>(), label =>
            Assert.Equal(label, new PolicyItem(0, "", 0, 0, 0, 0, 0, 0, PolicyResolution.StringToInt(label)).ShowResolution));
        Assert.All(PolicyString.AuthPolicy.Cast<string>(), label =>
            Assert.Equal(label, User(new PolicyStruct { Permission = PolicyPermission.StringToInt(label) }).ShowPermission));
        Assert.All(PolicyString.EnablePolicy.Cast<string>(), label =>
            Assert.Equal(label, new PolicyItem(0, "", 0, 0, 0, 0, PolicyBool.StringToInt(label), 0, 0).ShowAutoUpdate));
    }

    [Fact]
    public void UnknownTextConvertsToZero()
    {
        Assert.Equal(new[] { 0, 0, 0 }, new[] { PolicyResolution.StringToInt("4K"), PolicyPermission.StringToInt("VPN"), PolicyBool.StringToInt("maybe") });
    }

    [Fact]
    public void UnlistedCodesShowEmptyButSoundShowsDisabled()
    {
        // Codes 7 and resolution 6 match no label, so most fields come back empty; sound shows
        // 사용안함 instead, and a performance code of 0 shows 허용안함.
        PolicyItem policy = new PolicyItem(0, "", 7, 7, 7, 0, 7, 7, 6);
        UserItem user = User(new PolicyStruct { Clipboard = 7, Drive = 7, Sound = 7, Permission = 7, Resolution = 6, AutoUpdate = 7 });

        Assert.Equal(new[] { "", "", "", "", "", "사용안함", "허용안함" },
            new[] { policy.ShowPolicyClipBoard, policy.ShowPolicyDrive, policy.ShowPermission, policy.ShowResolution, policy.ShowAutoUpdate, policy.ShowSound, policy.ShowPerformanceString });
        Assert.Equal(new[] { "", "", "", "", "", "사용안함" },
            new[] { user.ShowPolicyClipBoard, user.ShowPolicyDrive, user.ShowPermission, user.ShowResolution, user.ShowAutoUpdate, user.ShowSound });
    }

    [Fact]
    public void GroupLabelsKnowOnlyTheTransferDirections()
    {
        GroupItem group = new GroupItem(1, -1, "g", "p", 2, 1024);

        Assert.Equal(new[] { "", "업로드 허용" }, new[] { group.ShowPolicyClipBoard, group.ShowPolicyDrive });
    }

    [Fact]
    public void PerformanceFlagsAreListedWithTheInheritedMarkAfterThem()
    {
        // Worked flags: 0x403 is 0x400 plus bits 0x1 and 0x2, which gives the two names joined by
        // " ," followed by the (상속) mark; 0x400 alone leaves only the mark with its leading space.
        Assert.Equal(new[] { "Show Wallpaper ,Enable Full Window Drag (상속)", " (상속)", "Enable Themes ,Enable Font Smoothing" },
            new[] { 0x403, 0x400, 0x18 }.Select(code => new PolicyItem(0, "", 0, 0, 0, code, 0, 0, 0).ShowPerformanceString));
    }
}
