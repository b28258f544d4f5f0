// Stand-in for the management server's service plan service: plans are rows of the shared store
// (see ../Store.cs) that name a host or host group, storage or storage group, template, IP pool
// and collection.
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Runtime.CompilerServices;
using ManagementServerStandIn;

namespace WS_ServicePlan
{
    public class ServicePlan
    {
        static readonly string[] References = { "HSID", "GHID", "STID", "GSTID", "VTID", "IPID", "CLID" };
        static readonly string[] Columns = { "SPID", "Name", "HSID", "GHID", "STID", "GSTID", "VTID", "IPID", "CLID", "CPUCore", "Memory", "NICName", "CreateDate", "ModifyDate" };

        internal static DataTable Plans
        {
            get { return Store.Table("ServicePlan", Columns); }
        }

        public string Add(string name, string hSID, string gHID, string sTID, string gSTID, string vTID, string iPID, string cLID, int cPUCore, int memory, string nICName)
        {
            if (Store.Find(Plans, "Name", name) != null) return Store.Refuse(this, "duplicate name", name);
            string[] references = { "HSID", hSID, "GHID", gHID, "STID", sTID, "GSTID", gSTID, "VTID", vTID, "IPID", iPID, "CLID", cLID };
            int unknown = Unknown(references);
            if (unknown >= 0) return Store.Refuse(this, "unknown " + references[unknown], references[unknown + 1]);
            Plans.Rows.Add(Store.NewID(Plans, "SPID"), name, hSID, gHID, sTID, gSTID, vTID, iPID, cLID, cPUCore.ToString(), memory.ToString(), nICName, Store.Now(), Store.Now());
            return Store.Done;
        }

        public string ModifyName(string sPID, string name)
        {
            return Store.Rename(this, Plans, "SPID", sPID, name);
        }

        public string ModifyHost(string sPID, string hSID, string gHID)
        {
            return Modify(sPID, new[] { "HSID", hSID, "GHID", gHID });
        }

        public string ModifyStorage(string sPID, string sTID, string gSTID)
        {
            return Modify(sPID, new[] { "STID", sTID, "GSTID", gSTID });
        }

        public string ModifyVMTemplate(string sPID, string vTID)
        {
            return Modify(sPID, new[] { "VTID", vTID });
        }

        public string ModifyIPPool(string sPID, string iPID)
        {
            return Modify(sPID, new[] { "IPID", iPID });
        }

        public string ModifyCollection(string sPID, string cLID)
        {
            return Modify(sPID, new[] { "CLID", cLID });
        }

        public string ModifyInterface(string sPID, int cPUCore, int memory, string nICName)
        {
            return Modify(sPID, new[] { "CPUCore", cPUCore.ToString(), "Memory", memory.ToString(), "NICName", nICName });
        }

        public string Delete(string sPID)
        {
            return Store.Remove(this, Plans, "SPID", sPID);
        }

        public string Get(string sPID)
        {
            DataRow plan = Store.Find(Plans, "SPID", sPID);
            return plan == null ? Store.Refuse(this, "unknown ServicePlan", sPID) : Reply(new[] { plan });
        }

        public string List()
        {
            return Reply(Store.Rows(Plans));
        }

        /// <summary>
        /// Plans with the names of their host group and storage group and the collection's details.
        /// </summary>
        static string Reply(IEnumerable<DataRow> plans)
        {
            return Store.Reply(new[] { "SPID", "Name", "HSID", "HostGroup", "STID", "StorageGroup", "VTID", "IPID", "CLID", "CollectionName", "CollectionType",
                "CollectionSize", "CPUCore", "Memory", "NICName", "CreateDate", "ModifyDate" }, plans.Select(plan =>
            {
                DataRow collection = Find("CLID", plan["CLID"].ToString());
                return new[] { plan["SPID"].ToString(), plan["Name"].ToString(), plan["HSID"].ToString(), Store.Value(Find("GHID", plan["GHID"].ToString()), "Group"),
                    plan["STID"].ToString(), Store.Value(Find("GSTID", plan["GSTID"].ToString()), "Group"), plan["VTID"].ToString(), plan["IPID"].ToString(),
                    plan["CLID"].ToString(), Store.Value(collection, "Name"), Store.Value(collection, "Type"), Store.Value(collection, "Size"),
                    plan["CPUCore"].ToString(), plan["Memory"].ToString(), plan["NICName"].ToString(), plan["CreateDate"].ToString(), plan["ModifyDate"].ToString() };
            }));
        }

        string Modify(string sPID, string[] columnsAndValues, [CallerMemberName] string method = "")
        {
            int unknown = Unknown(columnsAndValues);
            if (unknown >= 0) return Store.Refuse(this, "unknown " + columnsAndValues[unknown], columnsAndValues[unknown + 1], method);
            return Store.Modify(this, Plans, "SPID", sPID, columnsAndValues, method);
        }

        /// <summary>
        /// The index of the first reference column whose ID, where one is given, names no row; or -1.
        /// </summary>
        static int Unknown(string[] columnsAndIDs)
        {
            for (int i = 0; i < columnsAndIDs.Length; i += 2)
            {
                if (References.Contains(columnsAndIDs[i]) && columnsAndIDs[i + 1] != ""
                    && Find(columnsAndIDs[i], columnsAndIDs[i + 1]) == null) return i;
            }
            return -1;
        }

        /// <summary>
        /// The row that a plan's reference column names.
        /// </summary>
        internal static DataRow Find(string column, string id)
        {
            switch (column)
            {
                case "HSID": return Store.Find(WS_Host.Host.Hosts, "HSID", id);
                case "GHID": return Store.Find(WS_Host.Host.Groups, "GHID", id);
                case "STID": return Store.Find(WS_Storage.Storage.Storages, "STID", id);
                case "GSTID": return Store.Find(WS_Storage.Storage.Groups, "GHID", id);
                case "VTID": return Store.Find(WS_VMTemplate.VMTemplate.Templates, "VTID", id);
                case "IPID": return Store.Find(WS_IPPool.IPPool.Pools, "IPID", id);
                default: return Store.Find(WS_Host.Host.Collections, "CLID", id);
            }
        }
    }
}
