// Stand-in for the management server's directory group service: groups are rows of the shared
// store (see ../Store.cs); no directory is touched.
using System.Data;
using System.Linq;
using ManagementServerStandIn;

namespace WS_ADGroup
{
    public class ADGroup
    {
        static readonly string[] Columns = { "GUID", "Name", "ParentGUID", "GPID" };

        internal static DataTable Groups
        {
            get { return Store.Table("Group", Columns); }
        }

        /// <summary>
        /// An empty parent GUID puts the group at the top.
        /// </summary>
        public string Add(string name, string gPID, string parentGUID)
        {
            if (Store.Find(Groups, "Name", name) != null) return Store.Refuse(this, "duplicate name", name);
            if (Store.Find(WS_Policy.PolicyGroup.Policies, "GPID", gPID) == null) return Store.Refuse(this, "unknown Policy", gPID);
            if (parentGUID != "" && Store.Find(Groups, "GUID", parentGUID) == null) return Store.Refuse(this, "unknown Group", parentGUID);
            Groups.Rows.Add(Store.NewID(Groups, "GUID"), name, parentGUID, gPID);
            return Store.Done;
        }

        public string Delete(string gUID)
        {
            if (Store.Find(WS_ADUser.ADUser.Users, "GUID", gUID) != null || Store.Find(Groups, "ParentGUID", gUID) != null) return Store.Refuse(this, "group still in use", gUID);
            return Store.Remove(this, Groups, "GUID", gUID);
        }

        public string List()
        {
            return Store.Reply(new[] { "Name", "GUID", "ParentGUID", "PolicyGroupName", "ClipBoard", "Drive" }, Store.Rows(Groups).Select(group =>
            {
                DataRow policy = Store.Find(WS_Policy.PolicyGroup.Policies, "GPID", group["GPID"].ToString());
                return new[] { group["Name"].ToString(), group["GUID"].ToString(), group["ParentGUID"].ToString(),
                    Store.Value(policy, "Name"), Store.Value(policy, "ClipBoard"), Store.Value(policy, "Drive") };
            }));
        }

        public string ModifyName(string gUID, string name)
        {
            return Store.Rename(this, Groups, "GUID", gUID, name);
        }

        public string ModifyPolicy(string gUID, string gPID)
        {
            if (Store.Find(WS_Policy.PolicyGroup.Policies, "GPID", gPID) == null) return Store.Refuse(this, "unknown Policy", gPID);
            return Store.Modify(this, Groups, "GUID", gUID, new[] { "GPID", gPID });
        }

        public string ModifyParent(string gUID, string parentGUID)
        {
            if (parentGUID != "" && Store.Find(Groups, "GUID", parentGUID) == null) return Store.Refuse(this, "unknown Group", parentGUID);
            return Store.Modify(this, Groups, "GUID", gUID, new[] { "ParentGUID", parentGUID });
        }
    }
}
