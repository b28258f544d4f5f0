// Stand-in for the management server's directory user service: users and administrators are rows
// of the shared store (see ../Store.cs); no directory is touched.
using System.Collections.Generic;
using System.Data;
using System.Linq;
using ManagementServerStandIn;

namespace WS_ADUser
{
    public class ADUser
    {
        static readonly string[] Columns = { "UPN", "Password", "FirstName", "LastName", "DisplayName", "Phone", "GUID", "GPID", "Role", "Admin" };
        static readonly string[] ListColumns = { "GUID", "UPN", "DisplayName", "GroupName", "FirstName", "LastName", "Phone", "Role", "GPID", "PolicyGroupName", "GroupGPID", "GroupPolicyGroupName" };

        internal static DataTable Users
        {
            get { return Store.Table("User", Columns); }
        }

        public string List()
        {
            return Reply(Store.Rows(Users).Where(user => user["Admin"].ToString() != "1"));
        }

        public string ListOfGroup(string gID)
        {
            if (Store.Find(WS_ADGroup.ADGroup.Groups, "GUID", gID) == null) return Store.Refuse(this, "unknown Group", gID);
            return Reply(Store.Rows(Users).Where(user => user["Admin"].ToString() != "1" && user["GUID"].ToString() == gID));
        }

        public string ListAdmin()
        {
            return Store.Reply(Store.Rows(Users).Where(user => user["Admin"].ToString() == "1"), "UPN", "DisplayName", "FirstName", "LastName", "Phone");
        }

        public string Add(string upn, string password, string firstName, string lastName, string displayName, string phone, string gUID)
        {
            if (Store.Find(Users, "UPN", upn) != null) return Store.Refuse(this, "duplicate UPN", upn);
            if (Store.Find(WS_ADGroup.ADGroup.Groups, "GUID", gUID) == null) return Store.Refuse(this, "unknown Group", gUID);
            Users.Rows.Add(upn, password, firstName, lastName, displayName, phone, gUID, "", "0", "0");
            return Store.Done;
        }

        public string AddAdmin(string id, string password, int role, string firstName, string lastName, string displayName, string phone)
        {
            if (Store.Find(Users, "UPN", id) != null) return Store.Refuse(this, "duplicate UPN", id);
            Users.Rows.Add(id, password, firstName, lastName, displayName, phone, "", "", role.ToString(), "1");
            return Store.Done;
        }

        public string Delete(string upn)
        {
            return Store.Remove(this, Users, "UPN", upn);
        }

        public string ModifyGroup(string upn, string gUID)
        {
            if (Store.Find(WS_ADGroup.ADGroup.Groups, "GUID", gUID) == null) return Store.Refuse(this, "unknown Group", gUID);
            return Store.Modify(this, Users, "UPN", upn, new[] { "GUID", gUID });
        }

        public string ModifyPhone(string upn, string phone)
        {
            return Store.Modify(this, Users, "UPN", upn, new[] { "Phone", phone });
        }

        public string ModifyName(string upn, string firstName, string lastName, string displayName)
        {
            return Store.Modify(this, Users, "UPN", upn, new[] { "FirstName", firstName, "LastName", lastName, "DisplayName", displayName });
        }

        /// <summary>
        /// An empty GPID makes the user inherit the group's policy.
        /// </summary>
        public string ModifyPolicy(string upn, string gPID)
        {
            if (gPID != "" && Store.Find(WS_Policy.PolicyGroup.Policies, "GPID", gPID) == null) return Store.Refuse(this, "unknown Policy", gPID);
            return Store.Modify(this, Users, "UPN", upn, new[] { "GPID", gPID });
        }

        public string ModifyRole(string upn, int role)
        {
            return Store.Modify(this, Users, "UPN", upn, new[] { "Role", role.ToString() });
        }

        public string ModifyPasswordForce(string upn, string password)
        {
            return Store.Modify(this, Users, "UPN", upn, new[] { "Password", password });
        }

        public string CheckPassword(string upn, string password)
        {
            DataRow user = Store.Find(Users, "UPN", upn);
            if (user == null) return Store.Refuse(this, "unknown User", upn);
            if (user["Password"].ToString() != password) return Store.Refuse(this, "wrong password", upn);
            return Store.Done;
        }

        /// <summary>
        /// Users with their group, their own and their group's policy, and the policy values in force.
        /// </summary>
        string Reply(IEnumerable<DataRow> users)
        {
            return Store.Reply(ListColumns.Concat(WS_Policy.PolicyGroup.ValueColumns).ToArray(), users.Select(user =>
            {
                DataRow group = Store.Find(WS_ADGroup.ADGroup.Groups, "GUID", user["GUID"].ToString());
                DataRow own = Store.Find(WS_Policy.PolicyGroup.Policies, "GPID", user["GPID"].ToString());
                DataRow inherited = Store.Find(WS_Policy.PolicyGroup.Policies, "GPID", Store.Value(group, "GPID"));
                return new[] { user["GUID"].ToString(), user["UPN"].ToString(), user["DisplayName"].ToString(), Store.Value(group, "Name"),
                    user["FirstName"].ToString(), user["LastName"].ToString(), user["Phone"].ToString(), user["Role"].ToString(), user["GPID"].ToString(),
                    Store.Value(own, "Name"), Store.Value(group, "GPID"), Store.Value(inherited, "Name") }
                    .Concat(WS_Policy.PolicyGroup.ValueColumns.Select(column => Store.Value(own ?? inherited, column))).ToArray();
            }));
        }
    }
}
