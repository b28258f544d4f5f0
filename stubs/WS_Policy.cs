// Stand-in for the management server's policy group service: policies are rows of the shared
// store (see ../Store.cs); no desktop is told of them.
using System.Data;
using System.Linq;
using ManagementServerStandIn;

namespace WS_Policy
{
    public class PolicyGroup
    {
        /// <summary>
        /// The policy values, in the order the lists answer them.
        /// </summary>
        internal static readonly string[] ValueColumns = { "ClipBoard", "Drive", "Sound", "Performance", "AutoUpdate", "Permission", "Resolution" };

        static readonly string[] Columns = new[] { "GPID", "Name" }.Concat(ValueColumns).ToArray();

        internal static DataTable Policies
        {
            get { return Store.Table("Policy", Columns); }
        }

        public string List()
        {
            return Store.Reply(Store.Rows(Policies), Columns);
        }

        /// <summary>
        /// Answers the new policy, its values all 0.
        /// </summary>
        public string Add(string name)
        {
            if (Store.Find(Policies, "Name", name) != null) return Store.Refuse(this, "duplicate name", name);
            DataRow policy = Policies.Rows.Add(Store.NewID(Policies, "GPID"), name, "0", "0", "0", "0", "0", "0", "0");
            return Store.Reply(new[] { policy }, Columns);
        }

        public string ModifyName(string gPID, string name)
        {
            return Store.Rename(this, Policies, "GPID", gPID, name);
        }

        /// <summary>
        /// The property is one of the value columns, in any letter case (Clipboard is ClipBoard).
        /// </summary>
        public string ModifyValue(string gPID, string property, int value)
        {
            string column = ValueColumns.FirstOrDefault(name => string.Equals(name, property, System.StringComparison.OrdinalIgnoreCase));
            if (column == null) return Store.Refuse(this, "unknown policy property", property);
            return Store.Modify(this, Policies, "GPID", gPID, new[] { column, value.ToString() });
        }

        public string Delete(string gPID)
        {
            if (Store.Find(WS_ADGroup.ADGroup.Groups, "GPID", gPID) != null || Store.Find(WS_ADUser.ADUser.Users, "GPID", gPID) != null) return Store.Refuse(this, "policy still in use", gPID);
            return Store.Remove(this, Policies, "GPID", gPID);
        }
    }
}
