// Stand-in for the management server's storage service: storage is rows of the shared store
// (see ../Store.cs); no disk is measured or touched.
using System.Data;
using System.Linq;
using ManagementServerStandIn;

namespace WS_Storage
{
    public class Storage
    {
        static readonly string[] Columns = { "STID", "Name", "Group", "Path", "Type", "TotalSize", "UsingSpace", "State", "StateDetail", "CreateDate", "ModifyDate", "UpdateDate" };

        internal static DataTable Storages
        {
            get { return Store.Table("Storage", Columns); }
        }

        internal static DataTable Groups
        {
            get { return Store.Groups("StorageGroup", Storages); }
        }

        public string Add(string name, string computerName, string type, string path)
        {
            if (Store.Find(Storages, "Name", name) != null) return Store.Refuse(this, "duplicate name", name);
            Storages.Rows.Add(Store.NewID(Storages, "STID"), name, "", path, type, "", "", "", "", Store.Now(), Store.Now(), "");
            return Store.Done;
        }

        public string ModifyName(string sTID, string name)
        {
            return Store.Rename(this, Storages, "STID", sTID, name);
        }

        public string ModifyGroup(string sTID, string group)
        {
            return Store.Modify(this, Storages, "STID", sTID, new[] { "Group", group });
        }

        public string ModifyGroupName(string group, string newGroup)
        {
            return Store.RenameGroup(this, Groups, Storages, group, newGroup);
        }

        public string Delete(string sTID)
        {
            return Store.Remove(this, Storages, "STID", sTID);
        }

        public string Get(string sTID)
        {
            return Store.Get(this, Storages, "STID", sTID, Columns);
        }

        public string ListOfGroup(string group)
        {
            if (Store.Find(Groups, "Group", group) == null) return Store.Refuse(this, "unknown StorageGroup", group);
            return Store.Reply(Store.Rows(Storages).Where(storage => storage["Group"].ToString() == group), Columns);
        }

        public string List()
        {
            return Store.Reply(Store.Rows(Storages), Columns);
        }

        public string GroupList()
        {
            return Store.Reply(Store.Rows(Groups), "GHID", "Group");
        }
    }
}
