// Stand-in for the management server's desktop services: desktops (the VM table, given by the
// data file) and the requests to create and delete them are rows of the shared store (see
// ../Store.cs). Approving a request adds or removes the desktop's row; no machine is made.
using System.Data;
using System.Linq;
using System.Runtime.CompilerServices;
using ManagementServerStandIn;

namespace WS_VM
{
    public class VM
    {
        static readonly string[] Columns = { "Name", "IP", "HSID", "HostName", "StoragePath", "UPN", "CLID", "CollectionName", "BaseVMTemplateVTID",
            "BaseVMTemplateName", "OS", "State", "StateDetail", "VMState", "VMStateDetail", "VMUptime", "VMStateUpdateTime", "CreateDate", "ModifyDate", "UpdateDate" };

        internal static DataTable Desktops
        {
            get { return Store.Table("VM", Columns); }
        }

        public string List()
        {
            return Store.Reply(Store.Rows(Desktops), Columns);
        }

        public string ListOfUpn(string upn)
        {
            return Store.Reply(Store.Rows(Desktops).Where(desktop => desktop["UPN"].ToString() == upn), Columns);
        }

        /// <summary>
        /// The requests in that state (Requested, Applied, Refused); an empty state gives all.
        /// </summary>
        internal static string InState(DataTable requests, string[] columns, string state)
        {
            return Store.Reply(Store.Rows(requests).Where(request => state == "" || request["State"].ToString() == state), columns);
        }

        /// <summary>
        /// The request of that index while it waits for a decision; else null, and the refusal.
        /// </summary>
        internal static DataRow Pending(object service, DataTable requests, int index, out string refusal, [CallerMemberName] string method = "")
        {
            DataRow request = Store.Find(requests, "Index", index.ToString());
            refusal = request == null ? Store.Refuse(service, "unknown request", index.ToString(), method)
                : request["State"].ToString() != "Requested" ? Store.Refuse(service, "request already " + request["State"], index.ToString(), method) : null;
            return refusal == null ? request : null;
        }

        /// <summary>
        /// Marks the pending request of that index Refused.
        /// </summary>
        internal static string Refuse(object service, DataTable requests, int index, [CallerMemberName] string method = "")
        {
            string refusal;
            if (Pending(service, requests, index, out refusal, method) == null) return refusal;
            return Store.Modify(service, requests, "Index", index.ToString(), new[] { "State", "Refused", "UpdateDate", Store.Now() }, method);
        }
    }
}

namespace WS_VMCreate
{
    public class VMCreate
    {
        static readonly string[] Columns = { "Index", "VMName", "UPN", "RequestMember", "SPID", "State", "StateDetail", "CreateDate", "UpdateDate" };

        static DataTable Requests
        {
            get { return Store.Table("VMCreate", Columns); }
        }

        public string List(string state)
        {
            return WS_VM.VM.InState(Requests, Columns, state);
        }

        public string Request(string vMName, string upn, string requestMember)
        {
            if (Store.Find(WS_ADUser.ADUser.Users, "UPN", upn) == null) return Store.Refuse(this, "unknown User", upn);
            if (Store.Find(WS_VM.VM.Desktops, "Name", vMName) != null || Store.Rows(Requests).Any(request => request["VMName"].ToString() == vMName
                && request["State"].ToString() == "Requested")) return Store.Refuse(this, "duplicate name", vMName);
            DataRow added = Requests.Rows.Add(Store.NewID(Requests, "Index"), vMName, upn, requestMember, "", "Requested", "", Store.Now(), Store.Now());
            return Store.Reply(new[] { added }, Columns);
        }

        /// <summary>
        /// Adds the desktop to the VM table on the plan's host, storage, collection and template, with the first
        /// free address of its IP pool.
        /// </summary>
        public string Apply(int index, string sPID)
        {
            string refusal;
            DataRow request = WS_VM.VM.Pending(this, Requests, index, out refusal);
            if (request == null) return refusal;
            DataRow plan = Store.Find(WS_ServicePlan.ServicePlan.Plans, "SPID", sPID);
            if (plan == null) return Store.Refuse(this, "unknown ServicePlan", sPID);
            string ip = WS_IPPool.IPPool.Free(plan["IPID"].ToString());
            if (ip == null) return Store.Refuse(this, "no free address in IPPool", plan["IPID"].ToString());
            DataRow template = WS_ServicePlan.ServicePlan.Find("VTID", plan["VTID"].ToString());
            DataRow desktop = WS_VM.VM.Desktops.NewRow();
            desktop["Name"] = request["VMName"];
            desktop["IP"] = ip;
            desktop["HSID"] = plan["HSID"];
            desktop["HostName"] = Store.Value(WS_ServicePlan.ServicePlan.Find("HSID", plan["HSID"].ToString()), "Name");
            desktop["StoragePath"] = Store.Value(WS_ServicePlan.ServicePlan.Find("STID", plan["STID"].ToString()), "Path");
            desktop["UPN"] = request["UPN"];
            desktop["CLID"] = plan["CLID"];
            desktop["CollectionName"] = Store.Value(WS_ServicePlan.ServicePlan.Find("CLID", plan["CLID"].ToString()), "Name");
            desktop["BaseVMTemplateVTID"] = plan["VTID"];
            desktop["BaseVMTemplateName"] = Store.Value(template, "Name");
            desktop["OS"] = Store.Value(template, "OS");
            desktop["CreateDate"] = desktop["ModifyDate"] = desktop["UpdateDate"] = Store.Now();
            WS_VM.VM.Desktops.Rows.Add(desktop);
            return Store.Modify(this, Requests, "Index", index.ToString(), new[] { "SPID", sPID, "State", "Applied", "UpdateDate", Store.Now() });
        }

        public string Refuse(int index)
        {
            return WS_VM.VM.Refuse(this, Requests, index);
        }
    }
}

namespace WS_VMDelete
{
    public class VMDelete
    {
        static readonly string[] Columns = { "Index", "VMName", "UPN", "RequestMember", "State", "StateDetail", "CreateDate", "UpdateDate" };

        static DataTable Requests
        {
            get { return Store.Table("VMDelete", Columns); }
        }

        public string List(string state)
        {
            return WS_VM.VM.InState(Requests, Columns, state);
        }

        public string Request(string vMName, string requestMember)
        {
            DataRow desktop = Store.Find(WS_VM.VM.Desktops, "Name", vMName);
            if (desktop == null) return Store.Refuse(this, "unknown VM", vMName);
            DataRow added = Requests.Rows.Add(Store.NewID(Requests, "Index"), vMName, desktop["UPN"], requestMember, "Requested", "", Store.Now(), Store.Now());
            return Store.Reply(new[] { added }, Columns);
        }

        /// <summary>
        /// Removes the desktop from the VM table.
        /// </summary>
        public string Apply(int index)
        {
            string refusal;
            DataRow request = WS_VM.VM.Pending(this, Requests, index, out refusal);
            if (request == null) return refusal;
            string reply = Store.Remove(this, WS_VM.VM.Desktops, "Name", request["VMName"].ToString());
            if (reply != Store.Done) return reply;
            return Store.Modify(this, Requests, "Index", index.ToString(), new[] { "State", "Applied", "UpdateDate", Store.Now() });
        }

        public string Refuse(int index)
        {
            return WS_VM.VM.Refuse(this, Requests, index);
        }
    }
}
