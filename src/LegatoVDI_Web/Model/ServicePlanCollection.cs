/*
 * Wraps a service plan record for display binding. Most fields pass straight through, while host,
 * storage, template and IP pool IDs are resolved to names by searching the shared WideModel
 * collections. ServicePlanCollection is an observable list of these wrappers. The name lookups run
 * on every property read, so they always see the current contents of those collections.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;


namespace LegatoVDI_Web.Model
{
    public class ServicePlanCollection : ObservableCollection<ServicePlanItem>
    {
        public ServicePlanCollection()
        {
        }
    }

    public class ServicePlanItem
    {
        /// <summary>
        /// Holds the record given to the constructor; every getter reads from it, and none writes
        /// to it.
        /// </summary>
        private stServicePlan _servicePlanItem;

        public ServicePlanItem(stServicePlan Item)
        {
            _servicePlanItem = Item;
        }
        public string SPID
        {
            get { return _servicePlanItem.SPID; }
        }
        public string Name
        {
            get { return _servicePlanItem.Name; }
        }
        public string HSID
        {
            get { return _servicePlanItem.HSID; }
        }
        /// <summary>
        /// Searches WideModel.HostCollection for the host whose ShowHostID equals HSID. First
        /// throws InvalidOperationException when no host matches, so a plan that refers to an
        /// absent host fails on read instead of returning empty.
        /// </summary>
        public string ShowHostName
        {
            get
            {
                HostItem Item = WideModel.HostCollection.Where(x => x.ShowHostID == HSID).First<HostItem>();
                return Item.ShowHostName;
            }
        }
        public string ShowHostGroupName
        {
            get { return _servicePlanItem.HostGroupName; }
        }
        public string STID
        {
            get { return _servicePlanItem.STID; }
        }
        /// <summary>
        /// Same lookup pattern against the storage collection, keyed on the record's STID; an
        /// unmatched ID throws.
        /// </summary>
        public string ShowStorageName
        {
            get
            {
                StorageItem Item = WideModel.StorageCollection.Where(x => x.ShowStorageID == _servicePlanItem.STID).First<StorageItem>();
                return Item.ShowStorageName;
            }
        }
        public string ShowStorageGroupName
        {
            get { return _servicePlanItem.StorageGroupName; }
        }
        public string VTID
        {
            get { return _servicePlanItem.VTID; }
        }
        /// <summary>
        /// Matches VTID against ShowTemplateID and returns the template's ShowName; throws when no
        /// template matches.
        /// </summary>
        public string ShowTemplateName
        {
            get
            {
                VMTempateItem Item = WideModel.TemplateCollection.Where(x => x.ShowTemplateID == VTID).First<VMTempateItem>();
                return Item.ShowName;
            }
        }
        public string IPID
        {
            get { return _servicePlanItem.IPID; }
        }
        /// <summary>
        /// Matches IPID against ShowIPID in the IP pool collection; throws when no pool matches.
        /// </summary>
        public string ShowIPPoolName
        {
            get
            {
                IPPoolItem Item = WideModel.IPpoolCollection.Where(x => x.ShowIPID == IPID).First<IPPoolItem>();
                return Item.ShowName;
            }
        }
        public string CLID
        {
            get { return _servicePlanItem.CLID; }
        }
        public string CollectionName
        {
            get { return _servicePlanItem.CollectionName; }
        }
        public string CollectionType
        {
            get { return _servicePlanItem.CollectionType; }
        }
        public string CollectionSize
        {
            get { return _servicePlanItem.CollectionSize; }
        }
        public string CPUCore
        {
            get { return _servicePlanItem.CPUCore; }
        }
        public string Memory
        {
            get { return _servicePlanItem.Memory; }
        }
        public string NICName
        {
            get { return _servicePlanItem.NICName; }
        }
        public string CreateDate
        {
            get { return _servicePlanItem.CreateDate; }
        }
        public string ModifyDate
        {
            get { return _servicePlanItem.ModifyDate; }
        }
    }
}
