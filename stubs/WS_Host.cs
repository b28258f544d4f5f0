// Stand-in for the management server's host service: hosts, the real hosts that may be
// registered, collections and networks are rows of the shared store (see ../Store.cs), given by
// its data file; no hypervisor is touched.
using System.Data;
using System.IO;
using System.Linq;
using ManagementServerStandIn;

namespace WS_Host
{
    public class Host
    {
        static readonly string[] Columns = { "HSID", "Name", "Group", "IPAddress", "State", "StateDetail", "CPUCore", "CPUPerformance", "TotalMemory",
            "UsingMemory", "MainDiskTotalSize", "MainDiskUsingSpace", "NetworkUplink", "NetworkDownlink", "CreateDate", "ModifyDate", "UpdateDate",
            "PerformanceUpdateDate", "DiskPerformanceUpdateDate" };
        static readonly string[] CollectionColumns = { "CLID", "Name", "Type", "Size", "CreateDate", "UpdateDate" };

        internal static DataTable Hosts
        {
            get { return Store.Table("Host", Columns); }
        }

        internal static DataTable Groups
        {
            get { return Store.Groups("HostGroup", Hosts); }
        }

        internal static DataTable Collections
        {
            get { return Store.Table("Collection", CollectionColumns); }
        }

        static DataTable RealHosts
        {
            get { return Store.Table("Machine", "HSID", "RealHost", "RealIP"); }
        }

        static DataTable Networks
        {
            get { return Store.Table("Network", "HSID", "NetworkName", "Type", "Description", "CreateDate", "ModifyDate"); }
        }

        /// <summary>
        /// Registers the real host of that ID as a host of no group.
        /// </summary>
        public string Add(string hSID)
        {
            DataRow real = Store.Find(RealHosts, "HSID", hSID);
            if (real == null) return Store.Refuse(this, "unknown Machine", hSID);
            if (Store.Find(Hosts, "HSID", hSID) != null) return Store.Refuse(this, "host already registered", hSID);
            DataRow host = Hosts.NewRow();
            host["HSID"] = hSID;
            host["Name"] = real["RealHost"];
            host["IPAddress"] = real["RealIP"];
            host["Group"] = "";
            host["CreateDate"] = host["ModifyDate"] = Store.Now();
            Hosts.Rows.Add(host);
            return Store.Done;
        }

        public string ModifyGroup(string hSID, string group)
        {
            return Store.Modify(this, Hosts, "HSID", hSID, new[] { "Group", group });
        }

        public string ModifyGroupName(string group, string newGroup)
        {
            return Store.RenameGroup(this, Groups, Hosts, group, newGroup);
        }

        public string Delete(string hSID)
        {
            return Store.Remove(this, Hosts, "HSID", hSID);
        }

        public string Get(string hSID)
        {
            return Store.Get(this, Hosts, "HSID", hSID, Columns);
        }

        public string List()
        {
            return Store.Reply(Store.Rows(Hosts), Columns);
        }

        public string ListOfGroup(string group)
        {
            if (Store.Find(Groups, "Group", group) == null) return Store.Refuse(this, "unknown HostGroup", group);
            return Store.Reply(Store.Rows(Hosts).Where(host => host["Group"].ToString() == group), Columns);
        }

        public string GroupList()
        {
            return Store.Reply(Store.Rows(Groups), "GHID", "Group");
        }

        public string CollectionList()
        {
            return Store.Reply(Store.Rows(Collections), CollectionColumns);
        }

        /// <summary>
        /// Each real host, and whether it is registered as a host.
        /// </summary>
        public string CompareWithReal()
        {
            return Store.Reply(new[] { "HSID", "RealHost", "RealIP", "Comparation" }, Store.Rows(RealHosts).Select(real => new[] {
                real["HSID"].ToString(), real["RealHost"].ToString(), real["RealIP"].ToString(),
                Store.Find(Hosts, "HSID", real["HSID"].ToString()) == null ? "Unregistered" : "Registered" }));
        }

        /// <summary>
        /// The networks of that host; an empty ID gives those of every host.
        /// </summary>
        public string NetworkList(string hSID)
        {
            return Store.Reply(new[] { "HSID", "HostName", "NetworkName", "Type", "Description", "CreateDate", "ModifyDate" },
                Store.Rows(Networks).Where(network => hSID == "" || network["HSID"].ToString() == hSID).Select(network => new[] {
                    network["HSID"].ToString(), Store.Value(Store.Find(Hosts, "HSID", network["HSID"].ToString()), "Name"), network["NetworkName"].ToString(),
                    network["Type"].ToString(), network["Description"].ToString(), network["CreateDate"].ToString(), network["ModifyDate"].ToString() }));
        }

        /// <summary>
        /// Each network of the hosts of that group, with how many of them are on it; an empty group gives
        /// those of every group.
        /// </summary>
        public string NetworkListOfHostGroup(string group)
        {
            return Store.Reply(new[] { "HostGroup", "NetworkName", "Type", "HostCount" }, Store.Rows(Networks)
                .Select(network => new { Network = network, Group = Store.Value(Store.Find(Hosts, "HSID", network["HSID"].ToString()), "Group") })
                .Where(on => on.Group != "" && (group == "" || on.Group == group))
                .GroupBy(on => new { on.Group, Name = on.Network["NetworkName"].ToString(), Type = on.Network["Type"].ToString() })
                .Select(on => new[] { on.Key.Group, on.Key.Name, on.Key.Type, on.Select(host => host.Network["HSID"].ToString()).Distinct().Count().ToString() }));
        }

        /// <summary>
        /// The folders and files of that folder on this machine, whatever the computer named.
        /// </summary>
        public string GetFileSystem(string computerName, string path)
        {
            if (!Directory.Exists(path)) return Store.Refuse(this, "unknown folder", path);
            return Store.Reply(new[] { "Name", "Type" },
                new DirectoryInfo(path).GetFileSystemInfos().OrderBy(entry => entry.Name).Select(entry => new[] { entry.Name, entry is DirectoryInfo ? "Directory" : "File" }));
        }
    }
}
