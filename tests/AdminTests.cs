/*
 * Tests for the admin controller, run against the shared store. Each test adds an administrator
 * with an id from Portal.Unique. It then checks the admin list, the work log that LogController
 * reads, or the messages of refused changes. Every call uses a new AdminController.
 */
using System;
using System.Linq;
using LegatoVDI_Web.Model;
using Xunit;

public class AdminTests
{
    [Fact]
    public void AddedAdminIsListedAndTheAddIsInTheWorkLog()
    {
        string id = Portal.Unique("admin");

        new AdminController().AddAdmin(id, "pw", 1, "Min", "Lee", "Lee Min", "02-100");

        Assert.Contains(new AdminController().GetAdminList(), a => a.ShowUpn == id && a.ShowUserName == "Lee Min");
        // The first entry the log gives for this user, action and target is taken as the one this
        // add wrote. Its work text is the Korean label for an administrator add, and its detail is
        // the display name followed by the added-message.
        WorkLogItem entry = new LogController().GetWorkLog("admin", "추가", "관리자").First();
        Assert.Equal(new[] { "관리자 추가", "Lee Min 을 추가하였습니다." }, new[] { entry.ShowWork, entry.ShowDetail });
    }

    [Fact]
    public void AFailedAddIsInTheWorkLogAsAFailure()
    {
        string id = Portal.Unique("admin");
        new AdminController().AddAdmin(id, "pw", 1, "Min", "Lee", "Lee Min", "02-100");

        // The second add repeats the first one's UPN. xUnit's Throws matches the exact type, so
        // the refusal must surface as a plain Exception and not as a subclass.
        Assert.Throws<Exception>(() => new AdminController().AddAdmin(id, "pw", 1, "Min", "Lee", "Lee Min", "02-100"));

        // The failure detail is the display name, then the failure word with no space after the
        // name, then a colon and the refusal message.
        Assert.Equal("Lee Min추가실패:duplicate UPN: " + id, new LogController().GetWorkLog("admin", "추가", "관리자").First().ShowDetail);
    }

    [Fact]
    public void ModifiedAdminIsListed()
    {
        string id = Portal.Unique("admin");
        new AdminController().AddAdmin(id, "pw", 1, "Min", "Lee", "Lee Min", "02-100");

        // The call keeps the add's password "pw" and passes new names and a new phone. Only the
        // new display name and phone are checked below.
        new AdminController().ModifyAdmin(id, "pw", "Jun", "Park", "Park Jun", "02-200");

        UserItem admin = new AdminController().GetAdminList().Single(a => a.ShowUpn == id);
        Assert.Equal(new[] { "Park Jun", "02-200" }, new[] { admin.ShowUserName, admin.ShowPhone });
    }

    [Fact]
    public void ModifyAdminRefusesAnEmptyDisplayNameOrAWrongPassword()
    {
        string id = Portal.Unique("admin");
        new AdminController().AddAdmin(id, "pw", 1, "Min", "Lee", "Lee Min", "02-100");

        // Here both the display name and the password are wrong, yet the empty display name is the
        // message expected.
        Assert.Equal("표시이름항목이 비어있습니다.", Assert.Throws<Exception>(() => new AdminController().ModifyAdmin(id, "", "A", "B", "", "1")).Message);
        // The wrong-password message ends with the admin's id.
        Assert.Equal("wrong password: " + id, Assert.Throws<Exception>(() => new AdminController().ModifyAdmin(id, "bad", "A", "B", "C", "1")).Message);
        // Neither refused call may have changed the listed display name.
        Assert.Equal("Lee Min", new AdminController().GetAdminList().Single(a => a.ShowUpn == id).ShowUserName);
    }
}
