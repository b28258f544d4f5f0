using System;
using System.Linq;
using LegatoVDI_Web.Model;

/// <summary>
/// As a page would: adds a policy, a group under it and a user in that group, then lists the users with their policy labels.
/// </summary>
class Program
{
    static void Main()
    {
        PolicyController policies = new PolicyController();
        policies.AddPolicy(new PolicyStruct { PolicyName = "기본정책", Clipboard = 1, Drive = 3, Permission = 1, Resolution = 4, Sound = 0, Performance = 0x03, AutoUpdate = 1 });
        PolicyItem policy = policies.GetPolicyList().Single(p => p.ShowPolicyName == "기본정책");

        GroupController groups = new GroupController();
        groups.AddGroup("개발팀", policy.ShowPolicyID.ToString(), "");
        GroupItem group = groups.GetGroupList().Single(g => g.ShowGroupName == "개발팀");

        new UserController().AddUser("hong@corp.test", "P@ssw0rd", "길동", "홍", "홍길동", "010-1234-5678", group.ShowGUID.ToString());

        foreach (UserItem user in new UserController().GetUserList())
        {
            Console.WriteLine("{0} ({1}), {2}: 정책 {3}, 클립보드 {4}, 드라이브 {5}, 접속 {6}, 해상도 {7}, 사운드 {8}",
                user.ShowUserName, user.ShowUpn, user.ShowGroupName, user.ShowPolicyName, user.ShowPolicyClipBoard,
                user.ShowPolicyDrive, user.ShowPermission, user.ShowResolution, user.ShowSound);
        }
    }
}
