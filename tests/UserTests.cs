/*
 * Adds, changes and deletes users through UserController and checks the listed UserItem. Its
 * policy and group details come from the group the user was added to, or from the policy and group
 * that ModifyUser names. Each user sits in its own group and policy from Portal, so
 * GetUserListOfGroup can be checked for an exact match.
 */
using System;
using System.Linq;
using LegatoVDI_Web.Model;
using Xunit;

public class UserTests
{
    [Fact]
    public void AddedUserIsListedWithTheGroupsPolicy()
    {
        PolicyItem policy = Portal.AddPolicy(1, 2);
        GroupItem group = Portal.AddGroup(policy);
        string upn = Portal.AddUser(group);

        UserItem user = Portal.User(upn);
        // ShowUID is expected to equal the group's GUID, and the policy ID and name come through
        // the group.
        Assert.Equal(new object[] { group.ShowGUID, "Hong Gil", group.ShowGroupName, policy.ShowPolicyID, policy.ShowPolicyName },
            new object[] { user.ShowUID, user.ShowUserName, user.ShowGroupName, user.ShowPolicyID, user.ShowPolicyName });
        // Clipboard code 1 reads as download allowed, and drive code 2 reads as upload allowed.
        Assert.Equal("다운로드 허용", user.ShowPolicyClipBoard);
        Assert.Equal("업로드 허용", user.ShowPolicyDrive);
    }

    [Fact]
    public void UsersOfAGroupAreOnlyThatGroups()
    {
        GroupItem group = Portal.AddGroup(Portal.AddPolicy(0, 0));
        string upn = Portal.AddUser(group);
        Portal.AddUser(Portal.AddGroup(Portal.AddPolicy(0, 0)));

        // A second user in a second group must not appear in this list.
        Assert.Equal(new[] { upn }, new UserController().GetUserListOfGroup(group.ShowGUID).Select(u => u.ShowUpn));
    }

    [Fact]
    public void ModifiedUserShowsItsOwnPolicyAndNewGroup()
    {
        string upn = Portal.AddUser(Portal.AddGroup(Portal.AddPolicy(0, 0)));
        PolicyItem own = Portal.AddPolicy(3, 0, 1);
        GroupItem moved = Portal.AddGroup(Portal.AddPolicy(0, 0));

        // The password matches the one Portal.AddUser sets by default, and the explicit policy ID
        // takes the place of the group's policy.
        new UserController().ModifyUser(upn, "pw", "Chul", "Kim", "Kim Chul", "010-9999", own.ShowPolicyID.ToString(), moved.ShowGUID.ToString());

        UserItem user = Portal.User(upn);
        // The user's own policy codes, clipboard 3 and sound 1, show as upload/download allowed
        // and 사용안함.
        Assert.Equal(new object[] { "Kim Chul", "Chul", "Kim", "010-9999", moved.ShowGroupName, own.ShowPolicyName, "업로드/다운로드 허용", "사용안함" },
            new object[] { user.ShowUserName, user.FirstName, user.Lastname, user.ShowPhone, user.ShowGroupName, user.ShowPolicyName, user.ShowPolicyClipBoard, user.ShowSound });
    }

    [Fact]
    public void ModifyUserRefusesAnEmptyDisplayNameOrAWrongPasswordBeforeChangingAnything()
    {
        string upn = Portal.AddUser(Portal.AddGroup(Portal.AddPolicy(0, 0)), "secret");
        UserController users = new UserController();

        // Here the display name is empty and the password is also wrong, yet the display-name
        // message is the one returned, so that check runs first.
        Assert.Equal("표시이름항목이 비어있습니다.", Assert.Throws<Exception>(() => users.ModifyUser(upn, "", "A", "B", "", "1", "", "")).Message);
        Assert.Equal("올바른 패스워드가 아닙니다.", Assert.Throws<Exception>(() => users.ModifyUser(upn, "wrong", "A", "B", "C", "1", "", "")).Message);
        // Neither refused call changed the stored name.
        Assert.Equal("Hong Gil", Portal.User(upn).ShowUserName);
    }

    [Fact]
    public void ChangedRoleIsListed()
    {
        string upn = Portal.AddUser(Portal.AddGroup(Portal.AddPolicy(0, 0)));

        new UserController().ModifyRole(upn, 2);

        Assert.Equal(2, Portal.User(upn).ShowRole);
    }

    [Fact]
    public void DeletedUserIsNoLongerListed()
    {
        string upn = Portal.AddUser(Portal.AddGroup(Portal.AddPolicy(0, 0)));

        new UserController().DeleteUser(upn);

        Assert.DoesNotContain(new UserController().GetUserList(), u => u.ShowUpn == upn);
    }

    [Fact]
    public void ARefusalComesBackAsTheServersMessage()
    {
        Exception refused = Assert.Throws<Exception>(() => new UserController().DeleteUser("nobody@corp.test"));

        // The refusal message names the kind of item and the UPN.
        Assert.Equal("unknown User: nobody@corp.test", refused.Message);
    }
}
