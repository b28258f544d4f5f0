/*
 * Flat record of one service plan, holding its host group, storage group and collection (each as
 * an ID string next to a display name), VTID, IPID, hardware sizing and dates.
 */
using System;

namespace LegatoVDI_Web.Model
{
    public struct stServicePlan
    {
        public string SPID;
        public string Name;

        public string HSID;
        public string HostGroupName;

        public string STID;
        public string StorageGroupName;

        public string VTID;
        public string IPID;
        public string CLID;
        public string CollectionName;
        public string CollectionType;
        public string CollectionSize;

        /// <summary>
        /// CPU core count and memory are strings, so any arithmetic on them needs a parse first.
        /// </summary>
        public string CPUCore;
        public string Memory;
        public string NICName;

        public string CreateDate;
        public string ModifyDate;
    }
}
