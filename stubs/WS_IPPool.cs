// Stand-in for the management server's IP pool service: pools are rows of the shared store (see
// ../Store.cs), and an address is in use when a desktop of the VM table has it.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using ManagementServerStandIn;

namespace WS_IPPool
{
    public class IPPool
    {
        static readonly string[] Columns = { "IPID", "Name", "IPStart", "IPEnd", "Subnet", "Gateway", "DNS1", "DNS2", "VLAN", "CreateDate", "ModifyDate" };

        internal static DataTable Pools
        {
            get { return Store.Table("IPPool", Columns); }
        }

        /// <summary>
        /// Refuses a range whose ends are not IPv4 addresses or whose start is past its end.
        /// </summary>
        public string Add(string name, string startIP, string endIP, string subnet, string gateway, string dNS1, string dNS2, int vLan)
        {
            if (Store.Find(Pools, "Name", name) != null) return Store.Refuse(this, "duplicate name", name);
            if (Number(startIP) == null || Number(endIP) == null || Number(startIP) > Number(endIP)) return Store.Refuse(this, "invalid range", startIP + " - " + endIP);
            Pools.Rows.Add(Store.NewID(Pools, "IPID"), name, startIP, endIP, subnet, gateway, dNS1, dNS2, vLan.ToString(), Store.Now(), Store.Now());
            return Store.Done;
        }

        public string ModifyName(string iPID, string name)
        {
            return Store.Rename(this, Pools, "IPID", iPID, name);
        }

        public string Delete(string iPID)
        {
            return Store.Remove(this, Pools, "IPID", iPID);
        }

        public string Get(string iPID)
        {
            return Store.Get(this, Pools, "IPID", iPID, Columns);
        }

        public string List()
        {
            return Store.Reply(Store.Rows(Pools), Columns);
        }

        public string IPList(string iPID)
        {
            return Addresses(iPID, null);
        }

        public string IPUsingList(string iPID)
        {
            return Addresses(iPID, true);
        }

        public string IPNotUseList(string iPID)
        {
            return Addresses(iPID, false);
        }

        /// <summary>
        /// The first address of the pool that no desktop uses, or null.
        /// </summary>
        internal static string Free(string iPID)
        {
            DataRow pool = Store.Find(Pools, "IPID", iPID);
            HashSet<string> used = Used;
            return pool == null ? null : Range(pool).FirstOrDefault(address => !used.Contains(address));
        }

        static HashSet<string> Used
        {
            get { return new HashSet<string>(Store.Rows(WS_VM.VM.Desktops).Select(desktop => desktop["IP"].ToString())); }
        }

        /// <summary>
        /// The pool's addresses: all, or those that are (not) in use.
        /// </summary>
        string Addresses(string iPID, bool? inUse, [CallerMemberName] string method = "")
        {
            DataRow pool = Store.Find(Pools, "IPID", iPID);
            if (pool == null) return Store.Refuse(this, "unknown IPPool", iPID, method);
            HashSet<string> used = Used;
            return Store.Reply(new[] { "IP" }, Range(pool).Where(address => inUse == null || used.Contains(address) == inUse).Select(address => new[] { address }));
        }

        static IEnumerable<string> Range(DataRow pool)
        {
            for (long number = Number(pool["IPStart"].ToString()).Value; number <= Number(pool["IPEnd"].ToString()).Value; number++)
            {
                yield return new IPAddress(BitConverter.GetBytes((uint)number).Reverse().ToArray()).ToString();
            }
        }

        static long? Number(string address)
        {
            IPAddress ip;
            if (!IPAddress.TryParse(address, out ip) || ip.AddressFamily != AddressFamily.InterNetwork) return null;
            return ip.GetAddressBytes().Aggregate(0L, (number, part) => number * 256 + part);
        }
    }
}
