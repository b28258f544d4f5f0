/*
 * Tests for listing desktops and for the requests that create and delete them. The first two tests
 * read a desktop the store starts with. The others make a policy, group and user through Portal
 * and file requests through WSRequestVMController. After deciding the requests, they check the
 * lists from VMCategoryController and VMReqController. Names from Portal.Unique keep each test's
 * rows apart from the rest of the shared store.
 */
using System;
using System.Data;
using System.Linq;
using LegatoVDI_Web.Model;
using Xunit;

public class DesktopTests
{
    [Fact]
    public void DesktopsAreListedWithTheirDates()
    {
        VMCategoryItem desktop = new VMCategoryController().GetVMList().Single(d => d.ShowName == "desk-kim");

        // The listed item carries the desktop's address, host name and UPN. It also carries its
        // update date in year-month-day hour:minute:second form.
        Assert.Equal(new[] { "192.0.2.101", "hv-01", "kim@corp.test", "2026-03-04 05:06:07" }, new[] { desktop.ShowIP, desktop.ShowHostName, desktop.ShowUPN, desktop.ShowUpdateDate });
    }

    [Fact]
    public void AUsersDesktopsAreOnlyTheirs()
    {
        // Only one name is expected, so no other desktop in the store may carry this UPN.
        // GetListOfUpn answers a DataTable, not items.
        Assert.Equal(new object[] { "desk-kim" }, new WSVMCategoryController().GetListOfUpn("kim@corp.test").Rows.Cast<DataRow>().Select(r => r["Name"]));
    }

    [Fact]
    public void AnApprovedRequestBecomesADesktopOfItsPlan()
    {
        // Each Portal call feeds the next: the user is made in a group, and the group is made on a
        // policy.
        string upn = Portal.AddUser(Portal.AddGroup(Portal.AddPolicy(0, 0)));
        string plan = Portal.AddServicePlan(Portal.Unique("plan"));
        string name = Portal.Unique("desk");
        WSRequestVMController requests = new WSRequestVMController();
        // The request's index is read from the first row of the table RequestVM answers.
        // Convert.ToInt32 takes the cell whatever type it holds.
        int index = Convert.ToInt32(requests.RequestVM(name, upn, "admin").Rows[0]["Index"]);
        // Before any decision the request lists as Requested.
        Assert.Equal("Requested", new VMReqController().GetReqVMList().Single(r => r.ShowIndex == index).ShowState);

        requests.VMApply(index, plan);

        VMCategoryItem desktop = new VMCategoryController().GetVMList().Single(d => d.ShowName == name);
        // The new desktop carries the requester's UPN. It also gets the address, host, collection
        // and OS that the plan from Portal.AddServicePlan leads to.
        Assert.Equal(new[] { upn, "198.51.100.10", "hv-01", "Office", "Windows 10" }, new[] { desktop.ShowUPN, desktop.ShowIP, desktop.ShowHostName, desktop.ShowCollectionName, desktop.ShowOS });
        // After approval the request lists as Applied and records the chosen plan's id.
        Assert.Equal(new[] { "Applied", plan }, new VMReqController().GetReqVMList().Where(r => r.ShowIndex == index).Select(r => new[] { r.ShowState, r.ShowSPID }).Single());
    }

    [Fact]
    public void ARefusedRequestMakesNoDesktopAndIsDecidedOnce()
    {
        string upn = Portal.AddUser(Portal.AddGroup(Portal.AddPolicy(0, 0)));
        string name = Portal.Unique("desk");
        WSRequestVMController requests = new WSRequestVMController();
        int index = Convert.ToInt32(requests.RequestVM(name, upn, "admin").Rows[0]["Index"]);

        requests.VMRefuse(index);

        Assert.Equal("Refused", new VMReqController().GetReqVMList().Single(r => r.ShowIndex == index).ShowState);
        // A refused request adds no desktop.
        Assert.DoesNotContain(new VMCategoryController().GetVMList(), d => d.ShowName == name);
        // Once refused, the request is no longer waiting, so approving it with a new plan must
        // throw.
        Assert.Throws<Exception>(() => requests.VMApply(index, Portal.AddServicePlan(Portal.Unique("plan"))));
    }

    [Fact]
    public void AnApprovedDeletionRemovesTheDesktopAndARefusedOneKeepsIt()
    {
        string upn = Portal.AddUser(Portal.AddGroup(Portal.AddPolicy(0, 0)));
        WSRequestVMController requests = new WSRequestVMController();
        string[] names = { Portal.Unique("desk"), Portal.Unique("desk") };
        string plan = Portal.AddServicePlan(Portal.Unique("plan"));
        foreach (string name in names)
        {
            // Each name is requested and at once approved on the same plan, so the user owns two
            // desktops.
            requests.VMApply(Convert.ToInt32(requests.RequestVM(name, upn, "admin").Rows[0]["Index"]), plan);
        }

        int deleted = Convert.ToInt32(requests.RequestDeleteVM(names[0], "admin").Rows[0]["Index"]);
        int kept = Convert.ToInt32(requests.RequestDeleteVM(names[1], "admin").Rows[0]["Index"]);
        // One deletion request is approved and the other refused.
        requests.VMDeleteApply(deleted);
        requests.VMDeleteRefuse(kept);

        // Filtering by this test's fresh user keeps other tests' desktops out. Only the second
        // name may remain.
        Assert.Equal(new[] { names[1] }, new VMCategoryController().GetVMList().Where(d => d.ShowUPN == upn).Select(d => d.ShowName));
        VMDeleteCategoryCollection deletions = new VMCategoryController().GetDeletedVMList();
        // Each deletion request lists the UPN of the desktop it names and its decision, in the
        // order deleted then kept.
        Assert.Equal(new[] { upn + " Applied", upn + " Refused" }, new[] { deleted, kept }.Select(i => deletions.Single(d => d.ShowIndex == i)).Select(d => d.ShowUPN + " " + d.ShowState));
    }
}
