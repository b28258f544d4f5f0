/*
 * Observable list of IP pool records. Each IPPoolItem stores eleven strings given at construction
 * (ID, name, address range, subnet, gateway, two DNS servers, VLAN and two dates) and exposes each
 * one read-only.
 */
using System.Web;
using System.Collections.ObjectModel;

namespace LegatoVDI_Web.Model
{
    public class IPPoolCollection : ObservableCollection<IPPoolItem>
    {
        public IPPoolCollection()
        { }
    }

    public class IPPoolItem
    {
        string _IPID;
        string _name;
        string _ipStart;
        string _ipEnd;
        string _subnet;
        string _gateway;
        string _dns1;
        string _dns2;
        string _vlan;
        string _createDate;
        string _modifyDate;

        /// <summary>
        /// All eleven parameters are strings placed by position. Swapping IPStart and IPEnd, or
        /// DNS1 and DNS2, at a call site still compiles and mislabels the data. Nothing here checks
        /// that the range or the addresses are well formed.
        /// </summary>
        public IPPoolItem(string IPID, string Name, string IPStart, string IPEnd, string Subnet, string Gateway, string DNS1, string DNS2, string VLAN, string CreateDate, string ModifyDate)
        {
            _IPID = IPID;
            _name = Name;
            _ipStart = IPStart;
            _ipEnd = IPEnd;
            _subnet = Subnet;
            _gateway = Gateway;
            _dns1 = DNS1;
            _dns2 = DNS2;
            _vlan = VLAN;
            _createDate = CreateDate;
            _modifyDate = ModifyDate;
        }

        public string ShowIPID
        {
            get { return _IPID; }
        }

        public string ShowName
        {
            get { return _name; }
        }

        public string ShowIPStart
        {
            get { return _ipStart; }
        }

        public string ShowIPEnd
        {
            get { return _ipEnd; }
        }

        public string ShowSubnet
        {
            get { return _subnet; }
        }

        public string ShowGateway
        {
            get { return _gateway; }
        }

        public string ShowDNS1
        {
            get { return _dns1; }
        }

        public string ShowDNS2
        {
            get { return _dns2; }
        }

        public string ShowVLAN
        {
            get { return _vlan; }
        }

        public string ShowCreateDate
        {
            get { return _createDate; }
        }

        public string ShowModifyDate
        {
            get { return _modifyDate; }
        }
    }
}
