/*
 * Tests for GroupController and GroupModel. Groups are made through Portal on policies that Portal
 * also makes. They are then changed or deleted through GroupController and checked both in its
 * list and in GroupModel's static collection, which the controller's calls are expected to keep
 * current. The last test drives GroupModel's own add and delete on that collection.
 */
using System;
using System.Linq;
using LegatoVDI_Web.Model;
using Xunit;

public class GroupTests
{
    [Fact]
    public void AddedGroupIsListedWithItsPolicysClipboardAndDrive()
    {
        PolicyItem policy = Portal.AddPolicy(1, 2);
        GroupItem parent = Portal.AddGroup(policy);

        GroupItem group = Portal.AddGroup(policy, parent.ShowGUID.ToString());

        // A group made with no parent shows -1 as its parent, and a child shows the parent's GUID.
        // The policy made from 1 and 2 shows its clipboard and drive values as the Korean texts
        // for download allowed and upload allowed.
        Assert.Equal(new object[] { -1, parent.ShowGUID, policy.ShowPolicyName, "다운로드 허용", "업로드 허용" },
            new object[] { parent.ShowParentID, group.ShowParentID, group.ShowPolicyName, group.ShowPolicyClipBoard, group.ShowPolicyDrive });
    }

    [Fact]
    public void ModifiedGroupIsListedWithItsNewNameParentAndPolicy()
    {
        GroupItem group = Portal.AddGroup(Portal.AddPolicy(0, 0));
        GroupItem parent = Portal.AddGroup(Portal.AddPolicy(0, 0));
        PolicyItem policy = Portal.AddPolicy(3, 3);
        string name = Portal.Unique("renamed");

        // The arguments are the group's GUID, the new name, the policy id and the parent GUID, all
        // as strings.
        new GroupController().ModifyGroup(group.ShowGUID.ToString(), name, policy.ShowPolicyID.ToString(), parent.ShowGUID.ToString());

        // The change is read from GroupModel.gCollection, not from a new list call, so the
        // controller's modify must update that shared collection itself.
        GroupItem modified = GroupModel.gCollection.Single(g => g.ShowGUID == group.ShowGUID);
        Assert.Equal(new object[] { name, parent.ShowGUID, policy.ShowPolicyName }, new object[] { modified.ShowGroupName, modified.ShowParentID, modified.ShowPolicyName });

        // Renamed back in a second call, which compares with the shared list.
        new GroupController().ModifyGroup(group.ShowGUID.ToString(), group.ShowGroupName, policy.ShowPolicyID.ToString(), parent.ShowGUID.ToString());
        // The list the controller gives afterwards shows the original name again.
        Assert.Equal(group.ShowGroupName, new GroupController().GetGroupList().Single(g => g.ShowGUID == group.ShowGUID).ShowGroupName);
    }

    [Fact]
    public void DeletedGroupIsNoLongerListed()
    {
        GroupItem group = Portal.AddGroup(Portal.AddPolicy(0, 0));

        new GroupController().DeleteGroup(group.ShowGUID);

        Assert.DoesNotContain(new GroupController().GetGroupList(), g => g.ShowGUID == group.ShowGUID);
    }

    [Fact]
    public void DeletedGroupLeavesTheSharedList()
    {
        GroupItem group = Portal.AddGroup(Portal.AddPolicy(0, 0));
        // The new group is already in gCollection before the delete.
        Assert.Contains(GroupModel.gCollection, g => g.ShowGUID == group.ShowGUID);

        new GroupController().DeleteGroup(group.ShowGUID);
        // After the delete, gmCollection() no longer holds it.
        Assert.DoesNotContain(GroupModel.gmCollection(), g => g.ShowGUID == group.ShowGUID);
    }

    [Fact]
    public void GroupModelAddsAndDeletesGroupsInTheSharedList()
    {
        GroupItem listed = Portal.AddGroup(Portal.AddPolicy(0, 0));
        Portal.AddGroup(Portal.AddPolicy(0, 0));
        // The ids of every listed group except one are taken before GroupModel's own calls.
        int[] others = new GroupController().GetGroupList().Select(g => g.ShowGUID).Where(id => id != listed.ShowGUID).ToArray();

        // The added group has GUID -5, which no group made through Portal is expected to have.
        GroupModel.AddGroup(new GroupItem(-5, -1, "added", "policy", 0, 0));
        GroupModel.DeleteGroup(listed.ShowGUID);
        // No group has GUID -6, so this delete is expected to change nothing and not throw.
        GroupModel.DeleteGroup(-6);

        // The collection must hold the other groups in list order with the added group last. So
        // AddGroup appends, and DeleteGroup removes only the matching GUID.
        Assert.Equal(others.Concat(new[] { -5 }), GroupModel.gCollection.Select(g => g.ShowGUID));
    }
}
